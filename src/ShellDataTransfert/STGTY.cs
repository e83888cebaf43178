using System;

namespace GDRomExplorer.ShellDataTransfert
{
    /// <summary>
    /// Identifies the type of storage element for the object.
    /// It is returned by the Type member of the SSTATSTG structure, which is the information structure for a storage object.
    /// Use this information structure to learn more about an existing storage object,
    /// such as the name, type, access mode, date and time of last modification, and size of the storage object.
    /// </summary>
    public enum STGTY
    {
        /// <summary>
        /// Typically a storage element is a structured storage folder or directory.
        /// </summary>
        STGTY_STORAGE = 0x00000001,

        /// <summary>
        /// Typically a storage stream is a structured storage file.
        /// </summary>
        STGTY_STREAM = 0x00000002,

        /// <summary>
        /// The storage element is a byte-array object.
        /// </summary>
        STGTY_LOCKBYTES = 0x00000003,

        /// <summary>
        /// The storage element is a property storage object.
        /// </summary>
        STGTY_PROPERTY = 0x00000004,
    }
}
