/*
 * Holds one message with a result code, a player id string and a drop card id, and turns it into
 * binary through StreamHelper or into a JSON text. Save and Load keep the same field order, and
 * after the three fields they use a one-byte count of optional members. Load reads and throws away
 * any optional members a sender adds. The WithoutOptional pair reads and writes only the three
 * fields. The static msgid_ and msgname_ name the message for IDarMsg callers.
 */
using System.IO;
using System.Net.Sockets;
using System.Net.Json;

namespace Telsavex.Quatano.Holdem.Room
{
    public class SelectDropCard_Ans : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        public uint nDropCardId;


        public SelectDropCard_Ans()
        {
            // Init sets strPlayerId to an empty string rather than null, because GetByteCount in
            // GetLength throws on a null string.
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nDropCardId = 0;
        }

        /// <summary>
        /// Sets the same values as Init, so a reused instance matches a fresh one.
        /// </summary>
        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nDropCardId = 0;
        }

        public IDarMsg NewInstance() { return new SelectDropCard_Ans(); }


        public int GetLength()
        {
            int nBufferSize = 0;
            

            // Sizes follow Save's order: for a player id of 3 encoded bytes the total is 4 + 4 + 3
            // + 4 + 1 = 16.
            nBufferSize += 4;
            nBufferSize += 4;
            nBufferSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
            nBufferSize += 4;
            

            nBufferSize += 1; // member count
            return nBufferSize;
        }

        public bool Save(BinaryWriter stream)
        {
            
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, nDropCardId );
            
            // Save always writes a zero count, so this message never sends optional members of its
            // own.
            byte nMemberCount = 0;
            StreamHelper.Save( stream, nMemberCount );
            
            return true;
        }

        /// <summary>
        /// Without the count byte this output is one byte shorter than GetLength says, so only
        /// LoadWithoutOptional can read it back.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, nDropCardId );
            
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            
            // Each read returns false on its first failure, and fields read before that failure
            // keep their new values.
            if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
                return false;

            if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
                return false;

            if ( !StreamHelper.Load( stream, out nDropCardId, bRequareByteOrder ) )
                return false;
            
            
            byte nMemberCount = 0;
            if ( !StreamHelper.Load( stream, out nMemberCount, bRequareByteOrder ) )
                return false;

            // Each optional member starts with a ushort header whose low three bits give the size
            // of the value that follows, and the value is skipped rather than kept.
            for ( uint i = 0; i < nMemberCount; ++i )
            {
                ushort header = 0;
                if ( !StreamHelper.Load( stream, out header, bRequareByteOrder ) )
                    return false;

                // For example a header of 0x0012 gives info 2, so 4 bytes are skipped, and info 5
                // to 7 skips nothing.
                ushort info = ( ushort )( header & 0x07 );
                if ( info == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if ( info == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if ( info == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if ( info == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if ( info == 4 )
                {
                    int data_size = 0;
                    // Info 4 means a variable-length value, where an int read first gives the
                    // number of bytes to skip.
                    if ( !StreamHelper.Load( stream, out data_size, bRequareByteOrder ) )
                        return false;
                        
                    StreamHelper.Skip( stream, data_size );
                }
            }
            
            return true;
        }

        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            
            if ( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
                return false;
            if ( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
                return false;
            if ( !StreamHelper.Load( stream, out nDropCardId, bRequareByteOrder ) )
                return false;
            

            return true;
        }

        public override string ToString()
        {
            string strRetJSON = null;
            JsonObjectCollection Json_root = new JsonObjectCollection();

            // SaveJSON as shown always returns true, so the "{}" result is never reached.
            if ( !this.SaveJSON( Json_root ) )
                return "{}";

            strRetJSON = Json_root.ToString();

            return strRetJSON;
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            
            Json_root.Add( new JsonNumericValue( "eResult", 
                (int)eResult ) );
            Json_root.Add( new JsonStringValue( "strPlayerId", 
                (string)strPlayerId ) );
            // The cast to long lets every uint drop card id fit without turning negative.
            Json_root.Add( new JsonNumericValue( "nDropCardId", 
                (long)nDropCardId ) );
            
            return true;
        }


        public static uint msgid_ = 4185917964;
        public static string msgname_ = "Holdem::Room::SelectDropCard_Ans";
    }
} //namespace Telsavex.Quatano.Holdem.Room
