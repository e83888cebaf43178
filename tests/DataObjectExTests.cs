/*
 * Checks DataObjectEx against the shell's file transfer formats: the FileGroupDescriptorW block
 * laid out byte by byte, FileContents through both the managed and the COM GetData, the storage
 * medium each request gets, and StreamWrapper's IStream members. Each test gets a new data object
 * holding a directory and a file with four bytes of data.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using GDRomExplorer.ShellDataTransfert;
using Xunit;
using ComDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace GDRomExplorer.Tests
{
    public class DataObjectExTests
    {
        /// <summary>
        /// Size of one FILEDESCRIPTORW: flags at 0, attributes at 36, creation time at 40, write
        /// time at 56, size high and low words at 64 and 68, and a 260-character name at 72 ending
        /// at 592.
        /// </summary>
        private const int DescriptorSize = 592;
        private const int DV_E_TYMED = -2147221399;
        private static readonly DateTime WriteTime = new DateTime(2001, 11, 27, 10, 30, 0, DateTimeKind.Utc);

        private readonly DataObjectEx DataObject = new DataObjectEx();
        /// <summary>
        /// The file's size exceeds 32 bits, so both size words are exercised; the directory has no
        /// Data.
        /// </summary>
        private readonly FileDescriptor[] Files =
        {
            new FileDescriptor { FileName = "DATA", IsDirectory = true, WriteTime = WriteTime },
            new FileDescriptor { FileName = "1ST_READ.BIN", FileSize = 5000000000L, WriteTime = WriteTime, Data = new MemoryStream(new byte[] { 1, 2, 3, 4 }) },
        };

        public DataObjectExTests()
        {
            DataObject.SetItems(Files);
        }

        private static byte[] ReadAll(IStream Stream)
        {
            // Reads once into 64 bytes, which is enough for these streams, then trims to the count
            // the stream wrote to the unmanaged out pointer.
            var Buffer = new byte[64];
            var Count = Marshal.AllocHGlobal(4);
            try
            {
                Stream.Read(Buffer, Buffer.Length, Count);
                Array.Resize(ref Buffer, Marshal.ReadInt32(Count));
                return Buffer;
            }
            finally
            {
                Marshal.FreeHGlobal(Count);
            }
        }

        private STGMEDIUM GetComData(int Index, TYMED Tymed)
        {
            // lindex selects whose contents are asked for.
            var Format = new FORMATETC { cfFormat = (short)DataFormats.GetFormat("FileContents").Id, lindex = Index, tymed = Tymed, dwAspect = DVASPECT.DVASPECT_CONTENT };
            STGMEDIUM Medium;
            ((ComDataObject)DataObject).GetData(ref Format, out Medium);
            return Medium;
        }

        /// <summary>
        /// The name is 260 UTF-16 characters ending at the first null one.
        /// </summary>
        private static string NameAt(byte[] Block, int Descriptor)
        {
            var Name = Encoding.Unicode.GetString(Block, Descriptor + 72, 520);
            return Name.Substring(0, Name.IndexOf('\0'));
        }

        [Fact]
        public void FileGroupDescriptorDescribesEachItem()
        {
            var Block = ((MemoryStream)DataObject.GetData("FileGroupDescriptorW", true)).ToArray();
            // The block is a 4-byte item count followed by one descriptor per item: 4 + 2 × 592 =
            // 1188 bytes.
            Assert.Equal(4 + 2 * DescriptorSize, Block.Length);
            Assert.Equal(2, BitConverter.ToInt32(Block, 0));

            int Directory = 4, File = 4 + DescriptorSize;
            // FD_ATTRIBUTES | FD_CREATETIME | FD_ACCESSTIME | FD_WRITESTIME | FD_FILESIZE | FD_PROGRESSUI
            Assert.Equal(0x407Cu, BitConverter.ToUInt32(Block, File));
            // Attributes: 16 marks the directory and 128 the plain file.
            Assert.Equal(16u, BitConverter.ToUInt32(Block, Directory + 36));
            Assert.Equal(128u, BitConverter.ToUInt32(Block, File + 36));
            Assert.Equal(WriteTime.ToFileTime(), BitConverter.ToInt64(Block, File + 56));
            // The creation time at offset 40 carries the same write time.
            Assert.Equal(WriteTime.ToFileTime(), BitConverter.ToInt64(Block, File + 40));
            // 5000000000 = 1 × 4294967296 + 705032704, so the high word is 1 and the low word is
            // 705032704; the directory's size is 0.
            Assert.Equal(1u, BitConverter.ToUInt32(Block, File + 64));
            Assert.Equal(705032704u, BitConverter.ToUInt32(Block, File + 68));
            Assert.Equal(0u, BitConverter.ToUInt32(Block, Directory + 68));
            Assert.Equal("DATA", NameAt(Block, Directory));
            Assert.Equal("1ST_READ.BIN", NameAt(Block, File));
        }

        [Fact]
        public void ManagedFileContentsIsFirstFileBeforeAnyComCall()
        {
            // Data is replaced after SetItems, so this passes only if the descriptor is read when
            // contents are asked for; without an index, the managed call yields the first item.
            Files[0].Data = new MemoryStream(new byte[] { 9, 8 });
            var Contents = Assert.IsType<StreamWrapper>(DataObject.GetData("FileContents", true));
            Assert.Equal(new byte[] { 9, 8 }, ReadAll(Contents));
        }

        [Fact]
        public void ComFileContentsHandsOutStreamOfIndexedFile()
        {
            var Medium = GetComData(1, TYMED.TYMED_ISTREAM | TYMED.TYMED_HGLOBAL);
            Assert.Equal(TYMED.TYMED_ISTREAM, Medium.tymed);
            Assert.NotEqual(IntPtr.Zero, Medium.unionmember);
            var Stream = (IStream)Marshal.GetObjectForIUnknown(Medium.unionmember);
            // The medium's reference is the caller's to release, and the runtime wrapper holds its
            // own.
            Marshal.Release(Medium.unionmember);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, ReadAll(Stream));
        }

        [Fact]
        public void ComFileContentsIsEmptyPastTheEndOrWithoutData()
        {
            // Index 2 lies past the two items and index 0 is the directory without Data; both
            // yield a null stream pointer.
            Assert.Equal(IntPtr.Zero, GetComData(2, TYMED.TYMED_ISTREAM).unionmember);
            Assert.Equal(IntPtr.Zero, GetComData(0, TYMED.TYMED_ISTREAM).unionmember);
        }

        [Fact]
        public void ComDescriptorBlockIsAskedOfGlobalMemoryAlone()
        {
            // A stream request comes first, so the descriptor must still be asked for in global
            // memory afterwards.
            GetComData(1, TYMED.TYMED_ISTREAM);
            foreach (var Tymed in new[] { TYMED.TYMED_HGLOBAL | TYMED.TYMED_ISTREAM, TYMED.TYMED_HGLOBAL | TYMED.TYMED_ENHMF })
            {
                var Format = new FORMATETC { cfFormat = (short)DataFormats.GetFormat("FileGroupDescriptorW").Id, lindex = -1, tymed = Tymed, dwAspect = DVASPECT.DVASPECT_CONTENT };
                var Medium = new STGMEDIUM();
                // The base DataObject fills the block in, but Mono's leaves GetDataHere
                // unimplemented, so there only the medium handed to it is checked.
                var Error = Record.Exception(() => ((ComDataObject)DataObject).GetData(ref Format, out Medium));
                Assert.True(Error == null || Error is NotImplementedException);
                // Whatever mediums are offered, only global memory is used for the block.
                Assert.Equal(TYMED.TYMED_HGLOBAL, Medium.tymed);
            }
        }

        [Fact]
        public void ComGetDataRefusesUnsupportedTymed()
        {
            var Error = Assert.ThrowsAny<Exception>(() => GetComData(1, TYMED.TYMED_FILE));
            // A file medium is refused with the DV_E_TYMED HRESULT rather than with a null medium.
            Assert.Equal(DV_E_TYMED, Error.HResult);
        }

        [Fact]
        public void StreamWrapperReadsSeeksAndStats()
        {
            var Wrapper = new StreamWrapper(new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }), "1ST_READ.BIN");
            var Position = Marshal.AllocHGlobal(8);
            try
            {
                // Origin 0 seeks from the start to 3, so the read yields 4 and 5; origin 1 then
                // moves back 4 from 5 to 1.
                Wrapper.Seek(3, 0, Position);
                Assert.Equal(3, Marshal.ReadInt32(Position));
                Assert.Equal(new byte[] { 4, 5 }, ReadAll(Wrapper));
                Wrapper.Seek(-4, 1, Position);
                Assert.Equal(1, Marshal.ReadInt32(Position));
            }
            finally
            {
                Marshal.FreeHGlobal(Position);
            }

            System.Runtime.InteropServices.ComTypes.STATSTG Stat;
            // Flag 0 asks for the name too, which comes back with the stream length of 5.
            Wrapper.Stat(out Stat, 0);
            Assert.Equal((int)STGTY.STGTY_STREAM, Stat.type);
            Assert.Equal(5, Stat.cbSize);
            Assert.Equal("1ST_READ.BIN", Stat.pwcsName);
        }
    }
}
