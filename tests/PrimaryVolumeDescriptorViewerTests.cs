/*
 * Checks that the primary volume descriptor viewer shows each descriptor field in its named text
 * box, and that a later load with null leaves those texts unchanged. The test loads one descriptor
 * and then calls the load again with null. It then looks up each child control by name in the
 * viewer's Controls collection and compares its text with the expected string.
 */
using System;
using GDRomExplorer.UserControls;
using ImageReader.ISO9660.VolumeDescriptors;
using Xunit;

namespace GDRomExplorer.Tests
{
    public class PrimaryVolumeDescriptorViewerTests
    {
        [Fact]
        public void ShowsEachFieldAndKeepsThemWhenGivenNull()
        {
            // The three dates differ from each other, so a date written into the wrong box fails
            // the test.
            var Created = new DateTime(1999, 5, 20, 13, 45, 0);
            var Modified = new DateTime(1999, 6, 1, 8, 0, 0);
            var Effective = new DateTime(1999, 7, 4, 0, 0, 0);
            var Viewer = new PrimaryVolumeDescriptorViewer();
            // ExpirationDateTime is null here, which the test expects to appear as "Not set".
            Viewer.LoadPrimaryVolumeDescriptor(new PrimaryVolumeDescriptor
            {
                SystemIdentifier = "SEGA SEGAKATANA", Identifier = "DEMO_DISC", ApplicationIdentifier = "DEMO_APP",
                PublisherIdentifier = "PUBLISHER", PreparerIdentifier = "PREPARER", SetIdentifier = "DEMO_SET",
                SpaceSize = 549150, SequenceNumber = 1, SetSize = 2, LogicalBlockSize = 2048,
                CreationDateTime = Created, ModificationDateTime = Modified, EffectiveDateTime = Effective, ExpirationDateTime = null,
                AbstractFileIdentifier = "ABS.TXT", CopyrightFileIdentifier = "CPY.TXT", BibliographicFileIdentifier = "BIB.TXT",
            });
            // Whatever the viewer does with null, the assertions below require the texts from the
            // first load to remain.
            Viewer.LoadPrimaryVolumeDescriptor(null);

            // The expected formats are: SpaceSize 549150 becomes "549150 blocks", SequenceNumber 1
            // with SetSize 2 becomes "1/2", and LogicalBlockSize 2048 becomes "2048 bytes".
            var Expected = new[]
            {
                Tuple.Create("tbSystemId", "SEGA SEGAKATANA"), Tuple.Create("tbVolumeId", "DEMO_DISC"),
                Tuple.Create("tbApplicationId", "DEMO_APP"), Tuple.Create("tbPublisherId", "PUBLISHER"),
                Tuple.Create("tbPreparerId", "PREPARER"), Tuple.Create("tbVolumeSetId", "DEMO_SET"),
                Tuple.Create("tbVolumeSpaceSize", "549150 blocks"), Tuple.Create("tbVolumeNumber", "1/2"),
                Tuple.Create("tbLogicalBlockSize", "2048 bytes"), Tuple.Create("tbVolumeCreationDate", Created.ToString()),
                Tuple.Create("tbVolumeModificationDate", Modified.ToString()), Tuple.Create("tbVolumeEffectiveDate", Effective.ToString()),
                Tuple.Create("tbVolumeExpirationDate", "Not set"), Tuple.Create("tbAbstractFileId", "ABS.TXT"),
                Tuple.Create("tbCopyrightFileId", "CPY.TXT"), Tuple.Create("tbBibliographicFileId", "BIB.TXT"),
            };
            // Indexing Controls by a name that no child has would give null, so the test would
            // then fail with an exception rather than with an assertion message.
            foreach (var Box in Expected)
                Assert.Equal(Box.Item2, Viewer.Controls[Box.Item1].Text);
        }
    }
}
