/*
 * Carries a player id, a game id and a ready flag as an IDarMsg with binary and JSON forms. Save
 * writes the two strings and the flag in declaration order, followed by a zero optional count.
 * Load reads them in the same order, then skips any keyed optional entries by the size type in
 * each key's low three bits. SaveWithoutOptional and LoadWithoutOptional leave out the count byte
 * and must be used together. GetLength sizes the Save form.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex;

namespace Telsavex.Quatano.FBCommon.Room
{
    #region Enums
    #endregion

    #region Structs
    #endregion

    #region Messages
    /// <summary>
    /// Shares strPlayerId and bReadyState with InitBettingComplete_Ans but carries a game id in
    /// place of a result code.
    /// </summary>
    public class InitBettingComplete_Req : IDarMsg
    {
        public static uint msgid_ = 3408161549;
        public static string msgname_ = "FBCommon::Room::InitBettingComplete_Req";

        public string strPlayerId;
        public string strGameId;
        public bool bReadyState;
        

        public InitBettingComplete_Req()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Strings start empty and the flag starts false. Clear sets the same values.
        /// </summary>
        public void Init()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
            bReadyState = false;
        }

        public void Clear()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
            bReadyState = false;
        }

        public IDarMsg NewInstance()
        {
            InitBettingComplete_Req inst = new InitBettingComplete_Req();
            return inst;
        }

        /// <summary>
        /// Each string counts as a 4-byte prefix plus its encoded bytes. With ids of 3 and 5
        /// encoded bytes, the total is 4 + 3 + 4 + 5 + 1 + 1 = 18.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
            ret += sizeof(Boolean);

            ret += sizeof(byte); // Byte of optionals

            return ret;
        }

        /// <summary>
        /// Load expects the fixed order strPlayerId, strGameId, bReadyState; changing it breaks
        /// decoding.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId );
			
            StreamHelper.Save(stream, strGameId );
			
            StreamHelper.Save(stream, bReadyState );
			
            // Save count of optional parameteres.
            // Currently optional parameters isn't supported, so the count is zero.
            byte optionals = 0;
            StreamHelper.Save(stream, optionals);

            return true;
        }

        /// <summary>
        /// No count byte is written, so the result is one byte shorter than GetLength.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId );
			
            StreamHelper.Save(stream, strGameId );
			
            StreamHelper.Save(stream, bReadyState );
			
            return true;
        }

        /// <summary>
        /// Stops at the first failed read and returns false. strPlayerId may already hold its new
        /// value when the read of strGameId fails.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strGameId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out bReadyState , bRequareByteOrder))
                return false;
			
            // Optional parameters
            byte optionals;
            if (!StreamHelper.Load(stream, out optionals, bRequareByteOrder))
                return false;

            // The byte count allows up to 255 entries. None are kept; each one is stepped over.
            for (uint i = 0; i < optionals; ++i)
            {
                ushort key;
                if (!StreamHelper.Load(stream, out key, bRequareByteOrder))
                    return false;

                ushort type = (ushort)(key & 7);

                // Only the key's low three bits matter here. Type 2, for example, skips 4 bytes
                // whatever the id.
                switch (type)
                {
                    case 0:  // 1 byte
                        StreamHelper.Skip(stream, 1);
                        break;

                    case 1:  // 2 byte
                        StreamHelper.Skip(stream, 2);
                        break;

                    case 2:  // 4 byte
                        StreamHelper.Skip(stream, 4);
                        break;

                    case 3:  // 8 byte
                        StreamHelper.Skip(stream, 8);
                        break;

                    case 4: // length of byte field ( 4 byte + length)
                        int length;
                        if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                            return false;

                        StreamHelper.Skip(stream, length);
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed fields only. Given a stream written by Save, it would leave the count
        /// byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strGameId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out bReadyState , bRequareByteOrder))
                return false;
			
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection jsonRoot = new JsonObjectCollection();
            if (!SaveJSON(jsonRoot))
                return "{}";

            return jsonRoot.ToString();
        }
        /// <summary>
        /// Both ids go in as JSON strings and the flag as a boolean. Always returns true.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId ));
            Json_root.Add(new JsonStringValue("strGameId", strGameId ));
            Json_root.Add(new JsonBooleanValue("bReadyState", bReadyState ));

            return true;
        }

        
    }
    #endregion
}
