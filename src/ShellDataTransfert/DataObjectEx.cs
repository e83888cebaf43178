using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;

namespace GDRomExplorer.ShellDataTransfert
{
    /// <summary>
    /// More detailed explaination about the format available at http://msdn2.microsoft.com/en-us/library/ms649613.aspx
    /// </summary>
    public class DataObjectEx : DataObject, System.Runtime.InteropServices.ComTypes.IDataObject
    {
        /// <summary>
        /// Mirrors the Win32 FILEDESCRIPTOR. CharSet.Unicode marshals the name as 260 UTF-16
        /// characters on every runtime, which is the layout FileGroupDescriptorW expects. That
        /// gives 4+16+8+8+4+24+8+520 = 592 bytes per entry.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct FILEDESCRIPTOR
        {
            public uint dwFlags;
            public Guid clsid;
            /// <summary>
            /// System.Drawing Size and Point stand in for SIZEL and POINTL; both are two 32-bit
            /// ints, so the field offsets are unchanged.
            /// </summary>
            public Size sizel;
            public Point pointl;
            public uint dwFileAttributes;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String cFileName;
        }

        /// <summary>
        /// Media this object answers for. The requested TYMED is a bit mask, so one matching bit is
        /// enough.
        /// </summary>
        private static readonly TYMED[] ALLOWED_TYMEDS = new TYMED[]
                                                             {
                                                                 TYMED.TYMED_HGLOBAL,
                                                                 TYMED.TYMED_ISTREAM,
                                                                 TYMED.TYMED_ENHMF,
                                                                 TYMED.TYMED_MFPICT,
                                                                 TYMED.TYMED_GDI
                                                             };

        private FileDescriptor[] fileDescriptors;
        /// <summary>
        /// Which file a FileContents request targets. It is set from lindex on each COM GetData
        /// call and stays 0 until the first one.
        /// </summary>
        private int fileDescriptorIndex = 0;

        public DataObjectEx()
        {
        }


        /// <summary>
        /// Only the array is kept here; the descriptor block and the file streams are built on
        /// demand in GetData.
        /// </summary>
        public void SetItems(FileDescriptor[] FileDescriptors)
        {
            fileDescriptors = FileDescriptors;

            //The shell can cache the data you send to the clipboard through this method (or after calling 
            //IDataObject::SetData with fRelease equal to TRUE),
            //based on the format you specify to the clipboard using the member function or the API.
            //So if we set empty data, don't put the FileContent in the DataObject since it will be 
            //cached as is...
            SetData("FileGroupDescriptorW", null);
            SetData("FileContents", null);
            SetData("Performed DropEffect", null);
        }

        //called when dragging is beginning
        //called first from DoDragDrop
        //will call GetData("FileGroupDescriptorW")
        public override object GetData(string format, bool autoConvert)
        {
            // The descriptor block is rebuilt on every request, so it always reflects the current
            // array.
            if (string.Compare(format, "FileGroupDescriptorW", StringComparison.OrdinalIgnoreCase) == 0 && fileDescriptors != null)
            {
                //NB: If you don't pass the true flag to SetData and also set another index or file name,
                //then subsequent GetData calls will result in calls to the user-provided format objects, rather than using the cached data.
                SetData("FileGroupDescriptorW", GetFileDescriptor(fileDescriptors));
            }
            else if (string.Compare(format, "FileContents", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Uses the index from the last COM GetData, so a managed request made before any
                // COM call gets the first file.
                SetData("FileContents", GetFileContents(fileDescriptors, fileDescriptorIndex));
            }

            // Returns the value just stored, or whatever SetItems registered for the other
            // formats.
            return base.GetData(format, autoConvert);
        }

        #region IDataObject Members

        //called when dropping has finished...
        //BEWARE: dropping to a folder (e.g. explorer.exe) will call the GetData()-method TWICE!
        //first with index = 0 and again with index = 1
        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        void System.Runtime.InteropServices.ComTypes.IDataObject.GetData(ref FORMATETC formatetc, out STGMEDIUM medium)
        {
            bool isFileContents = formatetc.cfFormat == (short)DataFormats.GetFormat("FileContents").Id;
            // We are negotiating an IStream
            if (isFileContents)
                fileDescriptorIndex = formatetc.lindex;

            medium = new STGMEDIUM();

            if (GetTymedUseable(formatetc.tymed))
            {
                // File contents go out as a stream whenever the caller's mask includes it, even if
                // other media are offered too.
                if (isFileContents && (formatetc.tymed & TYMED.TYMED_ISTREAM) != 0)
                {
                    medium.tymed = TYMED.TYMED_ISTREAM;
                    // Stays zero when the index is past the end or the file has no Data, so the
                    // caller gets no stream rather than an error.
                    medium.unionmember = IntPtr.Zero;

                    IStream iStream = GetFileContents(fileDescriptors, fileDescriptorIndex);
                    // The interface pointer carries a COM reference that the receiver of the
                    // medium releases.
                    if(iStream != null)
                        medium.unionmember = Marshal.GetComInterfaceForObject(iStream, typeof (IStream));
                }
                else
                {
                    // Every other medium is filled by the base DataObject through GetDataHere, which
                    // writes global memory into a handle that must be allocated beforehand.
                    medium.tymed = (formatetc.tymed & TYMED.TYMED_HGLOBAL) != 0 ? TYMED.TYMED_HGLOBAL : formatetc.tymed;
                    if (medium.tymed == TYMED.TYMED_HGLOBAL)
                        medium.unionmember = Marshal.AllocHGlobal(1);
                    try
                    {
                        ((System.Runtime.InteropServices.ComTypes.IDataObject)this).GetDataHere(ref formatetc, ref medium);
                    }
                    catch
                    {
                        if (medium.tymed == TYMED.TYMED_HGLOBAL)
                        {
                            Marshal.FreeHGlobal(medium.unionmember);
                            medium.unionmember = IntPtr.Zero;
                        }
                        throw;
                    }
                }
            }
            else
            {
                // DV_E_TYMED
                Marshal.ThrowExceptionForHR(-2147221399);
            }
        }

        #endregion

        /// <summary>
        /// True if any bit of the mask is in ALLOWED_TYMEDS, so TYMED_FILE, TYMED_ISTORAGE or
        /// TYMED_NULL on their own are refused.
        /// </summary>
        private static bool GetTymedUseable(TYMED tymed)
        {
            for (int i = 0; i < ALLOWED_TYMEDS.Length; i++)
            {
                if ((tymed & ALLOWED_TYMEDS[i]) != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Layout is a 4-byte item count followed by one 592-byte FILEDESCRIPTOR per item. Two
        /// files give 4 + 2 × 592 = 1188 bytes.
        /// </summary>
        private MemoryStream GetFileDescriptor(FileDescriptor[] FileDescriptors)
        {
            var memoryStream = new MemoryStream();

            memoryStream.Write(BitConverter.GetBytes(FileDescriptors.Length), 0, 4);

            // One struct is reused for all items; each field set in the loop is overwritten per
            // item.
            FILEDESCRIPTOR fileDescriptor = new FILEDESCRIPTOR();

            foreach (FileDescriptor fileDescript in FileDescriptors)
            {
                fileDescriptor.cFileName = fileDescript.FileName;
                fileDescriptor.dwFlags = (uint)(FileDescriptorFlags.FD_PROGRESSUI);
                fileDescriptor.dwFlags |= (uint)(FileDescriptorFlags.FD_ATTRIBUTES | FileDescriptorFlags.FD_FILESIZE);
                fileDescriptor.dwFlags |= (uint)(FileDescriptorFlags.FD_CREATETIME | FileDescriptorFlags.FD_ACCESSTIME | FileDescriptorFlags.FD_WRITESTIME);
                // Directories and files get different attribute values, chosen only by
                // IsDirectory.
                fileDescriptor.dwFileAttributes = (uint)(fileDescript.IsDirectory ? FileAttributes.Directory : FileAttributes.Normal);

                // ToFileTime gives 100-nanosecond intervals since 1601 UTC, split into two 32-bit
                // halves. The int casts keep the bit pattern even when the low half has its top
                // bit set.
                Int64 FileTimeIn100NanoSecIntervals = fileDescript.WriteTime.ToFileTime();
                System.Runtime.InteropServices.ComTypes.FILETIME FileTime = new System.Runtime.InteropServices.ComTypes.FILETIME()
                {
                    dwLowDateTime = (int)(FileTimeIn100NanoSecIntervals & 0xFFFFFFFF),
                    dwHighDateTime = (int)(FileTimeIn100NanoSecIntervals >> 32),
                };

                fileDescriptor.ftLastWriteTime = FileTime;
                fileDescriptor.ftCreationTime = FileTime;
                fileDescriptor.ftLastAccessTime = FileTime;

                // Example: 5,000,000,000 bytes gives a high part of 1 and a low part of
                // 705,032,704.
                fileDescriptor.nFileSizeHigh = (uint)(fileDescript.FileSize >> 32 );
                fileDescriptor.nFileSizeLow = (uint)(fileDescript.FileSize & 0xFFFFFFFF);

                // Create pointer to fileDescriptor
                int iSize = Marshal.SizeOf(fileDescriptor);
                IntPtr MemPointer = Marshal.AllocHGlobal(iSize);
                // The name is stored inline and the struct holds no pointers, so freeing the
                // buffer right after copying it out loses nothing.
                Marshal.StructureToPtr(fileDescriptor, MemPointer, true);

                // Fill into stream
                Byte[] ByteData = new Byte[iSize];
                Marshal.Copy(MemPointer, ByteData, 0, iSize);
                Marshal.FreeHGlobal(MemPointer);
                memoryStream.Write(ByteData, 0, ByteData.Length);
            }

            return memoryStream;
        }

        private IStream GetFileContents(FileDescriptor[] FileDescriptors, int FileNumber)
        {
            // An index past the end, or a descriptor without Data, yields null, which the COM path
            // turns into an empty medium.
            if (FileNumber >= FileDescriptors.Length || FileDescriptors[FileNumber].Data == null)
            {
                return null;
            }

            return new StreamWrapper(FileDescriptors[FileNumber].Data, FileDescriptors[FileNumber].FileName);
        }
    }

    /// <summary>
    /// Wraps a System.IO.Stream in a System.Runtime.InteropServices.ComTypes.IStream
    /// that can be consumed by unmanaged code.
    /// </summary>
    public class StreamWrapper : IStream
    {
        /// <summary>
        /// The wrapped stream is never disposed here; whoever set FileDescriptor.Data keeps
        /// ownership of it.
        /// </summary>
        private Stream fileStream;
        private string fileName;

        public StreamWrapper(Stream fileStream, string fileName)
        {
            this.fileStream = fileStream;
            this.fileName = fileName;
        }

        #region IStream Members

        /// <summary>
        /// Stream.Read may return fewer than cb bytes. The actual count goes to pcbRead, which
        /// callers may pass as null.
        /// </summary>
        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int bytesRead = fileStream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, bytesRead);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            // dwOrigin values 0, 1 and 2 (STREAM_SEEK_SET, CUR, END) line up with SeekOrigin
            // Begin, Current and End, so the cast maps them directly.
            long newPosition = fileStream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
                Marshal.WriteInt64(plibNewPosition, newPosition);
        }

        public void Clone(out IStream ppstm)
        {
            // Unsupported members throw, and COM interop hands the exception to the caller as a
            // failure HRESULT.
            throw new NotSupportedException();
        }

        public void Commit(int grfCommitFlags)
        {
            throw new NotSupportedException();
        }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            throw new NotSupportedException();
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void Revert()
        {
            throw new NotSupportedException();
        }

        public void SetSize(long libNewSize)
        {
            throw new NotSupportedException();
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            // Only the type, size and name are filled; every other STATSTG field stays zero.
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG();
            pstatstg.type = (int)STGTY.STGTY_STREAM;
            pstatstg.cbSize = fileStream.Length;
            pstatstg.pwcsName = fileName;
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            throw new NotSupportedException();
        }
        #endregion

    }
}
