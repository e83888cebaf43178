// Stand-in for ImageReader's directory record: it reads no ISO 9660 file system and only holds
// what its caller puts in it.
using System.Collections.Generic;

namespace ImageReader.ISO9660.DirectoryRecords
{
    public class DirectoryRecord
    {
        public string Name { get; set; }
        public List<DirectoryRecord> SubDirectories { get; set; } = new List<DirectoryRecord>();
    }
}
