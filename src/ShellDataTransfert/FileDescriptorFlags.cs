using System;

namespace GDRomExplorer.ShellDataTransfert
{
    /// <summary>
    /// Flags of the FILEDESCRIPTOR structure telling which of its members are valid.
    /// </summary>
    [Flags]
    public enum FileDescriptorFlags : uint
    {
        /// <summary>
        /// The dwFileAttributes member is valid.
        /// </summary>
        FD_ATTRIBUTES = 0x00000004,

        /// <summary>
        /// The ftCreationTime member is valid.
        /// </summary>
        FD_CREATETIME = 0x00000008,

        /// <summary>
        /// The ftLastAccessTime member is valid.
        /// </summary>
        FD_ACCESSTIME = 0x00000010,

        /// <summary>
        /// The ftLastWriteTime member is valid.
        /// </summary>
        FD_WRITESTIME = 0x00000020,

        /// <summary>
        /// The nFileSizeHigh and nFileSizeLow members are valid.
        /// </summary>
        FD_FILESIZE = 0x00000040,

        /// <summary>
        /// A progress indicator is shown while the file is copied.
        /// </summary>
        FD_PROGRESSUI = 0x00004000
    }
}
