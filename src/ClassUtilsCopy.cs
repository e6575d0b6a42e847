/*
 * Converts between integers and little-endian byte runs and copies byte ranges, with the lowest
 * byte at the lowest index. ClassUtilsBinary decodes its file headers with the readers. None of
 * the methods checks bounds itself, so a position too close to the array end raises the runtime's
 * index or argument exception.
 */
using System;

namespace RS08Application
{
    /*---------------------------------------------------------------------------------------*/
    /*                                                                                       */
    /* ClassUtilsCopy()                                                                      */
    /*                                                                                       */
    /*---------------------------------------------------------------------------------------*/
    /// <summary>
    /// Byte copies for the bootloader frames. Multi-byte values are little-endian, the byte order
    /// of the device.
    /// </summary>
    public static class ClassUtilsCopy
    {
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* uint32ToBytes()                                                                       */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public static void uint32ToBytes(byte[] dst, int pos, uint value)
        {
            // Example: 0x12345678 gives 0x78, 0x56, 0x34, 0x12 at pos to pos + 3; each mask keeps
            // just one byte of the shifted value.
            dst[pos + 0] = (byte)((value >> 0)  & 0xFF);
            dst[pos + 1] = (byte)((value >> 8)  & 0xFF);
            dst[pos + 2] = (byte)((value >> 16) & 0xFF);
            dst[pos + 3] = (byte)((value >> 24) & 0xFF);
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* bytesToBytes()                                                                        */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public static void bytesToBytes(byte[] dst, int dstPos, byte[] src, int srcPos, int count)
        {
            // Array.Copy takes the source first, the reverse of this method's destination-first
            // order; swapping arguments at a call site copies the wrong way.
            Array.Copy(src, srcPos, dst, dstPos, count);
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* bytesToUint16()                                                                       */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public static ushort bytesToUint16(byte[] src, int pos)
        {
            // Example: bytes 0x34 then 0x12 give 0x1234.
            return (ushort)((src[pos + 0] << 0) | (src[pos + 1] << 8));
        }
        /*---------------------------------------------------------------------------------------*/
        /*                                                                                       */
        /* bytesToUint32()                                                                       */
        /*                                                                                       */
        /*---------------------------------------------------------------------------------------*/
        public static uint bytesToUint32(byte[] src, int pos)
        {
            // Each byte is promoted to int before shifting, so a top byte of 0x80 or more gives a
            // negative int; the cast to uint keeps the same bits, for example 0x00, 0x00, 0x00,
            // 0xFF giving 0xFF000000.
            return (uint)((src[pos + 0] << 0) | (src[pos + 1] << 8) | (src[pos + 2] << 16) | (src[pos + 3] << 24));
        }
    }
}
