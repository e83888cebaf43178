/*
 * Builds the WinForms context-menu items for whatever the disc explorer has selected: a disc,
 * session, track, IP.BIN, a folder, or files in the list view. Each item gets its text from
 * Strings, an icon picked by index from the shared ImageList, a click handler fetched from
 * UserActions for a specific action, and a Tag holding the object that handler should act on.
 * Whether an item is enabled comes from the disc's capability flags and the session's track
 * counts. The two CreateSelectionMenuItemsFor… methods inspect the runtime type of the selection
 * and route it to the matching builder. The static methods then wrap item arrays in "edit
 * selection" and "edit disc" top-level items, which are disabled when they have no children.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SEGATools.Security;
using SEGATools.DiscFileSystem;
using System.IO;
using GDRomExplorer.Resources;

namespace GDRomExplorer.DiscView
{
    public class MenuItemFactory
    {
        /// <summary>
        /// Supplies the click handler for each item; every builder asks it for one via GetHandler
        /// and a UserActions.Action value.
        /// </summary>
        private UserActions Context;
        /// <summary>
        /// Icons are picked by position, and indices 0 to 3 are used across the builders. The list
        /// must therefore hold at least four images, or building the track and IP.BIN menus fails.
        /// </summary>
        private ImageList ContextMenuImageList;

        public MenuItemFactory(UserActions Context, ImageList ImageList)
        {
            this.Context = Context;
            this.ContextMenuImageList = ImageList;
        }
        /// <summary>
        /// Creates a menu with the specified text, image index and handler
        /// </summary>
        /// <param name="Text"></param>
        /// <param name="ImageIndex"></param>
        /// <param name="Handler"></param>
        /// <returns></returns>
        private ToolStripItem CreateMenuItem(String Text, int ImageIndex, EventHandler Handler)
        {
            // The icon is read from the image list each time an item is built, so each call
            // returns a fresh item.
            return new ToolStripMenuItem(Text, ContextMenuImageList.Images[ImageIndex], Handler);
        }
        /// <summary>
        /// Adds a disc top menu with its sub menus, including extract to GD-EMU
        /// </summary>
        /// <param name="Disc"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateDiscMenuItems(IDiscFileSystem Disc)
        {
            var ExportToGDImageText = Strings.ContextMenuItemExportForGDEmu;
            // Tagging the disc lets the shared ExportForGDEmu handler know which disc to export.
            var ExportForGDEmuItem = CreateMenuItem(ExportToGDImageText, 0, Context.GetHandler(UserActions.Action.ExportForGDEmu));

            // The item is always added and is only greyed out when the disc cannot be exported to
            // GDI.
            ExportForGDEmuItem.Enabled = Disc.CanBeExportedToGdi;
            ExportForGDEmuItem.Tag = Disc;

            return new ToolStripItem[] { ExportForGDEmuItem };
        }
        /// <summary>
        /// Adds a disc session menu
        /// </summary>
        /// <param name="Session"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateDiscSessionMenuItems(IDiscSession Session)
        {
            // The session menu has exactly two slots, cue sheet at 0 and GD-DA conversion at 1.
            // Both are always present; only their enabled state varies.
            var menuItems = new ToolStripItem[2];

            // Generate Cue Sheet

            var CreateCueSheetText = Strings.ContextMenuItemCreateCUE;
            menuItems[0] = CreateMenuItem(CreateCueSheetText, 0, Context.GetHandler(UserActions.Action.CreateCueSheet));

            // Both conditions must hold; for example, an exportable disc whose session has zero
            // tracks still yields a disabled item.
            menuItems[0].Enabled = Session.Disc.CanBeExportedToCueSheet && Session.Tracks.Count > 0;
            menuItems[0].Tag = Session;

            // Convert GD-DA to WAV

            var ConvertToWaveText = Strings.ContextMenuItemConvertGDDA;
            menuItems[1] = CreateMenuItem(ConvertToWaveText, 0, Context.GetHandler(UserActions.Action.ShowGDDAConversion));

            // Conversion needs data extraction support and at least one audio track in this
            // session, not merely on the disc.
            menuItems[1].Enabled = Session.Disc.CanExtractData && Session.AudioTracks.Count > 0;
            menuItems[1].Tag = Session;

            return menuItems;
        }
        /// <summary>
        /// Adds a disc track and its sub menus
        /// </summary>
        /// <param name="Track"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateDiscTrackMenuItems(IDiscTrack Track)
        {
            // A List is used because the count varies: one item for most tracks, three for the
            // session's first DATA2352 track, and two for an audio track.
            var menuItems = new List<ToolStripItem>();

            //
            // Extract track
            //

            ToolStripItem menuItem;
            // Only the file-name part of the track name is shown, so a path like "dir/track03.raw"
            // is labelled "track03.raw".
            var TrackName = Path.GetFileName(Track.Name);

            var ExtractTrackText = string.Format(Strings.ContextMenuItemExtract, TrackName);
            menuItem = CreateMenuItem(ExtractTrackText, 0, Context.GetHandler(UserActions.Action.ExtractItem));
            // The extract item is added for every track, whatever its mode.
            menuItem.Enabled = Track.Session.Disc.CanExtractData;
            menuItem.Tag = Track;
            menuItems.Add(menuItem);
            //
            // Several options for data tracks
            //
            if (Track.TrackData == TrackModeType.DATA2352 && 
                Track == Track.Session.FirstDataTrack)
            {
                //
                // Create a sort file
                //
                var CreateSortFileText = Strings.ContextMenuItemGenerateSortFile;
                // This item is tagged with the session, not the track, and no Enabled is set, so
                // it stays enabled regardless of CanExtractData.
                menuItem = CreateMenuItem(CreateSortFileText, 1, Context.GetHandler(UserActions.Action.CreateSortFile));
                menuItem.Tag = Track.Session;
                menuItems.Add(menuItem);
                //
                // Show system information
                //
                var ShowPVDText = Strings.ContextMenuItemViewPvd;
                // The PVD item is likewise never disabled. A DATA2352 track that is not the
                // session's first data track skips this branch and gets only the extract item.
                menuItem = CreateMenuItem(ShowPVDText, 3, Context.GetHandler(UserActions.Action.ShowPrimaryVolumeDescriptor));
                menuItem.Tag = Track;
                menuItems.Add(menuItem);
            }
            else if (Track.TrackData == TrackModeType.AUDIO)
            {
                //
                // Convert to wav
                // 
                var ConvertGDDAText = String.Format(Strings.ContextMenuItemConvertAudio, TrackName);
                // Audio tracks get a conversion item gated by the same CanExtractData flag as
                // extraction.
                menuItem = CreateMenuItem(ConvertGDDAText, 0, Context.GetHandler(UserActions.Action.ConvertGDDA));
                menuItem.Enabled = Track.Session.Disc.CanExtractData;
                menuItem.Tag = Track;
                menuItems.Add(menuItem);

            }
            return menuItems.ToArray();
        }
        /// <summary>
        /// Adds a IP.BIN menu with its sub menus
        /// </summary>
        /// <param name="InitialProgramFile"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateInitialProgramMenuItems(InitialProgramExtended InitialProgramFile)
        {
            // Both IP.BIN items are always enabled and share the same InitialProgramExtended as
            // their Tag.
            var menuItems = new List<ToolStripItem>();

            //
            // View
            //
            var ShowIpBinText = Strings.ContextMenuItemViewIP;
            var showIpBinMenu = CreateMenuItem(ShowIpBinText, 2, Context.GetHandler(UserActions.Action.ShowBootSector));
            showIpBinMenu.Tag = InitialProgramFile;
            menuItems.Add(showIpBinMenu);
            //
            // Extract
            //
            var ExtractFileText = string.Format(Strings.ContextMenuItemExtractIP, InitialProgramFile.FileName);  
            // The label uses the boot file's own FileName rather than a fixed text.
            var extractBootFileMenuItem = CreateMenuItem(ExtractFileText, 0, Context.GetHandler(UserActions.Action.ExtractBootSector));
            extractBootFileMenuItem.Tag = InitialProgramFile;
            menuItems.Add(extractBootFileMenuItem);

            return menuItems.ToArray();
        }
        /// <summary>
        /// Create a file context menus
        /// </summary>
        /// <param name="ItemLabel"></param>
        /// <param name="Tag"></param>
        /// <param name="SupportDecryption"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateFileExtractMenuItems(string ItemLabel, object Tag, bool SupportDecryption)
        {
            // The decrypt label is formatted even when SupportDecryption is false;
            // CreateFileMenuItems simply ignores it in that case.
            return CreateFileMenuItems(string.Format(Strings.ContextMenuItemExtract, ItemLabel),
                                       string.Format(Strings.ContextMenuItemDecryptAndExtract, ItemLabel),
                                       Tag,
                                       SupportDecryption);
        }
        /// <summary>
        /// Create a folder context menus
        /// </summary>
        /// <param name="ItemLabel"></param>
        /// <param name="Tag"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateFileExtractContentMenuItems(string ItemLabel, object Tag)
        {
            //
            // We can't have encrypted folder
            //
            return CreateFileMenuItems(String.Format(Strings.ContextMenuItemExtractContent, ItemLabel),
                                       String.Format(Strings.ContextMenuItemDecryptAndExtract, ItemLabel),
                                       Tag,
                                       false);
        }
        /// <summary>
        /// Creates a file/folder menus
        /// </summary>
        /// <param name="ExtractText"></param>
        /// <param name="DecryptExtractText"></param>
        /// <param name="Tag"></param>
        /// <param name="SupportDecryption"></param>
        /// <returns></returns>
        private ToolStripItem[] CreateFileMenuItems(string ExtractText, string DecryptExtractText, object Tag, bool SupportDecryption)
        {
            // When decryption is supported, the decrypt item comes first, then the plain extract
            // item. Both carry the same Tag.
            var menuItemsToReturn = new List<ToolStripItem>();
            ToolStripItem extractMenuItem;
            //
            // Decrypt
            //
            if (SupportDecryption)
            {
                // Decryption uses its own action handler but receives the same Tag as plain
                // extraction.
                extractMenuItem = CreateMenuItem(DecryptExtractText, 0, Context.GetHandler(UserActions.Action.DecryptNaomiBinary));
                extractMenuItem.Tag = Tag;
                menuItemsToReturn.Add(extractMenuItem);
            }
            //
            // File > Extract Directory Content Menu
            //
            extractMenuItem = CreateMenuItem(ExtractText, 0, Context.GetHandler(UserActions.Action.ExtractItem));
            // The ExtractItem handler here is the same one used for tracks. It receives file
            // selections, folder contents or tracks through Tag and must tell them apart.
            extractMenuItem.Tag = Tag;
            menuItemsToReturn.Add(extractMenuItem);

            return menuItemsToReturn.ToArray();
        }
        /// <summary>
        /// Creates disc menus with its session menus
        /// </summary>
        /// <param name="Disc"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateDiscWithSessionTopMenuItem(IDiscFileSystem Disc)
        {
            // The result is the disc items, then a separator, then one submenu per session holding
            // that session's two items. For example, a disc with two sessions yields 1 + 1 + 2 = 4
            // top-level entries.
            List<ToolStripItem> menuItems = new List<ToolStripItem>();
            menuItems.AddRange(CreateDiscMenuItems(Disc));
            menuItems.Add(new ToolStripSeparator());
            foreach (var session in Disc.Sessions)
            {
                // The submenu is labelled with the session's Name, and its children come from
                // CreateDiscSessionMenuItems.
                var sessionMenuItem = new ToolStripMenuItem(session.Name);
                sessionMenuItem.DropDownItems.AddRange(CreateDiscSessionMenuItems(session));
                menuItems.Add(sessionMenuItem);
            }
            return menuItems.ToArray();
        }
        /// <summary>
        /// Encapsulate the menu in a selection top menu item for the listview
        /// </summary>
        /// <param name="MenuItems"></param>
        /// <returns></returns>
        public ToolStripMenuItem CreateSelectionTopMenuItemForListView(ToolStripItem[] MenuItems)
        {
            // The item is enabled only when it ended up with at least one child.
            var EditSelectionTopMenuItem = new ToolStripMenuItem(Strings.EditSelectionMenuItemName);
            
            EditSelectionTopMenuItem.DropDownItems.AddRange(MenuItems);
            EditSelectionTopMenuItem.Enabled = EditSelectionTopMenuItem.DropDownItems.Count > 0;

            return EditSelectionTopMenuItem;
        }
        /// <summary>
        /// Creates the selection menus for a listview
        /// </summary>
        /// <param name="NewSelection"></param>
        /// <param name="Disc"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateSelectionMenuItemsForListView(Object NewSelection, IDiscFileSystem Disc)
        {
            // Every branch below either reassigns this or throws, so the empty default is never
            // returned as is.
            var menuToReturn = new ToolStripItem[0];

            // Only a list of directory records is accepted here; any other selection type throws
            // NotSupportedException.
            if (NewSelection is List<ImageReader.ISO9660.DirectoryRecords.DirectoryRecord>)
            {
                var DirectoryRecords =  NewSelection as List<ImageReader.ISO9660.DirectoryRecords.DirectoryRecord>;

                // An empty list is not treated as a single record; it falls to the else branch and
                // gets the generic multi-file label.
                if (DirectoryRecords.Count == 1)
                {
                    var DRecord = DirectoryRecords[0];
                    // The main binary gets a special formatted label; any other record shows its
                    // plain name.
                    var Label = DRecord == Disc.MainBinary ? String.Format(Strings.ToolTipMainBinaryWithFormat, DRecord.Name) : DRecord.Name;
                    // Decryption is offered only when the disc is of type PSGD and the single
                    // selected record is that disc's main binary.
                    var SupportDecryption = Disc.DiscType == DiscImageType.PSGD && DRecord == Disc.MainBinary;

                    // The Tag is the whole selection list, not the single record, so the handler
                    // always receives a list.
                    menuToReturn = CreateFileExtractMenuItems(Label, NewSelection, SupportDecryption);
                }
                else
                {
                    // Multi-record selections never offer decryption, even if the main binary is
                    // among them.
                    menuToReturn = CreateFileExtractMenuItems(Strings.MsgBoxToolStripMenuSelectedFiles, NewSelection, false);
                }
            }
            else
            {
                throw new NotSupportedException();
            }
            return menuToReturn;
        }

        public ToolStripItem[] CreateSelectionDisabledTopMenuItem()
        {
            // An empty array passed to CreateEditSelectionTopMenuItem produces a disabled top item
            // with no children.
            return new ToolStripItem[0];
        }
        /// <summary>
        /// Contextualised menu item generation
        /// </summary>
        /// <param name="NewSelection"></param>
        /// <returns></returns>
        public ToolStripItem[] CreateSelectionMenuItemsForTreeView(Object NewSelection)
        {
            // This default is always replaced or an exception is thrown. The type checks run in
            // order, so an object matching several types gets the first matching menu.
            var menuToReturn = new ToolStripItem[0];

            if (NewSelection is IDiscFileSystem)
            {
                menuToReturn = CreateDiscMenuItems(NewSelection as IDiscFileSystem);
            }
            else if (NewSelection is IDiscSession)
            {
                menuToReturn = CreateDiscSessionMenuItems(NewSelection as IDiscSession);
            }
            else if (NewSelection is IDiscTrack)
            {
                menuToReturn = CreateDiscTrackMenuItems(NewSelection as IDiscTrack);
            }
            else if (NewSelection is InitialProgramExtended)
            {
                menuToReturn = CreateInitialProgramMenuItems(NewSelection as InitialProgramExtended);
            }
            else if (NewSelection is ImageReader.ISO9660.DirectoryRecords.DirectoryRecord)
            {
                var Directory = NewSelection as ImageReader.ISO9660.DirectoryRecords.DirectoryRecord;
                // For a folder, the Tag is its SubDirectories collection rather than the record
                // itself, and decryption is never offered.
                menuToReturn = CreateFileExtractContentMenuItems(Directory.Name, Directory.SubDirectories);
            }
            else
            {
                // Unknown selection types throw instead of producing an empty menu.
                throw new NotSupportedException();
            }
            return menuToReturn;
        }
        /// <summary>
        /// Creates the edit top menu
        /// </summary>
        /// <param name="MenuItems"></param>
        /// <returns></returns>
        public static ToolStripMenuItem CreateEditSelectionTopMenuItem(ToolStripItem[] MenuItems)
        {
            // A null or empty array yields a disabled top item with no children.
            var EditSelectionTopMenuItem = new ToolStripMenuItem(Strings.EditSelectionMenuItemName);
            //
            // Edit Menu
            //
            if (MenuItems != null && MenuItems.Length > 0)
                EditSelectionTopMenuItem.DropDownItems.AddRange(MenuItems);

            //
            // Make it enabled or disabled
            //
            EditSelectionTopMenuItem.Enabled = (MenuItems != null && MenuItems.Length > 0);
 
            return EditSelectionTopMenuItem;
        }

        public static ToolStripMenuItem CreateEditDiscTopMenuItem(ToolStripItem[] MenuItems)
        {
            // The item is enabled exactly when the array has entries.
            var EditDiscTopMenuItem = new ToolStripMenuItem(Strings.EditDiscMenuItemName);
            //
            // Edit Menu
            //
            EditDiscTopMenuItem.DropDownItems.AddRange(MenuItems);

            //
            // Make it enabled or disabled
            //
            EditDiscTopMenuItem.Enabled = (MenuItems != null && MenuItems.Length > 0);
            
            return EditDiscTopMenuItem;
        }

        public static ToolStripItem[] CreateEditMenuItems(ToolStripItem[] DiscMenuItems, ToolStripItem[] SelectionMenuItems)
        {
            // The result is always three items: selection menu, separator, disc menu. Each top
            // item is disabled on its own when its array is empty.
            var EditSelectionTopMenuItem = CreateEditSelectionTopMenuItem(SelectionMenuItems);
            var EditDiscTopMenuItem = CreateEditDiscTopMenuItem(DiscMenuItems);

            return new ToolStripItem[] { EditSelectionTopMenuItem, new ToolStripSeparator(), EditDiscTopMenuItem };
        }
    }
}
