namespace GDRomExplorer.UserControls
{
    partial class PrimaryVolumeDescriptorViewer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbVolumeSpaceSize = new System.Windows.Forms.TextBox();
            this.lbVolumeSpaceSize = new System.Windows.Forms.Label();
            this.tbVolumeNumber = new System.Windows.Forms.TextBox();
            this.lbVolumeNumber = new System.Windows.Forms.Label();
            this.tbVolumeSetId = new System.Windows.Forms.TextBox();
            this.lbVolumeSetId = new System.Windows.Forms.Label();
            this.tbVolumeCreationDate = new System.Windows.Forms.TextBox();
            this.lbVolumeCreationDate = new System.Windows.Forms.Label();
            this.tbVolumeModificationDate = new System.Windows.Forms.TextBox();
            this.lbVolumeModificationDate = new System.Windows.Forms.Label();
            this.tbVolumeExpirationDate = new System.Windows.Forms.TextBox();
            this.lbVolumeExpirationDate = new System.Windows.Forms.Label();
            this.tbVolumeEffectiveDate = new System.Windows.Forms.TextBox();
            this.lbVolumeEffectiveDate = new System.Windows.Forms.Label();
            this.tbSystemId = new System.Windows.Forms.TextBox();
            this.tbVolumeId = new System.Windows.Forms.TextBox();
            this.tbPublisherId = new System.Windows.Forms.TextBox();
            this.tbPreparerId = new System.Windows.Forms.TextBox();
            this.tbApplicationId = new System.Windows.Forms.TextBox();
            this.tbCopyrightFileId = new System.Windows.Forms.TextBox();
            this.tbAbstractFileId = new System.Windows.Forms.TextBox();
            this.tbBibliographicFileId = new System.Windows.Forms.TextBox();
            this.lbSystemId = new System.Windows.Forms.Label();
            this.lbVolumeId = new System.Windows.Forms.Label();
            this.lbPublisherId = new System.Windows.Forms.Label();
            this.lbPreparerId = new System.Windows.Forms.Label();
            this.lbApplicationId = new System.Windows.Forms.Label();
            this.lbCopyrightFileId = new System.Windows.Forms.Label();
            this.lbAbstractFileId = new System.Windows.Forms.Label();
            this.lbBibliographicFileId = new System.Windows.Forms.Label();
            this.tbLogicalBlockSize = new System.Windows.Forms.TextBox();
            this.lbLogicalBlockSize = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbVolumeSpaceSize
            // 
            this.tbVolumeSpaceSize.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeSpaceSize.Location = new System.Drawing.Point(414, 48);
            this.tbVolumeSpaceSize.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeSpaceSize.Name = "tbVolumeSpaceSize";
            this.tbVolumeSpaceSize.ReadOnly = true;
            this.tbVolumeSpaceSize.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeSpaceSize.TabIndex = 9;
            this.tbVolumeSpaceSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbVolumeSpaceSize
            // 
            this.lbVolumeSpaceSize.Location = new System.Drawing.Point(277, 50);
            this.lbVolumeSpaceSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeSpaceSize.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeSpaceSize.Name = "lbVolumeSpaceSize";
            this.lbVolumeSpaceSize.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeSpaceSize.TabIndex = 8;
            this.lbVolumeSpaceSize.Text = "Volume Space Size:";
            this.lbVolumeSpaceSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVolumeNumber
            // 
            this.tbVolumeNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeNumber.Location = new System.Drawing.Point(414, 26);
            this.tbVolumeNumber.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeNumber.Name = "tbVolumeNumber";
            this.tbVolumeNumber.ReadOnly = true;
            this.tbVolumeNumber.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeNumber.TabIndex = 11;
            this.tbVolumeNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbVolumeNumber
            // 
            this.lbVolumeNumber.Location = new System.Drawing.Point(277, 28);
            this.lbVolumeNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeNumber.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeNumber.Name = "lbVolumeNumber";
            this.lbVolumeNumber.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeNumber.TabIndex = 10;
            this.lbVolumeNumber.Text = "Volume Number:";
            this.lbVolumeNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVolumeSetId
            // 
            this.tbVolumeSetId.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeSetId.Location = new System.Drawing.Point(414, 4);
            this.tbVolumeSetId.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeSetId.Name = "tbVolumeSetId";
            this.tbVolumeSetId.ReadOnly = true;
            this.tbVolumeSetId.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeSetId.TabIndex = 23;
            this.tbVolumeSetId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbVolumeSetId
            // 
            this.lbVolumeSetId.Location = new System.Drawing.Point(277, 6);
            this.lbVolumeSetId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeSetId.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeSetId.Name = "lbVolumeSetId";
            this.lbVolumeSetId.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeSetId.TabIndex = 22;
            this.lbVolumeSetId.Text = "Volume Set ID:";
            this.lbVolumeSetId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVolumeCreationDate
            // 
            this.tbVolumeCreationDate.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeCreationDate.Location = new System.Drawing.Point(414, 114);
            this.tbVolumeCreationDate.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeCreationDate.Name = "tbVolumeCreationDate";
            this.tbVolumeCreationDate.ReadOnly = true;
            this.tbVolumeCreationDate.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeCreationDate.TabIndex = 37;
            this.tbVolumeCreationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbVolumeCreationDate
            // 
            this.lbVolumeCreationDate.Location = new System.Drawing.Point(277, 116);
            this.lbVolumeCreationDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeCreationDate.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeCreationDate.Name = "lbVolumeCreationDate";
            this.lbVolumeCreationDate.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeCreationDate.TabIndex = 36;
            this.lbVolumeCreationDate.Text = "Volume Creation Date:";
            this.lbVolumeCreationDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVolumeModificationDate
            // 
            this.tbVolumeModificationDate.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeModificationDate.Location = new System.Drawing.Point(414, 136);
            this.tbVolumeModificationDate.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeModificationDate.Name = "tbVolumeModificationDate";
            this.tbVolumeModificationDate.ReadOnly = true;
            this.tbVolumeModificationDate.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeModificationDate.TabIndex = 39;
            this.tbVolumeModificationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbVolumeModificationDate
            // 
            this.lbVolumeModificationDate.Location = new System.Drawing.Point(277, 138);
            this.lbVolumeModificationDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeModificationDate.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeModificationDate.Name = "lbVolumeModificationDate";
            this.lbVolumeModificationDate.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeModificationDate.TabIndex = 38;
            this.lbVolumeModificationDate.Text = "Volume Modification Date:";
            this.lbVolumeModificationDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVolumeExpirationDate
            // 
            this.tbVolumeExpirationDate.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeExpirationDate.Location = new System.Drawing.Point(414, 70);
            this.tbVolumeExpirationDate.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeExpirationDate.Name = "tbVolumeExpirationDate";
            this.tbVolumeExpirationDate.ReadOnly = true;
            this.tbVolumeExpirationDate.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeExpirationDate.TabIndex = 41;
            this.tbVolumeExpirationDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //             
            // lbVolumeExpirationDate
            //             
            this.lbVolumeExpirationDate.Location = new System.Drawing.Point(277, 72);
            this.lbVolumeExpirationDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeExpirationDate.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeExpirationDate.Name = "lbVolumeExpirationDate";
            this.lbVolumeExpirationDate.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeExpirationDate.TabIndex = 40;
            this.lbVolumeExpirationDate.Text = "Volume Expiration Date:";
            this.lbVolumeExpirationDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVolumeEffectiveDate
            // 
            this.tbVolumeEffectiveDate.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeEffectiveDate.Location = new System.Drawing.Point(414, 92);
            this.tbVolumeEffectiveDate.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeEffectiveDate.Name = "tbVolumeEffectiveDate";
            this.tbVolumeEffectiveDate.ReadOnly = true;
            this.tbVolumeEffectiveDate.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeEffectiveDate.TabIndex = 43;
            this.tbVolumeEffectiveDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbVolumeEffectiveDate
            // 
            this.lbVolumeEffectiveDate.Location = new System.Drawing.Point(277, 94);
            this.lbVolumeEffectiveDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeEffectiveDate.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbVolumeEffectiveDate.Name = "lbVolumeEffectiveDate";
            this.lbVolumeEffectiveDate.Size = new System.Drawing.Size(133, 13);
            this.lbVolumeEffectiveDate.TabIndex = 42;
            this.lbVolumeEffectiveDate.Text = "Volume Effective Date:";
            this.lbVolumeEffectiveDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbSystemId
            // 
            this.tbSystemId.BackColor = System.Drawing.SystemColors.Window;
            this.tbSystemId.Location = new System.Drawing.Point(113, 4);
            this.tbSystemId.Margin = new System.Windows.Forms.Padding(2);
            this.tbSystemId.Name = "tbSystemId";
            this.tbSystemId.ReadOnly = true;
            this.tbSystemId.Size = new System.Drawing.Size(155, 20);
            this.tbSystemId.TabIndex = 5;
            this.tbSystemId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbVolumeId
            // 
            this.tbVolumeId.BackColor = System.Drawing.SystemColors.Window;
            this.tbVolumeId.Location = new System.Drawing.Point(113, 26);
            this.tbVolumeId.Margin = new System.Windows.Forms.Padding(2);
            this.tbVolumeId.Name = "tbVolumeId";
            this.tbVolumeId.ReadOnly = true;
            this.tbVolumeId.Size = new System.Drawing.Size(155, 20);
            this.tbVolumeId.TabIndex = 7;
            this.tbVolumeId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbPublisherId
            // 
            this.tbPublisherId.BackColor = System.Drawing.SystemColors.Window;
            this.tbPublisherId.Location = new System.Drawing.Point(113, 70);
            this.tbPublisherId.Margin = new System.Windows.Forms.Padding(2);
            this.tbPublisherId.Name = "tbPublisherId";
            this.tbPublisherId.ReadOnly = true;
            this.tbPublisherId.Size = new System.Drawing.Size(155, 20);
            this.tbPublisherId.TabIndex = 25;
            this.tbPublisherId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbPreparerId
            // 
            this.tbPreparerId.BackColor = System.Drawing.SystemColors.Window;
            this.tbPreparerId.Location = new System.Drawing.Point(113, 92);
            this.tbPreparerId.Margin = new System.Windows.Forms.Padding(2);
            this.tbPreparerId.Name = "tbPreparerId";
            this.tbPreparerId.ReadOnly = true;
            this.tbPreparerId.Size = new System.Drawing.Size(155, 20);
            this.tbPreparerId.TabIndex = 27;
            this.tbPreparerId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbApplicationId
            // 
            this.tbApplicationId.BackColor = System.Drawing.SystemColors.Window;
            this.tbApplicationId.Location = new System.Drawing.Point(113, 48);
            this.tbApplicationId.Margin = new System.Windows.Forms.Padding(2);
            this.tbApplicationId.Name = "tbApplicationId";
            this.tbApplicationId.ReadOnly = true;
            this.tbApplicationId.Size = new System.Drawing.Size(155, 20);
            this.tbApplicationId.TabIndex = 29;
            this.tbApplicationId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbCopyrightFileId
            // 
            this.tbCopyrightFileId.BackColor = System.Drawing.SystemColors.Window;
            this.tbCopyrightFileId.Location = new System.Drawing.Point(113, 114);
            this.tbCopyrightFileId.Margin = new System.Windows.Forms.Padding(2);
            this.tbCopyrightFileId.Name = "tbCopyrightFileId";
            this.tbCopyrightFileId.ReadOnly = true;
            this.tbCopyrightFileId.Size = new System.Drawing.Size(155, 20);
            this.tbCopyrightFileId.TabIndex = 31;
            this.tbCopyrightFileId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAbstractFileId
            // 
            this.tbAbstractFileId.BackColor = System.Drawing.SystemColors.Window;
            this.tbAbstractFileId.Location = new System.Drawing.Point(113, 136);
            this.tbAbstractFileId.Margin = new System.Windows.Forms.Padding(2);
            this.tbAbstractFileId.Name = "tbAbstractFileId";
            this.tbAbstractFileId.ReadOnly = true;
            this.tbAbstractFileId.Size = new System.Drawing.Size(155, 20);
            this.tbAbstractFileId.TabIndex = 33;
            this.tbAbstractFileId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbBibliographicFileId
            // 
            this.tbBibliographicFileId.BackColor = System.Drawing.SystemColors.Window;
            this.tbBibliographicFileId.Location = new System.Drawing.Point(113, 159);
            this.tbBibliographicFileId.Margin = new System.Windows.Forms.Padding(2);
            this.tbBibliographicFileId.Name = "tbBibliographicFileId";
            this.tbBibliographicFileId.ReadOnly = true;
            this.tbBibliographicFileId.Size = new System.Drawing.Size(155, 20);
            this.tbBibliographicFileId.TabIndex = 35;
            this.tbBibliographicFileId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbSystemId
            // 
            this.lbSystemId.Location = new System.Drawing.Point(2, 6);
            this.lbSystemId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbSystemId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbSystemId.Name = "lbSystemId";
            this.lbSystemId.Size = new System.Drawing.Size(107, 13);
            this.lbSystemId.TabIndex = 4;
            this.lbSystemId.Text = "System ID:";
            this.lbSystemId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbVolumeId
            // 
            this.lbVolumeId.Location = new System.Drawing.Point(2, 28);
            this.lbVolumeId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbVolumeId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbVolumeId.Name = "lbVolumeId";
            this.lbVolumeId.Size = new System.Drawing.Size(107, 13);
            this.lbVolumeId.TabIndex = 6;
            this.lbVolumeId.Text = "Volume ID:";
            this.lbVolumeId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPublisherId
            // 
            this.lbPublisherId.Location = new System.Drawing.Point(2, 72);
            this.lbPublisherId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPublisherId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbPublisherId.Name = "lbPublisherId";
            this.lbPublisherId.Size = new System.Drawing.Size(107, 13);
            this.lbPublisherId.TabIndex = 24;
            this.lbPublisherId.Text = "Publisher ID:";
            this.lbPublisherId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbPreparerId
            // 
            this.lbPreparerId.Location = new System.Drawing.Point(2, 94);
            this.lbPreparerId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPreparerId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbPreparerId.Name = "lbPreparerId";
            this.lbPreparerId.Size = new System.Drawing.Size(107, 13);
            this.lbPreparerId.TabIndex = 26;
            this.lbPreparerId.Text = "Preparer ID:";
            this.lbPreparerId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbApplicationId
            // 
            this.lbApplicationId.Location = new System.Drawing.Point(2, 50);
            this.lbApplicationId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbApplicationId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbApplicationId.Name = "lbApplicationId";
            this.lbApplicationId.Size = new System.Drawing.Size(107, 13);
            this.lbApplicationId.TabIndex = 28;
            this.lbApplicationId.Text = "Application ID:";
            this.lbApplicationId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCopyrightFileId
            // 
            this.lbCopyrightFileId.Location = new System.Drawing.Point(2, 116);
            this.lbCopyrightFileId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCopyrightFileId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbCopyrightFileId.Name = "lbCopyrightFileId";
            this.lbCopyrightFileId.Size = new System.Drawing.Size(107, 13);
            this.lbCopyrightFileId.TabIndex = 30;
            this.lbCopyrightFileId.Text = "Copyright File ID:";
            this.lbCopyrightFileId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbAbstractFileId
            // 
            this.lbAbstractFileId.Location = new System.Drawing.Point(2, 138);
            this.lbAbstractFileId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbAbstractFileId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbAbstractFileId.Name = "lbAbstractFileId";
            this.lbAbstractFileId.Size = new System.Drawing.Size(107, 13);
            this.lbAbstractFileId.TabIndex = 32;
            this.lbAbstractFileId.Text = "Abstract File ID:";
            this.lbAbstractFileId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbBibliographicFileId
            // 
            this.lbBibliographicFileId.Location = new System.Drawing.Point(2, 161);
            this.lbBibliographicFileId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBibliographicFileId.MinimumSize = new System.Drawing.Size(107, 13);
            this.lbBibliographicFileId.Name = "lbBibliographicFileId";
            this.lbBibliographicFileId.Size = new System.Drawing.Size(107, 13);
            this.lbBibliographicFileId.TabIndex = 34;
            this.lbBibliographicFileId.Text = "Bibliographic File ID:";
            this.lbBibliographicFileId.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbLogicalBlockSize
            // 
            this.tbLogicalBlockSize.BackColor = System.Drawing.SystemColors.Window;
            this.tbLogicalBlockSize.Location = new System.Drawing.Point(414, 159);
            this.tbLogicalBlockSize.Margin = new System.Windows.Forms.Padding(2);
            this.tbLogicalBlockSize.Name = "tbLogicalBlockSize";
            this.tbLogicalBlockSize.ReadOnly = true;
            this.tbLogicalBlockSize.Size = new System.Drawing.Size(155, 20);
            this.tbLogicalBlockSize.TabIndex = 45;
            this.tbLogicalBlockSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbLogicalBlockSize
            // 
            this.lbLogicalBlockSize.Location = new System.Drawing.Point(277, 161);
            this.lbLogicalBlockSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbLogicalBlockSize.MinimumSize = new System.Drawing.Size(130, 13);
            this.lbLogicalBlockSize.Name = "lbLogicalBlockSize";
            this.lbLogicalBlockSize.Size = new System.Drawing.Size(133, 13);
            this.lbLogicalBlockSize.TabIndex = 44;
            this.lbLogicalBlockSize.Text = "Logical Block Size:";
            this.lbLogicalBlockSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrimaryVolumeDescriptorViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tbLogicalBlockSize);
            this.Controls.Add(this.lbLogicalBlockSize);
            this.Controls.Add(this.tbVolumeEffectiveDate);
            this.Controls.Add(this.lbVolumeEffectiveDate);
            this.Controls.Add(this.tbVolumeExpirationDate);
            this.Controls.Add(this.lbVolumeExpirationDate);
            this.Controls.Add(this.tbVolumeModificationDate);
            this.Controls.Add(this.lbVolumeModificationDate);
            this.Controls.Add(this.tbVolumeCreationDate);
            this.Controls.Add(this.lbVolumeCreationDate);
            this.Controls.Add(this.tbBibliographicFileId);
            this.Controls.Add(this.lbBibliographicFileId);
            this.Controls.Add(this.tbAbstractFileId);
            this.Controls.Add(this.lbAbstractFileId);
            this.Controls.Add(this.tbCopyrightFileId);
            this.Controls.Add(this.lbCopyrightFileId);
            this.Controls.Add(this.tbApplicationId);
            this.Controls.Add(this.lbApplicationId);
            this.Controls.Add(this.tbPreparerId);
            this.Controls.Add(this.lbPreparerId);
            this.Controls.Add(this.tbPublisherId);
            this.Controls.Add(this.lbPublisherId);
            this.Controls.Add(this.tbVolumeSetId);
            this.Controls.Add(this.lbVolumeSetId);
            this.Controls.Add(this.tbVolumeNumber);
            this.Controls.Add(this.lbVolumeNumber);
            this.Controls.Add(this.tbVolumeSpaceSize);
            this.Controls.Add(this.lbVolumeSpaceSize);
            this.Controls.Add(this.tbVolumeId);
            this.Controls.Add(this.lbVolumeId);
            this.Controls.Add(this.tbSystemId);
            this.Controls.Add(this.lbSystemId);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PrimaryVolumeDescriptorViewer";
            this.Size = new System.Drawing.Size(575, 181);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox tbVolumeSpaceSize;
        private System.Windows.Forms.Label lbVolumeSpaceSize;
        private System.Windows.Forms.TextBox tbVolumeNumber;
        private System.Windows.Forms.Label lbVolumeNumber;
        private System.Windows.Forms.TextBox tbVolumeSetId;
        private System.Windows.Forms.Label lbVolumeSetId;
        private System.Windows.Forms.TextBox tbVolumeCreationDate;
        private System.Windows.Forms.Label lbVolumeCreationDate;
        private System.Windows.Forms.TextBox tbVolumeModificationDate;
        private System.Windows.Forms.Label lbVolumeModificationDate;
        private System.Windows.Forms.TextBox tbVolumeExpirationDate;
        private System.Windows.Forms.Label lbVolumeExpirationDate;
        private System.Windows.Forms.TextBox tbVolumeEffectiveDate;
        private System.Windows.Forms.Label lbVolumeEffectiveDate;
        private System.Windows.Forms.TextBox tbSystemId;
        private System.Windows.Forms.TextBox tbVolumeId;
        private System.Windows.Forms.TextBox tbPublisherId;
        private System.Windows.Forms.TextBox tbPreparerId;
        private System.Windows.Forms.TextBox tbApplicationId;
        private System.Windows.Forms.TextBox tbCopyrightFileId;
        private System.Windows.Forms.TextBox tbAbstractFileId;
        private System.Windows.Forms.TextBox tbBibliographicFileId;
        private System.Windows.Forms.Label lbSystemId;
        private System.Windows.Forms.Label lbVolumeId;
        private System.Windows.Forms.Label lbPublisherId;
        private System.Windows.Forms.Label lbPreparerId;
        private System.Windows.Forms.Label lbApplicationId;
        private System.Windows.Forms.Label lbCopyrightFileId;
        private System.Windows.Forms.Label lbAbstractFileId;
        private System.Windows.Forms.Label lbBibliographicFileId;
        private System.Windows.Forms.TextBox tbLogicalBlockSize;
        private System.Windows.Forms.Label lbLogicalBlockSize;
    }
}
