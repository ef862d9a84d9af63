using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    using fattr = System.AttributeTargets;

    /// <summary>
    /// Message carrying type, addCnt and currentCnt as three 4-byte ints. Save then appends one
    /// optional-field count byte.
    /// </summary>
    public class AddSBSafeStoneResult : IDarMsg
    {
        public static uint msgid_ = 296988426U;
        public static string msgname_ = "Odin::UserManager::AddSBSafeStoneResult";

        // {Start Of Members}
        public int type;
        public int addCnt;
        public int currentCnt;

        // {End Of Members}

        // {Start Of Constructor}
        public AddSBSafeStoneResult() { Init(); }
        // {End Of Constructor}

        public uint GetMessageId() { return msgid_; }
        public String GetMessageName() { return msgname_; }

        public void Init()
        {
            // {Start Of Init}
            type = 0;
            addCnt = 0;
            currentCnt = 0;
            // {End Of Init}
        }

        /// <summary>
        /// Resets the same three fields to the same values as Init, so an instance can be reused.
        /// </summary>
        public void Clear()
        {
            // {Start Of Clear}
            type = 0;
            addCnt = 0;
            currentCnt = 0;
            // {End Of Clear}
        }

        /// <summary>
        /// Returns a fresh instance with all three fields zeroed by Init.
        /// </summary>
        public IDarMsg NewInstance() { return new AddSBSafeStoneResult(); }

        public int GetLength()
        {
            int size = 0;

            // {Start Of GetLength}
            size += 4; // int
            size += 4; // int
            size += 4; // int
            // 4 + 4 + 4 + 1 = 13 bytes, matching Save. SaveWithoutOptional writes 12 because it
            // omits the count byte.
            size += 1; // Field Count
            // {End Of GetLength}

            return size;
        }

        /// <summary>
        /// No optional fields are defined, so the count written is always zero.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            // {Start Of Save}
            StreamHelper.Save((BinaryWriter)stream, type);
            StreamHelper.Save((BinaryWriter)stream, addCnt);
            // type comes first. Writers and both Load methods must keep type, addCnt, currentCnt
            // in this order.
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
            StreamHelper.Save((BinaryWriter)stream, type);
            StreamHelper.Save((BinaryWriter)stream, addCnt);
            StreamHelper.Save((BinaryWriter)stream, currentCnt);
            // {End Of Save}

            // Optional Field Save

            return true;
        }

        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            // {Start Of Load}
            if ( !StreamHelper.Load( (BinaryReader)stream, out type, bRequareByteOrder ) )
                return false;
            if ( !StreamHelper.Load( (BinaryReader)stream, out addCnt, bRequareByteOrder ) )
                return false;
            if ( !StreamHelper.Load( (BinaryReader)stream, out currentCnt, bRequareByteOrder ) )
                return false;
            // {End Of Load}

            // {Start Of Optional Field Load}
            Byte optvalCnt = 0; // Get Optional Field Count

            // Any optional fields are read past and discarded. On a failed read, false is returned
            // with the fields read so far already changed.
            if ( !StreamHelper.Load( stream, out optvalCnt, bRequareByteOrder ) )
                return false;

            for ( UInt32 i = 0 ; i < optvalCnt ; i++ )
            {
                UInt16 wOptValField = 0;
                if ( !StreamHelper.Load( stream, out wOptValField, bRequareByteOrder ) )
                    return false;

                // Each entry is a 2-byte header whose low three bits select the payload size.
                // Example: header 0x000C has low bits 4, so a 4-byte length is read. If it is 6,
                // six more bytes are skipped, 12 bytes in all for the entry.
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
        /// Expects data without the trailing count byte, as written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            // {Start Of Load}
            if ( !StreamHelper.Load( (BinaryReader)stream, out type, bRequareByteOrder ) )
                return false;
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

        /// <summary>
        /// JSON keys match the member names and keep the wire order.
        /// </summary>
        public bool SaveJSON( JsonObjectCollection Json_root )
        {
            // {Start Of Save}
            Json_root.Add( new JsonNumericValue( "type", ( int )type ) );
            Json_root.Add( new JsonNumericValue( "addCnt", ( int )addCnt ) );
            Json_root.Add( new JsonNumericValue( "currentCnt", ( int )currentCnt ) );
            // {End Of Save}

            // Optional Field Save

            return true;
        }
    }// [end] class AddSBSafeStoneResult

} // namespace Telsavex.Quatano.Odin.UserManager
