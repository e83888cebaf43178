// Stand-in for ImageReader's primary volume descriptor: it reads no ISO 9660 file system and only
// holds what its caller puts in it.
using System;

namespace ImageReader.ISO9660.VolumeDescriptors
{
    public class PrimaryVolumeDescriptor
    {
        public string SystemIdentifier { get; set; }
        public string Identifier { get; set; }
        public string ApplicationIdentifier { get; set; }
        public string PublisherIdentifier { get; set; }
        public string PreparerIdentifier { get; set; }
        public string SetIdentifier { get; set; }
        public uint SpaceSize { get; set; }
        public ushort SequenceNumber { get; set; }
        public ushort SetSize { get; set; }
        public ushort LogicalBlockSize { get; set; }
        /// <summary>
        /// Null for a date that the disc leaves unset.
        /// </summary>
        public DateTime? CreationDateTime { get; set; }
        public DateTime? ModificationDateTime { get; set; }
        public DateTime? EffectiveDateTime { get; set; }
        public DateTime? ExpirationDateTime { get; set; }
        public string AbstractFileIdentifier { get; set; }
        public string CopyrightFileIdentifier { get; set; }
        public string BibliographicFileIdentifier { get; set; }
    }
}
