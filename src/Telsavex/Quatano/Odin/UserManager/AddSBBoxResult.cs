using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    using fattr = System.AttributeTargets;

    /// <summary>
    /// Message carrying addCnt and currentCnt as two 4-byte ints. Save then appends one byte
    /// holding the number of optional fields.
    /// </summary>
    public class AddSBBoxResult : IDarMsg
    {
        public static uint msgid_ = 614537501U;
        public static string msgname_ = "Odin::UserManager::AddSBBoxResult";

        // {Start Of Members}
        public int addCnt;
        public int currentCnt;

        // {End Of Members}

        // {Start Of Constructor}
        public AddSBBoxResult() { Init(); }
        // {End Of Constructor}

        public uint GetMessageId() { return msgid_; }
        public String GetMessageName() { return msgname_; }

        public void Init()
        {
            // {Start Of Init}
            addCnt = 0;
            currentCnt = 0;
            // {End Of Init}
        }

        /// <summary>
        /// Resets the same fields to the same values as Init, so an instance can be reused.
        /// </summary>
        public void Clear()
        {
            // {Start Of Clear}
            addCnt = 0;
            currentCnt = 0;
            // {End Of Clear}
        }

        /// <summary>
        /// Returns a fresh instance zeroed by Init, so a caller holding any IDarMsg can create
        /// another of the same concrete type.
        /// </summary>
        public IDarMsg NewInstance() { return new AddSBBoxResult(); }

        public int GetLength()
        {
            int size = 0;

            // {Start Of GetLength}
            size += 4; // int
            size += 4; // int
            // Counts the optional-field count byte that Save writes, so 4 + 4 + 1 = 9 matches
            // Save. SaveWithoutOptional writes only the first 8.
            size += 1; // Field Count
            // {End Of GetLength}

            return size;
        }

        /// <summary>
        /// This type has no optional fields, so the count byte written is always zero.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            // {Start Of Save}
            StreamHelper.Save((BinaryWriter)stream, addCnt);
            // Writes must stay in the order both Load methods read.
            StreamHelper.Save((BinaryWriter)stream, currentCnt);
            // {End Of Save}

            // {Start Of Optional Field Save}
            Byte optvalCnt = 0; // optvalCnt counter here
            // Optional Field Count
            StreamHelper.Save((BinaryWriter)stream, (Byte)optvalCnt);
            // {End Of Optional Field Save}

            return true;
        }

        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            // {Start Of Save}
            StreamHelper.Save((BinaryWriter)stream, addCnt);
            StreamHelper.Save((BinaryWriter)stream, currentCnt);
            // {End Of Save}

            // Optional Field Save

            return true;
        }

        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            // {Start Of Load}
            if ( !StreamHelper.Load( (BinaryReader)stream, out addCnt, bRequareByteOrder ) )
                return false;
            if ( !StreamHelper.Load( (BinaryReader)stream, out currentCnt, bRequareByteOrder ) )
                return false;
            // {End Of Load}

            // {Start Of Optional Field Load}
            Byte optvalCnt = 0; // Get Optional Field Count

            // Optional fields from the sender are skipped, not stored. A failed read here returns
            // false with both ints already overwritten.
            if ( !StreamHelper.Load( stream, out optvalCnt, bRequareByteOrder ) )
                return false;

            for ( UInt32 i = 0 ; i < optvalCnt ; i++ )
            {
                UInt16 wOptValField = 0;
                if ( !StreamHelper.Load( stream, out wOptValField, bRequareByteOrder ) )
                    return false;

                // The low three bits give the payload size. 0, 1, 2 and 3 mean 1, 2, 4 and 8
                // bytes. 4 means a 4-byte int length, then that many bytes. Example: header 0x0012
                // has low bits 2, so 4 bytes are skipped.
                UInt16 wOptValInfo = (UInt16) ( wOptValField & 0x7 );

                if ( wOptValInfo == 0 ) { StreamHelper.Skip( stream, 1 ); }
                else if ( wOptValInfo == 1 ) { StreamHelper.Skip( stream, 2 ); }
                else if ( wOptValInfo == 2 ) { StreamHelper.Skip( stream, 4 ); }
                else if ( wOptValInfo == 3 ) { StreamHelper.Skip( stream, 8 ); }
                else if ( wOptValInfo == 4 )
                {
                    int wOptValLength = 0;
                    if ( !StreamHelper.Load( stream, out wOptValLength, bRequareByteOrder ) )
                        return false;

                    StreamHelper.Skip( stream, wOptValLength );
                }
            }

            // {End Of Optional Field Load}

            return true;
        }

        /// <summary>
        /// Reads only the two ints. Pair it with SaveWithoutOptional, since data from Save would
        /// leave its count byte unread.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            // {Start Of Load}
            if ( !StreamHelper.Load( (BinaryReader)stream, out addCnt, bRequareByteOrder ) )
                return false;
            if ( !StreamHelper.Load( (BinaryReader)stream, out currentCnt, bRequareByteOrder ) )
                return false;
            // {End Of Load}

            // Optional Field Load

            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if ( !SaveJSON( Json_root ) ) return "{}";

            return Json_root.ToString();
        }

        public bool SaveJSON( JsonObjectCollection Json_root )
        {
            // {Start Of Save}
            Json_root.Add( new JsonNumericValue( "addCnt", ( int )addCnt ) );
            Json_root.Add( new JsonNumericValue( "currentCnt", ( int )currentCnt ) );
            // {End Of Save}

            // Optional Field Save

            return true;
        }
    }// [end] class AddSBBoxResult

} // namespace Telsavex.Quatano.Odin.UserManager
