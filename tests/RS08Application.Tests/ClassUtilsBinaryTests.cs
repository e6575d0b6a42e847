/*
 * Builds binary files from image records and checks ClassUtilsBinary.getBinaries on them. It
 * should keep only the records whose type matches the requested device type, in file order, and
 * report a FileError for each kind of bad file. ClassTaskInterfaceTests also uses Record and
 * WriteFile to make its flash files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RS08Application;
using Xunit;

namespace RS08Application.Tests
{
    public class ClassUtilsBinaryTests
    {
        /// <summary>One image record: type (2), address (4), length (4), bytes; little-endian.</summary>
        public static byte[] Record(ushort type, uint address, byte[] image)
        {
            // The header is 10 bytes: 2 for the type, then 4 each for the address and the image
            // length.
            List<byte> record = new List<byte>(BitConverter.GetBytes(type));
            record.AddRange(BitConverter.GetBytes(address));
            record.AddRange(BitConverter.GetBytes((uint)image.Length));
            record.AddRange(image);
            return record.ToArray();
        }

        public static string WriteFile(params byte[][] records)
        {
            // GetTempFileName creates an empty file, so WriteFile with no records gives the empty
            // file that ReportsEachFileError expects to be invalid.
            string path = Path.GetTempFileName();
            List<byte> all = new List<byte>();
            foreach (byte[] r in records) all.AddRange(r);
            File.WriteAllBytes(path, all.ToArray());
            return path;
        }

        [Fact]
        public void ReturnsTheImagesOfTheDeviceTypeInFileOrder()
        {
            string file = WriteFile(Record(8, 0x08004000, new byte[] { 1, 2, 3 }),
                                    Record(9, 0x08008000, new byte[] { 9, 9 }),
                                    Record(8, 0x08010000, new byte[] { 4, 5 }));

            ClassUtilsBinary.FileResult result = ClassUtilsBinary.getBinaries(file, 8);

            Assert.Equal(ClassUtilsBinary.FileError.NO_ERROR, result.fileError);
            // The type-9 record between the two is skipped.
            Assert.Equal(2, result.binaryData.Count);
            Assert.Equal(0x08004000u, result.binaryData[0].address);
            Assert.Equal(new byte[] { 1, 2, 3 }, result.binaryData[0].binary);
            Assert.Equal(0x08010000u, result.binaryData[1].address);
            Assert.Equal(new byte[] { 4, 5 }, result.binaryData[1].binary);
        }

        [Fact]
        public void ReportsEachFileError()
        {
            byte[] record = Record(8, 0x08004000, new byte[] { 1, 2, 3, 4 });
            // imageCut drops the last image byte, so its length field promises one byte more than
            // the file holds; headerCut keeps 5 of the 10 header bytes and follows a whole record.
            byte[] imageCut = new byte[record.Length - 1];
            byte[] headerCut = new byte[5];
            Array.Copy(record, imageCut, imageCut.Length);
            Array.Copy(record, headerCut, headerCut.Length);

            Assert.Equal(ClassUtilsBinary.FileError.OPEN_FILE,
                         ClassUtilsBinary.getBinaries(Path.Combine(Path.GetTempPath(), "rs08-none.bin"), 8).fileError);
            Assert.Equal(ClassUtilsBinary.FileError.INVALID_FILE, ClassUtilsBinary.getBinaries(WriteFile(), 8).fileError);
            Assert.Equal(ClassUtilsBinary.FileError.INVALID_FILE, ClassUtilsBinary.getBinaries(WriteFile(imageCut), 8).fileError);
            Assert.Equal(ClassUtilsBinary.FileError.INVALID_FILE, ClassUtilsBinary.getBinaries(WriteFile(record, headerCut), 8).fileError);
            // A well-formed file with no record of the requested type gives INVALID_TYPE rather
            // than an empty list.
            Assert.Equal(ClassUtilsBinary.FileError.INVALID_TYPE, ClassUtilsBinary.getBinaries(WriteFile(record), 9).fileError);
        }
    }
}
