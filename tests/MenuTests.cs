/*
 * Checks the menus MenuItemFactory builds for each kind of selection: item texts, enabled states
 * and the exact object each item carries as Tag, and how the disc, edit and context menus nest
 * them. Every action gets a handler that records its action and the clicked item's Tag in Clicks,
 * so a click test can see what was dispatched. xUnit builds a new instance per test, so each test
 * starts from a PSGD disc with all capabilities on and one session holding a data track then an
 * audio track, and a test that changes the disc changes only its own copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GDRomExplorer.DiscView;
using ImageReader.ISO9660.DirectoryRecords;
using SEGATools.DiscFileSystem;
using SEGATools.Security;
using Xunit;

// Windows Forms objects are made and shown on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GDRomExplorer.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Ordered record of each dispatched click, as the action and the sender's Tag.
        /// </summary>
        private readonly List<Tuple<UserActions.Action, object>> Clicks = new List<Tuple<UserActions.Action, object>>();
        private readonly UserActions Actions = new UserActions();
        private readonly MenuItemFactory Factory;
        private readonly DirectoryRecord MainBinary = new DirectoryRecord { Name = "1ST_READ.BIN" };
        private readonly DiscImage Disc;
        private readonly DiscSession Session;
        private readonly DiscTrack DataTrack;
        private readonly DiscTrack AudioTrack;

        public MenuTests()
        {
            // The foreach variable is new on each pass, so each handler records its own action.
            foreach (UserActions.Action Action in Enum.GetValues(typeof(UserActions.Action)))
                Actions.SetHandler(Action, (sender, e) => Clicks.Add(Tuple.Create(Action, ((ToolStripItem)sender).Tag)));
            var Images = new ImageList();
            for (int i = 0; i < 4; i++)
                Images.Images.Add(new Bitmap(16, 16));
            Factory = new MenuItemFactory(Actions, Images);

            // All three capabilities are on and the type is PSGD, so every item starts enabled
            // wherever its track conditions allow.
            Disc = new DiscImage { CanBeExportedToGdi = true, CanBeExportedToCueSheet = true, CanExtractData = true, DiscType = DiscImageType.PSGD, MainBinary = MainBinary };
            Session = AddSession(Disc, "Session 1");
            // Track names carry a folder, which the menu texts drop: discs/track01.bin gives
            // Extract track01.bin.
            DataTrack = AddTrack(Session, "discs/track01.bin", TrackModeType.DATA2352);
            AudioTrack = AddTrack(Session, "discs/track02.raw", TrackModeType.AUDIO);
        }

        private static DiscSession AddSession(DiscImage Disc, string Name)
        {
            var Session = new DiscSession { Name = Name, Disc = Disc };
            Disc.Sessions.Add(Session);
            return Session;
        }

        private static DiscTrack AddTrack(DiscSession Session, string Name, TrackModeType Mode)
        {
            var Track = new DiscTrack { Name = Name, Session = Session, TrackData = Mode };
            Session.Tracks.Add(Track);
            return Track;
        }

        private static void AssertItem(ToolStripItem Item, string Text, bool Enabled, object Tag)
        {
            Assert.Equal(Text, Item.Text);
            Assert.Equal(Enabled, Item.Enabled);
            // Assert.Same, so the Tag must be the very object, not an equal one.
            Assert.Same(Tag, Item.Tag);
        }

        [Fact]
        public void TreeViewMenuForDiscExportsItUnlessItCannotBe()
        {
            var Items = Factory.CreateSelectionMenuItemsForTreeView(Disc);
            Assert.Single(Items);
            AssertItem(Items[0], "Export for GD-EMU", true, Disc);

            // The single export item follows CanBeExportedToGdi.
            Disc.CanBeExportedToGdi = false;
            Assert.False(Factory.CreateSelectionMenuItemsForTreeView(Disc)[0].Enabled);
        }

        [Fact]
        public void TreeViewMenuForSessionNeedsTracksForCueSheetAndAudioForConversion()
        {
            var Items = Factory.CreateSelectionMenuItemsForTreeView(Session);
            Assert.Equal(2, Items.Length);
            AssertItem(Items[0], "Create cue sheet", true, Session);
            AssertItem(Items[1], "Convert GD-DA tracks to WAV", true, Session);

            // A session with only data tracks keeps the cue sheet item but loses conversion,
            // because its AudioTracks is empty.
            var DataOnly = AddSession(Disc, "Session 2");
            AddTrack(DataOnly, "discs/track03.bin", TrackModeType.DATA2352);
            Items = Factory.CreateSelectionMenuItemsForTreeView(DataOnly);
            Assert.True(Items[0].Enabled);
            Assert.False(Items[1].Enabled);

            // With no tracks at all, both items are disabled.
            var Empty = AddSession(Disc, "Session 3");
            Items = Factory.CreateSelectionMenuItemsForTreeView(Empty);
            Assert.False(Items[0].Enabled);
            Assert.False(Items[1].Enabled);

            // Turning both disc flags off disables both items, even for the session that has both
            // kinds of track.
            Disc.CanBeExportedToCueSheet = false;
            Disc.CanExtractData = false;
            Items = Factory.CreateSelectionMenuItemsForTreeView(Session);
            Assert.False(Items[0].Enabled);
            Assert.False(Items[1].Enabled);
        }

        [Fact]
        public void TreeViewMenuForFirstDataTrackAddsSortFileAndPvd()
        {
            // The first data track of a session gets extract, sort file and descriptor items.
            var Items = Factory.CreateSelectionMenuItemsForTreeView(DataTrack);
            Assert.Equal(3, Items.Length);
            AssertItem(Items[0], "Extract track01.bin", true, DataTrack);
            // The sort file item carries the session rather than the track.
            AssertItem(Items[1], "Generate sort file", true, Session);
            AssertItem(Items[2], "View primary volume descriptor", true, DataTrack);

            // Without data extraction only the extract item is disabled.
            Disc.CanExtractData = false;
            Items = Factory.CreateSelectionMenuItemsForTreeView(DataTrack);
            Assert.Equal(new[] { false, true, true }, Items.Select(Item => Item.Enabled).ToArray());

            // A later data track of the same session gets the extract item alone.
            var SecondDataTrack = AddTrack(Session, "discs/track03.bin", TrackModeType.DATA2352);
            // CanExtractData is still off from above, so this extract item is disabled.
            Items = Factory.CreateSelectionMenuItemsForTreeView(SecondDataTrack);
            Assert.Single(Items);
            AssertItem(Items[0], "Extract track03.bin", false, SecondDataTrack);
        }

        [Fact]
        public void TreeViewMenuForAudioTrackConvertsIt()
        {
            // An audio track gets extract and conversion, both tagged with the track.
            var Items = Factory.CreateSelectionMenuItemsForTreeView(AudioTrack);
            Assert.Equal(2, Items.Length);
            AssertItem(Items[0], "Extract track02.raw", true, AudioTrack);
            // The conversion label names the track, whereas the session item speaks of GD-DA
            // tracks.
            AssertItem(Items[1], "Convert track02.raw to WAV", true, AudioTrack);

            Disc.CanExtractData = false;
            // Without data extraction, extract and conversion are both disabled for an audio
            // track.
            Assert.All(Factory.CreateSelectionMenuItemsForTreeView(AudioTrack), Item => Assert.False(Item.Enabled));
        }

        [Fact]
        public void TreeViewMenuForInitialProgramViewsAndExtractsIt()
        {
            var InitialProgram = new InitialProgramExtended { FileName = "IP.BIN" };
            // IP.BIN gets view then extract, both labelled with its file name.
            var Items = Factory.CreateSelectionMenuItemsForTreeView(InitialProgram);
            Assert.Equal(2, Items.Length);
            AssertItem(Items[0], "View IP.BIN", true, InitialProgram);
            AssertItem(Items[1], "Extract IP.BIN", true, InitialProgram);
        }

        [Fact]
        public void TreeViewMenuForFolderExtractsItsSubDirectories()
        {
            var Folder = new DirectoryRecord { Name = "DATA" };
            Folder.SubDirectories.Add(new DirectoryRecord { Name = "SOUND.BIN" });
            var Items = Factory.CreateSelectionMenuItemsForTreeView(Folder);
            Assert.Single(Items);
            // The Tag is the folder's SubDirectories list, not the folder record.
            AssertItem(Items[0], "Extract the content of DATA", true, Folder.SubDirectories);
        }

        [Fact]
        public void TreeViewMenuRefusesOtherObjects()
        {
            // Anything but the handled types, here a plain string, is refused.
            Assert.Throws<NotSupportedException>(() => Factory.CreateSelectionMenuItemsForTreeView("track01.bin"));
        }

        [Fact]
        public void ListViewMenuDecryptsMainBinaryOfPsgdDisc()
        {
            var Selection = new List<DirectoryRecord> { MainBinary };
            var Items = Factory.CreateSelectionMenuItemsForListView(Selection, Disc);
            Assert.Equal(2, Items.Length);
            // Both items carry the selection list itself, and the main binary's label gains "(main
            // binary)".
            AssertItem(Items[0], "Decrypt and extract 1ST_READ.BIN (main binary)", true, Selection);
            AssertItem(Items[1], "Extract 1ST_READ.BIN (main binary)", true, Selection);
        }

        [Fact]
        public void ListViewMenuOffersDecryptionOnlyForMainBinaryOfPsgdDisc()
        {
            var Other = new List<DirectoryRecord> { new DirectoryRecord { Name = "SOUND.BIN" } };
            var Items = Factory.CreateSelectionMenuItemsForListView(Other, Disc);
            Assert.Single(Items);
            AssertItem(Items[0], "Extract SOUND.BIN", true, Other);

            // On a disc that is not PSGD, the decrypt item goes but the main binary label stays.
            Disc.DiscType = DiscImageType.OTHER;
            Items = Factory.CreateSelectionMenuItemsForListView(new List<DirectoryRecord> { MainBinary }, Disc);
            Assert.Single(Items);
            Assert.Equal("Extract 1ST_READ.BIN (main binary)", Items[0].Text);
        }

        [Fact]
        public void ListViewMenuForSeveralFilesUsesSelectedFilesLabel()
        {
            var Selection = new List<DirectoryRecord> { MainBinary, new DirectoryRecord { Name = "SOUND.BIN" } };
            // More than one file gives a generic label and no decrypt item, even when the main
            // binary is among them.
            var Items = Factory.CreateSelectionMenuItemsForListView(Selection, Disc);
            Assert.Single(Items);
            AssertItem(Items[0], "Extract selected files", true, Selection);
        }

        [Fact]
        public void ListViewMenuRefusesOtherSelections()
        {
            // A single record that is not in a list is refused.
            Assert.Throws<NotSupportedException>(() => Factory.CreateSelectionMenuItemsForListView(MainBinary, Disc));
        }

        [Fact]
        public void ListViewTopMenuItemIsDisabledWithoutItems()
        {
            // Given the disabled placeholder, the top item is a disabled Selection; given real
            // items, it is enabled and holds them.
            var Empty = Factory.CreateSelectionTopMenuItemForListView(Factory.CreateSelectionDisabledTopMenuItem());
            Assert.Equal("Selection", Empty.Text);
            Assert.False(Empty.Enabled);

            var Top = Factory.CreateSelectionTopMenuItemForListView(Factory.CreateSelectionMenuItemsForTreeView(Disc));
            Assert.True(Top.Enabled);
            Assert.Single(Top.DropDownItems);
        }

        [Fact]
        public void DiscMenuHasDiscItemsSeparatorAndSessionSubmenus()
        {
            var Second = AddSession(Disc, "Session 2");
            AddTrack(Second, "discs/track03.bin", TrackModeType.DATA2352);

            var Items = Factory.CreateDiscWithSessionTopMenuItem(Disc);
            // Disc items come first, then a separator, then one submenu per session in order, each
            // holding that session's tree view items.
            Assert.Equal(4, Items.Length);
            AssertItem(Items[0], "Export for GD-EMU", true, Disc);
            Assert.IsType<ToolStripSeparator>(Items[1]);
            // Each session submenu is titled with the session name.
            var FirstSession = Assert.IsType<ToolStripMenuItem>(Items[2]);
            Assert.Equal("Session 1", FirstSession.Text);
            Assert.Equal(2, FirstSession.DropDownItems.Count);
            AssertItem(FirstSession.DropDownItems[0], "Create cue sheet", true, Session);
            var SecondSession = Assert.IsType<ToolStripMenuItem>(Items[3]);
            Assert.Equal("Session 2", SecondSession.Text);
            // Session 2 has only a data track, so its conversion item is disabled.
            AssertItem(SecondSession.DropDownItems[1], "Convert GD-DA tracks to WAV", false, Second);
        }

        [Fact]
        public void EditMenuHasSelectionSeparatorAndDisc()
        {
            // The audio track's two items go under Selection, above a separator and the Disc
            // entry.
            var Items = MenuItemFactory.CreateEditMenuItems(Factory.CreateDiscMenuItems(Disc), Factory.CreateSelectionMenuItemsForTreeView(AudioTrack));
            Assert.Equal(3, Items.Length);
            var Selection = Assert.IsType<ToolStripMenuItem>(Items[0]);
            Assert.Equal("Selection", Selection.Text);
            Assert.True(Selection.Enabled);
            Assert.Equal(2, Selection.DropDownItems.Count);
            Assert.IsType<ToolStripSeparator>(Items[1]);
            var DiscEntry = Assert.IsType<ToolStripMenuItem>(Items[2]);
            Assert.Equal("Disc", DiscEntry.Text);
            Assert.True(DiscEntry.Enabled);
            AssertItem(DiscEntry.DropDownItems[0], "Export for GD-EMU", true, Disc);
        }

        [Fact]
        public void EditMenuSelectionEntryIsDisabledWithoutItems()
        {
            // Both the disabled placeholder and null give a disabled, empty Selection entry.
            foreach (var SelectionItems in new[] { Factory.CreateSelectionDisabledTopMenuItem(), null })
            {
                var Selection = (ToolStripMenuItem)MenuItemFactory.CreateEditMenuItems(Factory.CreateDiscMenuItems(Disc), SelectionItems)[0];
                Assert.False(Selection.Enabled);
                Assert.Empty(Selection.DropDownItems);
            }
        }

        [Fact]
        public void ClickRunsHandlerSetForItsActionWithItsTag()
        {
            var Items = Factory.CreateSelectionMenuItemsForTreeView(DataTrack);
            Items[0].PerformClick();
            // The second item is the sort file item, so its recorded tag is the session.
            Items[1].PerformClick();
            Assert.Equal(new[] { Tuple.Create(UserActions.Action.ExtractItem, (object)DataTrack), Tuple.Create(UserActions.Action.CreateSortFile, (object)Session) }, Clicks);

            // An action that the host left without a handler does nothing.
            Actions.SetHandler(UserActions.Action.ExtractItem, null);
            // A null handler replaced the recorder for ExtractItem, so this click leaves the count
            // at 2.
            Factory.CreateSelectionMenuItemsForTreeView(AudioTrack)[0].PerformClick();
            Assert.Equal(2, Clicks.Count);
        }

        [Fact]
        public void ContextMenuIsShownAndClosesThePreviousOne()
        {
            var Manager = new ContextMenuManager(Factory);
            // The first menu is shown and holds the disc's export item.
            var First = Manager.CreateAndShowContextMenu(Factory.CreateSelectionMenuItemsForTreeView(Disc));
            Assert.True(First.Visible);
            Assert.Equal("Export for GD-EMU", First.Items[0].Text);

            // Showing a second menu closes the first.
            var Second = Manager.CreateAndShowContextMenu(Factory.CreateSelectionMenuItemsForTreeView(Session));
            Assert.False(First.Visible);
            Assert.True(Second.Visible);
            Assert.Equal(2, Second.Items.Count);
            // Closes the menu shown last.
            Manager.CloseContextMenuIfAny();
            Assert.False(Second.Visible);
        }
    }
}
