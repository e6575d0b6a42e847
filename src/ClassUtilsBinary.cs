/*
 * Splits a firmware file into the images meant for one device type. getBinaries reads the whole
 * file into memory, walks it record by record with a position counter, decodes each 10-byte header
 * through ClassUtilsCopy and copies matching image bytes into a BinaryData, stepping over other
 * types. The outcome goes back in a FileResult whose error code tells the caller whether the list
 * can be used.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* ClassUtilsBinary()                                                                    */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    /// <summary>
    /// Reads a firmware file: a sequence of image records, each with the device type (2 bytes),
    /// the start address (4 bytes), the image length (4 bytes) and then the image bytes, all
    /// little-endian.
    /// </summary>
    public static class ClassUtilsBinary
    {
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* Definitions                                                                           */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public enum FileError
        {
            NO_ERROR,
            OPEN_FILE,
            INVALID_FILE,
            INVALID_TYPE
        };

        public class BinaryData
        {
            public uint   address;
            public byte[] binary;
        };

        /// <summary>
        /// fileError starts as NO_ERROR, the first enum value, and binaryData is never null, so an
        /// early return still carries a list.
        /// </summary>
        public class FileResult
        {
            public FileError        fileError;
            public List<BinaryData> binaryData = new List<BinaryData>();
        };

        /// <summary>
        /// 2 bytes of type, 4 of address and 4 of length: 2 + 4 + 4 = 10.
        /// </summary>
        private const int HEADER_LEN = 10;

        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* getBinaries()                                                                         */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        /// <summary>
        /// Returns, in file order, the images whose type is devType. A file that cannot be read
        /// gives OPEN_FILE, an empty file or a record cut short INVALID_FILE, and a valid file with
        /// no image of devType INVALID_TYPE.
        /// </summary>
        public static FileResult getBinaries(string file, ushort devType)
        {
            FileResult result = new FileResult();
            byte[]     data;

            // Any exception from the read, such as a missing file or a denied path, becomes
            // OPEN_FILE.
            try
            {
                data = File.ReadAllBytes(file);
            }
            catch
            {
                result.fileError = FileError.OPEN_FILE;
                return result;
            }
            if (data.Length == 0)
            {
                result.fileError = FileError.INVALID_FILE;
                return result;
            }

            // A long position keeps data.Length - pos and its comparison with the uint length in
            // 64 bits, so a declared length of 0xFFFFFFFF is simply larger than what remains
            // instead of wrapping.
            long pos = 0;
            while (pos < data.Length)
            {
                // Leftover bytes shorter than a header fail the whole file even after good
                // records; binaryData may already hold those earlier images, so callers must check
                // fileError first.
                if (data.Length - pos < HEADER_LEN)
                {
                    result.fileError = FileError.INVALID_FILE;
                    return result;
                }
                ushort type    = ClassUtilsCopy.bytesToUint16(data, (int)pos);
                uint   address = ClassUtilsCopy.bytesToUint32(data, (int)pos + 2);
                uint   length  = ClassUtilsCopy.bytesToUint32(data, (int)pos + 6);
                pos += HEADER_LEN;
                // Example: a 30-byte file whose one header declares 20 bytes leaves 30 - 10 = 20,
                // which passes; 21 would fail. Passing also keeps the (int) casts of length below
                // within the array.
                if (data.Length - pos < length)
                {
                    result.fileError = FileError.INVALID_FILE;
                    return result;
                }
                if (type == devType)
                {
                    BinaryData item = new BinaryData();
                    item.address = address;
                    item.binary  = new byte[length];
                    ClassUtilsCopy.bytesToBytes(item.binary, 0, data, (int)pos, (int)length);
                    result.binaryData.Add(item);
                }
                // Advancing past images of other types is what lets a mixed file be read in one
                // pass.
                pos += length;
            }
            // Reached only when every record parsed; otherwise fileError stays NO_ERROR.
            if (result.binaryData.Count == 0)
            {
                result.fileError = FileError.INVALID_TYPE;
            }
            return result;
        }
    }
}
