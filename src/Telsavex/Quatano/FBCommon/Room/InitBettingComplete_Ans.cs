/*
 * Carries a result code, a player id and a ready flag as an IDarMsg with binary and JSON forms.
 * Save writes the three fields and then a zero optional count. Load reads them back in the same
 * order and skips any optional entries the stream holds, using the size type in each key. The
 * WithoutOptional pair omits the count byte, so a stream written by one pair must be read by the
 * same pair. GetLength sizes only the Save form.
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
    public class InitBettingComplete_Ans : IDarMsg
    {
        public static uint msgid_ = 3640814244;
        public static string msgname_ = "FBCommon::Room::InitBettingComplete_Ans";

        /// <summary>
        /// Held as a plain int, so Load accepts any value and applies no range check.
        /// </summary>
        public int eResult;
        public string strPlayerId;
        public bool bReadyState;
        

        public InitBettingComplete_Ans()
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

        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            bReadyState = false;
        }

        /// <summary>
        /// Sets the same defaults as Init. Load does not call it.
        /// </summary>
        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            bReadyState = false;
        }

        public IDarMsg NewInstance()
        {
            InitBettingComplete_Ans inst = new InitBettingComplete_Ans();
            return inst;
        }

        /// <summary>
        /// Counts 4 bytes for eResult, a 4-byte prefix plus the encoded bytes for strPlayerId,
        /// sizeof(Boolean) (which is 1 in C#), and then the count byte. An empty player id gives 4
        /// + 4 + 0 + 1 + 1 = 10.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += sizeof(int);
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            ret += sizeof(Boolean);

            ret += sizeof(byte); // Byte of optionals

            return ret;
        }

        /// <summary>
        /// The field order here must match Load. The trailing zero count tells Load that no keyed
        /// entries follow.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult );
			
            StreamHelper.Save(stream, strPlayerId );
			
            StreamHelper.Save(stream, bReadyState );
			
            // Save count of optional parameteres.
            // Currently optional parameters isn't supported, so the count is zero.
            byte optionals = 0;
            StreamHelper.Save(stream, optionals);

            return true;
        }

        /// <summary>
        /// Omits the count byte, so the output is one byte shorter than GetLength and can only be
        /// read by LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult );
			
            StreamHelper.Save(stream, strPlayerId );
			
            StreamHelper.Save(stream, bReadyState );
			
            return true;
        }

        /// <summary>
        /// Returns false at the first failed read, leaving earlier fields already overwritten.
        /// Optional entries are stepped over rather than stored, so a stream that carries some
        /// still loads.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out bReadyState , bRequareByteOrder))
                return false;
			
            // Optional parameters
            byte optionals;
            if (!StreamHelper.Load(stream, out optionals, bRequareByteOrder))
                return false;

            for (uint i = 0; i < optionals; ++i)
            {
                ushort key;
                if (!StreamHelper.Load(stream, out key, bRequareByteOrder))
                    return false;

                ushort type = (ushort)(key & 7);

                // Size types 0 to 3 skip 1, 2, 4 or 8 bytes. Type 4 first reads a 4-byte length,
                // for example 5, and then skips 5 more bytes.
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
        /// Reads the three fields only and expects no count byte after them.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder))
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
        /// eResult is written as a number and bReadyState as a JSON boolean. Always returns true.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult ));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId ));
            Json_root.Add(new JsonBooleanValue("bReadyState", bReadyState ));

            return true;
        }

        
    }
    #endregion
}
