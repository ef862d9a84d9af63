/*
 * Defines two notification messages that implement IDarMsg. Each message has a binary wire form
 * and a JSON text form. Save writes the fixed fields in declaration order, then a one-byte count
 * of optional entries, each a 16-bit key followed by its value. Load reads the same order back and
 * uses each key either to fill a field or to skip an entry it does not know. The WithoutOptional
 * pair handles only the fixed fields and writes or reads no count byte, so a stream written by one
 * pair must be read by the same pair. GetLength adds up the size of the Save form, and ToString
 * renders what SaveJSON builds.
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
    /// Carries eight fixed fields and two optional ones, nUserTableCount and nStarLevel. Save
    /// always writes the optional ones as keyed entries after the count byte.
    /// </summary>
    public class JoinedPlayerInfo_Noti : IDarMsg
    {
        /// <summary>
        /// Static and shared by every instance. GetMessageId returns it, and msgname_ below is
        /// returned by GetMessageName in the same way.
        /// </summary>
        public static uint msgid_ = 2004148558;
        public static string msgname_ = "FBCommon::Room::JoinedPlayerInfo_Noti";

        public string strPlayerId;
        public string strNickname;
        public long llTotalMoney;
        public long llPlayingMoney;
        public string strName;
        public string strFBId;
        public uint nLevelId;
        public int nAccountSite;
        /// <summary>
        /// This field and nStarLevel travel only in the optional section. When a stream lacks their
        /// keys, Load leaves them holding whatever value they had before.
        /// </summary>
        public uint nUserTableCount;
        public int nStarLevel;
        

        public JoinedPlayerInfo_Noti()
        {
            // Every field starts at its default: strings empty, numbers zero.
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
            strPlayerId = string.Empty;
            strNickname = string.Empty;
            llTotalMoney = 0;
            llPlayingMoney = 0;
            strName = string.Empty;
            strFBId = string.Empty;
            nLevelId = 0;
            nAccountSite = 0;
            nUserTableCount = 0;
            nStarLevel = 0;
        }

        /// <summary>
        /// Sets the same values as Init. Load never calls it, so on a reused instance an optional
        /// field absent from the stream keeps its earlier value unless Clear runs first.
        /// </summary>
        public void Clear()
        {
            strPlayerId = string.Empty;
            strNickname = string.Empty;
            llTotalMoney = 0;
            llPlayingMoney = 0;
            strName = string.Empty;
            strFBId = string.Empty;
            nLevelId = 0;
            nAccountSite = 0;
            nUserTableCount = 0;
            nStarLevel = 0;
        }

        /// <summary>
        /// Returns a new instance with default values. Nothing is copied from this one.
        /// </summary>
        public IDarMsg NewInstance()
        {
            JoinedPlayerInfo_Noti inst = new JoinedPlayerInfo_Noti();
            return inst;
        }

        /// <summary>
        /// Each string counts as a 4-byte length plus its encoded byte count, longs as 8 bytes, and
        /// ints and uints as 4. The tail covers the optional section: one count byte, then a 2-byte
        /// key and a 4-byte value for each of the two entries, 13 bytes in all. With all strings
        /// empty the total is 16 + 16 + 4 + 4 + 13 = 53.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strNickname);
            ret += sizeof(long);
            ret += sizeof(long);
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strName);
            ret += sizeof(int);
            ret += StreamHelper.defaultEncoder_.GetByteCount(strFBId);
            ret += sizeof(uint);
            ret += sizeof(int);

            ret += sizeof(byte); // Byte of optionals
            ret += sizeof(ushort);
            ret += sizeof(uint);
            ret += sizeof(ushort);
            ret += sizeof(int);

            return ret;
        }

        /// <summary>
        /// Writes the fixed fields in exactly the order Load reads them, then the optional section;
        /// reordering any call breaks decoding on the reading side. Always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId );
			
            StreamHelper.Save(stream, strNickname );
			
            StreamHelper.Save(stream, llTotalMoney );
			
            StreamHelper.Save(stream, llPlayingMoney );
			
            StreamHelper.Save(stream, strName );
			
            StreamHelper.Save(stream, strFBId );
			
            StreamHelper.Save(stream, nLevelId );
			
            StreamHelper.Save(stream, nAccountSite );
			
            // Save count of optional parameteres.
            byte optionals = 2;
            // This count must equal the number of keyed entries that follow, because Load loops
            // exactly this many times.
            StreamHelper.Save(stream, optionals);


            // Optional nUserTableCount (id 7656, 4 byte)
            ushort bor0 = 61250;
            // The key packs the field id above the low three bits and the size type in them. Here
            // 61250 >> 3 = 7656 and 61250 & 7 = 2, the 4-byte type; likewise 15274 gives id 1909
            // and type 2.
            StreamHelper.Save(stream, bor0);
            
            StreamHelper.Save(stream, nUserTableCount );
			
            // Optional nStarLevel (id 1909, 4 byte)
            ushort bor1 = 15274;
            StreamHelper.Save(stream, bor1);
            
            StreamHelper.Save(stream, nStarLevel );
			

            return true;
        }

        /// <summary>
        /// Writes only the eight fixed fields and no count byte. Its output is 13 bytes shorter
        /// than GetLength and can only be read with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strPlayerId );
			
            StreamHelper.Save(stream, strNickname );
			
            StreamHelper.Save(stream, llTotalMoney );
			
            StreamHelper.Save(stream, llPlayingMoney );
			
            StreamHelper.Save(stream, strName );
			
            StreamHelper.Save(stream, strFBId );
			
            StreamHelper.Save(stream, nLevelId );
			
            StreamHelper.Save(stream, nAccountSite );
			
            return true;
        }

        /// <summary>
        /// Reads the fixed fields in Save's order and returns false on the first failed read.
        /// Fields read before that failure keep their new values. bRequareByteOrder is passed
        /// unchanged to every StreamHelper.Load call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strNickname , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out llTotalMoney , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out llPlayingMoney , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strName , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strFBId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out nLevelId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out nAccountSite , bRequareByteOrder))
                return false;
			
            // Optional parameters
            byte optionals;
            if (!StreamHelper.Load(stream, out optionals, bRequareByteOrder))
                return false;

            // A count of zero skips the loop, so both optional fields stay untouched.
            for (uint i = 0; i < optionals; ++i)
            {
                ushort key;
                if (!StreamHelper.Load(stream, out key, bRequareByteOrder))
                    return false;

                // This reverses how Save built the key: the low three bits are the size type, and
                // the remaining bits are the field id.
                ushort type = (ushort)(key & 7);
                ushort id = (ushort)(key >> 3);

                // A known id fills its field. Any other id falls to the default case and is
                // stepped over by its size type, so the entries after it stay aligned.
                switch (id)
                {
		            // Optional nUserTableCount
    	            case 7656:
                        if (!StreamHelper.Load(stream, out nUserTableCount, bRequareByteOrder))
                            return false;
                        break;
		            // Optional nStarLevel
    	            case 1909:
                        if (!StreamHelper.Load(stream, out nStarLevel, bRequareByteOrder))
                            return false;
                        break;

                default:
                    // Types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes. Type 4 first reads a
                    // 4-byte length and then skips that many bytes.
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
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirrors SaveWithoutOptional: it reads the eight fixed fields only and expects no count
        /// byte. nUserTableCount and nStarLevel are left as they were.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strPlayerId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strNickname , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out llTotalMoney , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out llPlayingMoney , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strName , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out strFBId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out nLevelId , bRequareByteOrder))
                return false;
			
            if (!StreamHelper.Load(stream, out nAccountSite , bRequareByteOrder))
                return false;
			
            return true;
        }

        /// <summary>
        /// Renders the message as JSON text through SaveJSON. The "{}" result applies only if
        /// SaveJSON returns false, which SaveJSON below never does.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection jsonRoot = new JsonObjectCollection();
            if (!SaveJSON(jsonRoot))
                return "{}";

            return jsonRoot.ToString();
        }
        /// <summary>
        /// Adds every field under its own name, optional ones included. The 64-bit amounts go in as
        /// decimal strings, while the uint fields are widened to long and added as numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId ));
            Json_root.Add(new JsonStringValue("strNickname", strNickname ));
            Json_root.Add(new JsonStringValue("llTotalMoney", llTotalMoney.ToString() ));
            Json_root.Add(new JsonStringValue("llPlayingMoney", llPlayingMoney.ToString() ));
            Json_root.Add(new JsonStringValue("strName", strName ));
            Json_root.Add(new JsonStringValue("strFBId", strFBId ));
            Json_root.Add(new JsonNumericValue("nLevelId", (long)nLevelId ));
            Json_root.Add(new JsonNumericValue("nAccountSite", nAccountSite ));
            Json_root.Add(new JsonNumericValue("nUserTableCount", (long)nUserTableCount ));
            Json_root.Add(new JsonNumericValue("nStarLevel", nStarLevel ));

            return true;
        }

        
    }

    /// <summary>
    /// Carries a single deposit amount and defines no optional fields of its own.
    /// </summary>
    public class NotEnoughDeposit_Noti : IDarMsg
    {
        public static uint msgid_ = 686071526;
        public static string msgname_ = "FBCommon::Room::NotEnoughDeposit_Noti";

        public long llCurDeposit;
        

        public NotEnoughDeposit_Noti()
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
            llCurDeposit = 0;
        }

        public void Clear()
        {
            llCurDeposit = 0;
        }

        public IDarMsg NewInstance()
        {
            NotEnoughDeposit_Noti inst = new NotEnoughDeposit_Noti();
            return inst;
        }

        /// <summary>
        /// 8 bytes for llCurDeposit plus the optional count byte give a constant 9.
        /// </summary>
        public int GetLength()
        {
            int ret = 0;
            ret += sizeof(long);

            ret += sizeof(byte); // Byte of optionals

            return ret;
        }

        /// <summary>
        /// Writes the amount and then a zero count, so the Save form is always 9 bytes.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, llCurDeposit );
			
            // Save count of optional parameteres.
            // Currently optional parameters isn't supported, so the count is zero.
            byte optionals = 0;
            StreamHelper.Save(stream, optionals);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, llCurDeposit );
			
            return true;
        }

        /// <summary>
        /// Still accepts optional entries from the stream even though it defines none. Every entry
        /// is skipped by its size type, so only the key's low three bits are used and the id is
        /// never extracted.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out llCurDeposit , bRequareByteOrder))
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

                // Example: a key whose low bits are 4 is followed by a 4-byte length, say 6, and
                // then by 6 bytes that are skipped.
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
        /// Reads only the 8-byte amount and expects no count byte, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out llCurDeposit , bRequareByteOrder))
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
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The long amount is stored as a string, the same way JoinedPlayerInfo_Noti stores its
            // amounts.
            Json_root.Add(new JsonStringValue("llCurDeposit", llCurDeposit.ToString() ));

            return true;
        }

        
    }
    #endregion
}
