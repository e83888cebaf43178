/*
 * Builds a two-session disc and its primary volume descriptor in memory, then runs a window whose
 * disc tree and folder list drive MenuItemFactory. Every action's handler shows a message naming
 * the action and the clicked item's Tag, except the descriptor action, which opens a
 * PrimaryVolumeDescriptorViewer. Selecting a node or list items rebuilds the Edit menu, a right
 * click shows the same items through ContextMenuManager, and dragging list items hands
 * DataObjectEx one empty file per record. BuildDisc and the factory must exist before BuildWindow,
 * because it reads Disc and calls SetEditMenu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GDRomExplorer.DiscView;
using GDRomExplorer.ShellDataTransfert;
using GDRomExplorer.UserControls;
using ImageReader.ISO9660.DirectoryRecords;
using ImageReader.ISO9660.VolumeDescriptors;
using SEGATools.DiscFileSystem;
using SEGATools.Security;

namespace GDRomExplorer.Example
{
    /// <summary>
    /// Plays the host program's part: it builds a disc from the stand-ins and joins the menu
    /// builders, the viewer and the drag-and-drop data object to a window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Static state shared by the event handlers: BuildDisc sets Disc and Pvd, Main sets
        /// Factory and Menus, and BuildWindow sets EditMenu.
        /// </summary>
        private static DiscImage Disc;
        private static PrimaryVolumeDescriptor Pvd;
        private static MenuItemFactory Factory;
        private static ContextMenuManager Menus;
        private static ToolStripMenuItem EditMenu;

        [STAThread]
        public static void Main()
        {
            BuildDisc();
            var Actions = new UserActions();
            // The foreach variable is new on each pass, so each handler reports its own action;
            // the sender is the clicked menu item, whose Tag the factory sets to the target of the
            // action.
            foreach (UserActions.Action Action in Enum.GetValues(typeof(UserActions.Action)))
                Actions.SetHandler(Action, (sender, e) => MessageBox.Show(string.Format("{0} asked for {1}.", Action, Describe(((ToolStripItem)sender).Tag)), "Example"));
            // SetHandler replaces the dictionary entry, so this must follow the loop to override
            // the generic message for this one action.
            Actions.SetHandler(UserActions.Action.ShowPrimaryVolumeDescriptor, (sender, e) => ShowPrimaryVolumeDescriptor());

            var Images = new ImageList();
            for (int i = 0; i < 4; i++)
                Images.Images.Add(new Bitmap(16, 16));
            Factory = new MenuItemFactory(Actions, Images);
            Menus = new ContextMenuManager(Factory);

            Application.Run(BuildWindow());
        }

        private static void BuildDisc()
        {
            Pvd = new PrimaryVolumeDescriptor
            {
                SystemIdentifier = "SEGA SEGAKATANA", Identifier = "EXAMPLE", ApplicationIdentifier = "EXAMPLE_APP",
                PublisherIdentifier = "EXAMPLE PUBLISHER", PreparerIdentifier = "EXAMPLE PREPARER", SetIdentifier = "EXAMPLE_SET",
                SpaceSize = 549150, SequenceNumber = 1, SetSize = 1, LogicalBlockSize = 2048,
                CreationDateTime = new DateTime(2000, 3, 1, 12, 0, 0), ModificationDateTime = new DateTime(2000, 3, 2, 9, 30, 0),
                EffectiveDateTime = new DateTime(2000, 3, 2, 9, 30, 0), ExpirationDateTime = null,
                AbstractFileIdentifier = "ABS.TXT", CopyrightFileIdentifier = "CPY.TXT", BibliographicFileIdentifier = "BIB.TXT",
            };
            // The same record is later put in the DATA folder, so selecting it in the list hands
            // the factory the disc's main binary itself, which on a PSGD disc adds the decrypt
            // item.
            var MainBinary = new DirectoryRecord { Name = "1ST_READ.BIN" };
            Disc = new DiscImage { CanBeExportedToGdi = true, CanBeExportedToCueSheet = true, CanExtractData = true, DiscType = DiscImageType.PSGD, MainBinary = MainBinary };
            var First = new DiscSession { Name = "Session 1", Disc = Disc };
            // Session 1 has a data track then an audio track, so both its cue sheet and GD-DA
            // conversion items are enabled; Session 2 has data only, so its conversion item is
            // disabled.
            First.Tracks.Add(new DiscTrack { Name = "track01.bin", Session = First, TrackData = TrackModeType.DATA2352 });
            First.Tracks.Add(new DiscTrack { Name = "track02.raw", Session = First, TrackData = TrackModeType.AUDIO });
            var Second = new DiscSession { Name = "Session 2", Disc = Disc };
            Second.Tracks.Add(new DiscTrack { Name = "track03.bin", Session = Second, TrackData = TrackModeType.DATA2352 });
            Disc.Sessions.Add(First);
            Disc.Sessions.Add(Second);
        }

        private static Form BuildWindow()
        {
            var Window = new Form { Text = "GDRomExplorer example", Size = new Size(720, 420) };
            var Tree = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false };
            var List = new ListView { Dock = DockStyle.Fill, View = View.List };
            EditMenu = new ToolStripMenuItem("Edit");
            var MenuBar = new MenuStrip();
            MenuBar.Items.Add(EditMenu);

            var Folder = new DirectoryRecord { Name = "DATA" };
            Folder.SubDirectories.Add(Disc.MainBinary);
            Folder.SubDirectories.Add(new DirectoryRecord { Name = "SOUND.BIN" });
            // Each node's Tag is the object the factory builds its menu for: the disc, a session,
            // a track, the IP.BIN reader or a folder record.
            var DiscNode = Tree.Nodes.Add("Disc");
            DiscNode.Tag = Disc;
            foreach (var Session in Disc.Sessions)
            {
                var SessionNode = DiscNode.Nodes.Add(Session.Name);
                SessionNode.Tag = Session;
                foreach (var Track in Session.Tracks)
                    SessionNode.Nodes.Add(Track.Name).Tag = Track;
            }
            DiscNode.Nodes.Add("IP.BIN").Tag = new InitialProgramExtended { FileName = "IP.BIN" };
            DiscNode.Nodes.Add(Folder.Name).Tag = Folder;
            DiscNode.ExpandAll();

            Tree.AfterSelect += (sender, e) =>
            {
                List.Items.Clear();
                // Only folder nodes fill the list; any other node leaves it empty after the Clear.
                var SelectedFolder = e.Node.Tag as DirectoryRecord;
                if (SelectedFolder != null)
                    foreach (var File in SelectedFolder.SubDirectories)
                        List.Items.Add(File.Name).Tag = File;
                SetEditMenu(Factory.CreateSelectionMenuItemsForTreeView(e.Node.Tag));
            };
            Tree.NodeMouseClick += (sender, e) =>
            {
                if (e.Button != MouseButtons.Right)
                    return;
                // A right click does not select a tree node by itself, so it is selected here,
                // which raises AfterSelect and keeps the list and Edit menu in step with the
                // context menu.
                Tree.SelectedNode = e.Node;
                Menus.CreateAndShowContextMenu(Factory.CreateSelectionMenuItemsForTreeView(e.Node.Tag));
            };
            List.SelectedIndexChanged += (sender, e) =>
            {
                // With nothing selected, the Edit menu gets the disabled Selection entry instead
                // of list items.
                SetEditMenu(List.SelectedItems.Count > 0
                    ? Factory.CreateSelectionMenuItemsForListView(SelectedRecords(List), Disc)
                    : Factory.CreateSelectionDisabledTopMenuItem());
            };
            List.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right && List.SelectedItems.Count > 0)
                    Menus.CreateAndShowContextMenu(Factory.CreateSelectionMenuItemsForListView(SelectedRecords(List), Disc));
            };
            List.ItemDrag += (sender, e) =>
            {
                // The stand-in disc holds no file contents, so each file is handed out empty.
                var Data = new DataObjectEx();
                // Each selected record becomes one descriptor named after it and stamped with the
                // current time; FileSize is left at 0, matching the empty stream.
                Data.SetItems(SelectedRecords(List).Select(Record => new FileDescriptor { FileName = Record.Name, WriteTime = DateTime.Now, Data = new MemoryStream() }).ToArray());
                List.DoDragDrop(Data, DragDropEffects.Copy);
            };

            // Docking is laid out from the last added control back, so the menu bar takes the top,
            // the tree the left, and the list, added first, fills what remains.
            Window.Controls.Add(List);
            Window.Controls.Add(Tree);
            Window.Controls.Add(MenuBar);
            Window.MainMenuStrip = MenuBar;
            SetEditMenu(Factory.CreateSelectionDisabledTopMenuItem());
            return Window;
        }

        private static List<DirectoryRecord> SelectedRecords(ListView List)
        {
            return List.SelectedItems.Cast<ListViewItem>().Select(Item => (DirectoryRecord)Item.Tag).ToList();
        }

        private static void SetEditMenu(ToolStripItem[] SelectionMenuItems)
        {
            // Clearing first keeps the rebuilt items from piling up, since this runs on every
            // selection change.
            EditMenu.DropDownItems.Clear();
            // The menu tests show the result as a Selection entry, a separator and a Disc entry.
            EditMenu.DropDownItems.AddRange(MenuItemFactory.CreateEditMenuItems(Factory.CreateDiscWithSessionTopMenuItem(Disc), SelectionMenuItems));
        }

        private static void ShowPrimaryVolumeDescriptor()
        {
            // The viewer is loaded before it is placed in a window shown modelessly, so each click
            // opens another window.
            var Viewer = new PrimaryVolumeDescriptorViewer();
            Viewer.LoadPrimaryVolumeDescriptor(Pvd);
            var Window = new Form { Text = "Primary volume descriptor", AutoSize = true };
            Window.Controls.Add(Viewer);
            Window.Show();
        }

        private static string Describe(object Target)
        {
            // Checks go by the types the tree and list tag; a folder's extract item carries its
            // SubDirectories list, and anything unmatched, such as the disc, reads as the disc.
            if (Target is IDiscSession)
                return ((IDiscSession)Target).Name;
            if (Target is IDiscTrack)
                return ((IDiscTrack)Target).Name;
            if (Target is InitialProgramExtended)
                return ((InitialProgramExtended)Target).FileName;
            if (Target is List<DirectoryRecord>)
                return string.Join(", ", ((List<DirectoryRecord>)Target).Select(Record => Record.Name));
            return "the disc";
        }
    }
}
