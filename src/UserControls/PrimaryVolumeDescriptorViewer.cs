/*
 * Shows the fields of an ISO 9660 primary volume descriptor in the read-only text boxes that the
 * designer part of this class lays out. A caller passes a descriptor to
 * LoadPrimaryVolumeDescriptor. It copies the identifier strings straight into their boxes and
 * formats the numeric fields with units. Each of the four nullable timestamps goes through
 * UpdateDateTimeTextBox.
 */
using System;
using System.Windows.Forms;
using ImageReader.ISO9660.VolumeDescriptors;
using GDRomExplorer.Resources;

namespace GDRomExplorer.UserControls
{
    public partial class PrimaryVolumeDescriptorViewer : UserControl
    {
        public PrimaryVolumeDescriptorViewer()
        {
            InitializeComponent();
        }

        #region Public Methods

        public void LoadPrimaryVolumeDescriptor(PrimaryVolumeDescriptor PrimaryVolumeDescriptor)
        {
            // A null descriptor returns early and leaves the boxes' current text, so values from
            // an earlier load stay visible.
            if (PrimaryVolumeDescriptor == null)
            {
                return;
            }

            this.tbSystemId.Text = PrimaryVolumeDescriptor.SystemIdentifier;
            this.tbVolumeId.Text = PrimaryVolumeDescriptor.Identifier;
            this.tbApplicationId.Text = PrimaryVolumeDescriptor.ApplicationIdentifier;
            this.tbPublisherId.Text = PrimaryVolumeDescriptor.PublisherIdentifier;
            this.tbPreparerId.Text = PrimaryVolumeDescriptor.PreparerIdentifier;
            this.tbVolumeSetId.Text = PrimaryVolumeDescriptor.SetIdentifier;
            // A SpaceSize of 1000 shows as "1000 blocks".
            this.tbVolumeSpaceSize.Text = String.Format("{0} blocks", PrimaryVolumeDescriptor.SpaceSize);
            // Sequence number and set size share one box, so SequenceNumber 1 with SetSize 2 shows
            // as "1/2".
            this.tbVolumeNumber.Text = String.Format("{0}/{1}", PrimaryVolumeDescriptor.SequenceNumber, PrimaryVolumeDescriptor.SetSize);
            this.tbLogicalBlockSize.Text = String.Format("{0} bytes", PrimaryVolumeDescriptor.LogicalBlockSize);            
            this.UpdateDateTimeTextBox(this.tbVolumeCreationDate, PrimaryVolumeDescriptor.CreationDateTime);
            this.UpdateDateTimeTextBox(this.tbVolumeModificationDate, PrimaryVolumeDescriptor.ModificationDateTime);
            this.UpdateDateTimeTextBox(this.tbVolumeEffectiveDate, PrimaryVolumeDescriptor.EffectiveDateTime);
            this.UpdateDateTimeTextBox(this.tbVolumeExpirationDate, PrimaryVolumeDescriptor.ExpirationDateTime);
            this.tbAbstractFileId.Text = PrimaryVolumeDescriptor.AbstractFileIdentifier;
            this.tbCopyrightFileId.Text = PrimaryVolumeDescriptor.CopyrightFileIdentifier;
            this.tbBibliographicFileId.Text = PrimaryVolumeDescriptor.BibliographicFileIdentifier;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A missing date shows the resource text Strings.InvalidDateTimeText rather than an empty
        /// box. A present date uses DateTime.ToString, the current culture's default format.
        /// </summary>
        private void UpdateDateTimeTextBox(TextBox dateTimeTextBox, DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                dateTimeTextBox.Text = dateTime.Value.ToString();
            }
            else
            {
                dateTimeTextBox.Text = Strings.InvalidDateTimeText;
            } 
        }

        #endregion
    }
}
