using System;
using System.IO;

namespace GDRomExplorer.ShellDataTransfert
{
    /// <summary>
    /// One file or directory handed to the shell by DataObjectEx.
    /// </summary>
    public class FileDescriptor
    {
        public string FileName { get; set; }
        public bool IsDirectory { get; set; }
        public DateTime WriteTime { get; set; }
        public long FileSize { get; set; }
        /// <summary>
        /// The file's contents; null gives the shell no stream.
        /// </summary>
        public Stream Data { get; set; }
    }
}
