/*
 * Reads and writes primitive values and length-prefixed strings through BinaryWriter and
 * BinaryReader, and holds constants for optional fields on the wire. Save always writes in
 * BinaryWriter's little-endian layout. Each Load first checks that the stream holds enough bytes,
 * then reads either directly or, when the caller asks, reverses the bytes before converting them.
 * defaultEncoder_ is shared static state used by both the string Save and the string Load, so
 * writer and reader must agree on it.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.IO;

namespace Telsavex.Quatano
{
    public class StreamHelper
    {
        /// <summary>
        /// Shared mutable static; no method in this class reads it.
        /// </summary>
        public static int euckrCodepage_ = 51949;
        /// <summary>
        /// UTF-8 by default; replaced only through SetDefaultEncoder, and the change affects every
        /// later string Save and Load in the process.
        /// </summary>
        public static Encoding defaultEncoder_ = new UTF8Encoding();

        public StreamHelper() { }

        /// <summary>
        /// Swaps the value's byte order in place, e.g. 0x01020304 becomes 0x04030201, by reversing
        /// the BitConverter bytes and converting them back.
        /// </summary>
        public static void ChangeByteOrder(ref int value)
        {
            byte[] byte_buffer = System.BitConverter.GetBytes(value);
            ReverseBytes(byte_buffer);
            value = System.BitConverter.ToInt32(byte_buffer, 0);
        }

        public static void ChangeByteOrder(ref uint value)
        {
            byte[] byte_buffer = System.BitConverter.GetBytes(value);
            ReverseBytes(byte_buffer);
            value = System.BitConverter.ToUInt32(byte_buffer, 0);
        }

        /// <summary>
        /// Returns false without moving when fewer than nSkipSize bytes remain. Otherwise it
        /// consumes them by reading. The check uses Length and Position, so the stream must support
        /// both. A negative size passes the check and reaches ReadBytes, which throws.
        /// </summary>
        public static bool Skip(BinaryReader stream, int nSkipSize)
        {
            if (stream.BaseStream.Length < nSkipSize + stream.BaseStream.Position)
            {
                return false;
            }

            stream.ReadBytes(nSkipSize);
            return true;
        }

        #region 기록하기
        public static void Save(BinaryWriter stream, bool value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, byte value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, ushort value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, short value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, uint value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, int value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, ulong value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, long value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, float value)
        {
            stream.Write(value);
        }

        public static void Save(BinaryWriter stream, double value)
        {
            stream.Write(value);
        }

        /// <summary>
        /// Writes a 4-byte little-endian byte count, then the encoded bytes. For example, "hi" in
        /// UTF-8 becomes 02 00 00 00 68 69, and an empty string is just four zero bytes. The count
        /// is in encoded bytes, not characters.
        /// </summary>
        public static void Save(BinaryWriter stream, string value)
        {
            byte[] bytes = defaultEncoder_.GetBytes(value);

            stream.Write(bytes.Length);

            // With zero bytes only the count is written, which Load reads back as an empty string.
            if (bytes.Length > 0)
            {
                stream.Write(bytes);
            }
        }
        #endregion

        #region 읽어들이기
        /// <summary>
        /// Every Load overload first sets the out value to its default, so callers see 0, false or
        /// empty on a false return. A false return leaves the stream position unchanged, except in
        /// the string Load. The byte-order flag has no effect for one-byte values such as this one.
        /// </summary>
        public static bool Load(BinaryReader stream, out bool value, bool bRequireChangeByteOrder)
        {
            value = false;

            if (stream.BaseStream.Length < 1 + stream.BaseStream.Position)
            {
                return false;
            }

            value = stream.ReadBoolean();
            return true;
        }

        public static bool Load(BinaryReader stream, out byte value, bool bRequireChangeByteOrder)
        {
            value = 0;

            if (stream.BaseStream.Length < 1 + stream.BaseStream.Position)
            {
                return false;
            }

            value = stream.ReadByte();
            return true;
        }

        /// <summary>
        /// Each multi-byte Load follows the same steps. nLength is the value's size on the wire.
        /// The check compares with long arithmetic, because Position is a long, so the sum cannot
        /// overflow.
        /// </summary>
        public static bool Load(BinaryReader stream, out ushort value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 2;

            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            // BinaryReader reads little-endian. When the flag is set, the raw bytes are reversed
            // instead and then decoded by BitConverter, which uses the machine's own order. On a
            // little-endian machine this reads big-endian input: 00 01 reversed to 01 00 gives 1.
            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToUInt16(bytes, 0);
            }
            else
            {
                value = stream.ReadUInt16();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out short value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 2;

            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToInt16(bytes, 0);
            }
            else
            {
                value = stream.ReadInt16();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out uint value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 4;


            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToUInt32(bytes, 0);
            }
            else
            {
                value = stream.ReadUInt32();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out int value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 4;


            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToInt32(bytes, 0);
            }
            else
            {
                value = stream.ReadInt32();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out ulong value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 8;

            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToUInt64(bytes, 0);
            }
            else
            {
                value = stream.ReadUInt64();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out long value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 8;

            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToInt64(bytes, 0);
            }
            else
            {
                value = stream.ReadInt64();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out float value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 4;

            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToSingle(bytes, 0);
            }
            else
            {
                value = stream.ReadSingle();
            }

            return true;
        }

        public static bool Load(BinaryReader stream, out double value, bool bRequireChangeByteOrder)
        {
            value = 0;
            int nLength = 8;

            if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
            {
                return false;
            }

            if (bRequireChangeByteOrder)
            {
                byte[] bytes = stream.ReadBytes(nLength);
                ReverseBytes(bytes);
                value = System.BitConverter.ToDouble(bytes, 0);
            }
            else
            {
                value = stream.ReadDouble();
            }

            return true;
        }

        /// <summary>
        /// Reads an int32 byte count with the same byte-order flag as the other values, then
        /// decodes that many bytes with defaultEncoder_. This mirrors the string Save when the flag
        /// is false.
        /// </summary>
        public static bool Load(BinaryReader stream, out string value, bool bRequireChangeByteOrder)
        {
            value = string.Empty;

            int nLength = 0;

            // If fewer than 4 bytes remain, nothing is consumed and false is returned.
            if (!Load(stream, out nLength, bRequireChangeByteOrder))
            {
                return false;
            }

            // A zero or negative count yields an empty string and returns true, consuming only the
            // 4 count bytes.
            if (nLength > 0)
            {
                // A short body returns false after the 4 count bytes have already been read, so
                // the position has moved. Callers that retry must restore it themselves.
                if (stream.BaseStream.Length < nLength + stream.BaseStream.Position)
                {
                    return false;
                }

                byte[] bytes = stream.ReadBytes(nLength);
                value = defaultEncoder_.GetString(bytes);
            }
            else
            {
                value = string.Empty;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Reverses the array in place by swapping from both ends toward the middle, and returns
        /// the same array. For an odd length the middle byte stays put. Callers ignore the return
        /// value and use their own array.
        /// </summary>
        private static byte[] ReverseBytes(byte[] inArray)
        {
            byte temp;

            int highCtr = inArray.Length - 1;

            for (int ctr = 0; ctr < inArray.Length / 2; ctr++)
            {
                temp = inArray[ctr];
                inArray[ctr] = inArray[highCtr];
                inArray[highCtr] = temp;
                highCtr -= 1;
            }

            return inArray;
        }

        /// <summary>
        /// Private, so only code inside this class can replace the shared encoder.
        /// </summary>
        private static void SetDefaultEncoder(Encoding encoder)
        {
            defaultEncoder_ = encoder;
        }

        #region Optional-field wire kinds
        // The low 3 bits of an optional field's ushort tag give how its value is stored:
        // 0..3 = 1, 2, 4 or 8 bytes, 4 = an int32 length followed by that many bytes.
        public const ushort safeuint8 = 0;
        /// <summary>
        /// With the region's other ushort constants, gives the kind numbers the region comment
        /// describes.
        /// </summary>
        public const ushort safeuint16 = 1;
        public const ushort safeuint32 = 2;
        public const ushort safeuint64 = 3;
        public const ushort safebinary = 4;
        /// <summary>
        /// Mask for the 3 kind bits. For example, tag 0x0012 &amp; 0x07 = 2, which is safeuint32, a
        /// 4-byte value.
        /// </summary>
        public const int s_MaxRangeUnsignedInt3 = 0x07;

        /// <summary>
        /// Each of these enums declares its five members in the same order as the kinds 0 to 4.
        /// Casting a masked tag selects the matching member in any of them, e.g. 4 gives VarInt,
        /// Custom, STR or DYN_LEN.
        /// </summary>
        public enum WireFormat { Int8, Int16, Int32, Int64, VarInt }
        public enum OptionalType { Int8, Int16, Int32, Int64, Custom }
        public enum Store { S_1, S_2, S_4, S_8, STR }
        /// <summary>
        /// LENGTH_FIELD_MASK repeats s_MaxRangeUnsignedInt3 as an enum member. It sits alongside
        /// the five kinds rather than being one of them.
        /// </summary>
        public enum Optional_Header_Field { LENGTH_FIELD_UINT8, LENGTH_FIELD_UINT16, LENGTH_FIELD_UINT32, LENGTH_FIELD_UINT64, LENGTH_FIELD_BIN, LENGTH_FIELD_MASK = 0x07 }
        public enum DarType { EDT_INT8, EDT_INT16, EDT_INT32, EDT_INT64, EDT_STRING }
        public enum SaveType { BYTE1, BYTE2, BYTE4, BYTE8, BYTES }
        public enum Types { INT8, INT16, INT32, INT64, LENGTH_INT32 }
        public enum OptionalDataType { LEN_8, LEN_16, LEN_32, LEN_64, DYN_LEN }
        #endregion

        #region Sizes on the wire
        /// <summary>
        /// Byte widths that match the nLength values the Load overloads check: 1, 2, 4 and 8. The
        /// s_sizeof_ constants below repeat the same four numbers.
        /// </summary>
        public const int BYTE_SIZE_ = 1;
        public const int USHORT_SIZE_ = 2;
        public const int UINT_SIZE_ = 4;
        public const int ULONG_SIZE_ = 8;
        public const int s_sizeof_INT8 = 1;
        public const int s_sizeof_INT16 = 2;
        public const int s_sizeof_INT32 = 4;
        public const int s_sizeof_INT64 = 8;
        // The one count byte ahead of a message's optional fields.
        public const int optional_count = 1;
        #endregion
    }

}
