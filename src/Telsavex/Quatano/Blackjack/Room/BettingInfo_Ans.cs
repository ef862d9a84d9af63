/*
 * Carries a result code, two player ids, four UInt32 betting values and a list of _BettingResult
 * entries, and converts them to and from a binary stream and to JSON. Save writes the scalars,
 * then the list count and each entry's own Save, then an optional-count byte that is always zero.
 * Load reads in the same order, hands each entry to _BettingResult.Load, and skips any optional
 * entries. The WithoutOptional variants leave out that trailing byte and must be used as a pair.
 * GetLength adds up the Save layout, and ToString renders SaveJSON's output.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Json;
using System;


// 배팅 정보
namespace Telsavex.Quatano.Blackjack.Room
{
    public class BettingInfo_Ans : IDarMsg 
    {
        /// <summary>
        /// GetMessageId returns this value and GetMessageName returns msgname_. Both are static, so
        /// every instance shares them.
        /// </summary>
        public static uint msgid_ = 2909836063;
        public static string msgname_ = "Blackjack::Room::BettingInfo_Ans";
        public Int32 eResult;// EUserProtoResult_RoomInfo_Common
        public string strPlayerId;// 보내는 사람 아이디 
        public UInt32 nBettingSeatId;// 배팅 쪽 정보 
        public UInt32 nHandsId;// 배팅 쪽 정보 
        public UInt32 nBettingGauge;// 배팅 쪽 정보 
        public UInt32 nChangeCardId;// 배팅 쪽 정보 
        public string strMainBettingPlayerId; // 배팅 쪽 정보 
        /// <summary>
        /// This message owns these entries. Save and SaveJSON delegate to each entry, and Load
        /// appends newly built ones. Clear empties the list, but Init does not.
        /// </summary>
        public List<_BettingResult> lstResult = new List<_BettingResult>(); // 배팅 쪽 정보 


        public BettingInfo_Ans()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_ ;
        }

        /// <summary>
        /// Leaves lstResult untouched. After construction the list is already empty, but on a
        /// reused instance only Clear removes old entries.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBettingSeatId = 0;// 배팅 쪽 정보 
            nHandsId = 0;// 배팅 쪽 정보 
            nBettingGauge = 0;// 배팅 쪽 정보 
            nChangeCardId = 0;// 배팅 쪽 정보 
            strMainBettingPlayerId = string.Empty; // 배팅 쪽 정보 
        }

        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBettingSeatId = 0;// 배팅 쪽 정보 
            nHandsId = 0;// 배팅 쪽 정보 
            nBettingGauge = 0;// 배팅 쪽 정보 
            nChangeCardId = 0;// 배팅 쪽 정보 
            strMainBettingPlayerId = string.Empty; // 배팅 쪽 정보 
            lstResult.Clear(); // 배팅 쪽 정보 
        }

        public IDarMsg NewInstance()
        {
            return new BettingInfo_Ans();
        }

        /// <summary>
        /// Sums sizes in Save's order: 4 for eResult, 4 plus the encoded bytes for each string, 4
        /// for each of the four UInt32 fields, 4 for the list count, each entry's own GetLength,
        /// and 1 for the optional count byte. With empty strings and no results the total is
        /// 4+4+16+4+4+1 = 33. Two results of 12 bytes each make it 57.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 nLength = 0;

            nLength += 4;
            nLength += 4;
            // This is an encoded byte count, so the total depends on the encoder, not on the
            // string's length in characters.
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strMainBettingPlayerId);
            nLength += 4;
            for (int i = 0; i < lstResult.Count; i++)
            {
                nLength += lstResult[i].GetLength();
            }
            // Only Save writes this byte, so SaveWithoutOptional produces GetLength minus one.
            nLength += 1;



            return nLength;
        }

        /// <summary>
        /// Returns false when any entry's Save fails. Fields and entries before it have already
        /// been written to the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBettingSeatId);
            StreamHelper.Save(stream, nHandsId);
            StreamHelper.Save(stream, nBettingGauge);
            StreamHelper.Save(stream, nChangeCardId);
            StreamHelper.Save(stream, strMainBettingPlayerId);

            // The count is taken once and written as an int, which is the type Load reads it back
            // as.
            int nListCount_lstResult = lstResult.Count;
            StreamHelper.Save(stream, nListCount_lstResult);
            for (int i = 0; i < nListCount_lstResult; i++)
            {
                if (!lstResult[i].Save(stream))
                {
                    return false;
                }
            }

            // optional param start
            byte nOptionalCount = 0;
            // Always zero, so this writer never appends optional entries.
            StreamHelper.Save(stream, nOptionalCount);
            // optional param end

            return true;
        }

        /// <summary>
        /// Pairs with LoadWithoutOptional. Load would expect the extra count byte that this version
        /// leaves out.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBettingSeatId);
            StreamHelper.Save(stream, nHandsId);
            StreamHelper.Save(stream, nBettingGauge);
            StreamHelper.Save(stream, nChangeCardId);
            StreamHelper.Save(stream, strMainBettingPlayerId);

            int nListCount_lstResult = lstResult.Count;
            StreamHelper.Save(stream, nListCount_lstResult);
            for (int i = 0; i < nListCount_lstResult; i++)
            {
                if (!lstResult[i].Save(stream))
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Reads in Save's order and returns false at the first failed read, with earlier fields
        /// already overwritten. bRequareByteOrder is also forwarded to each entry's Load.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nHandsId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBettingGauge, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nChangeCardId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strMainBettingPlayerId, bRequareByteOrder))
            {
                return false;
            }

            int nCount_lstResult = 0;
            if (!StreamHelper.Load(stream, out nCount_lstResult, bRequareByteOrder))
            {
                return false;
            }
            // A zero or negative count leaves the list as it was. Each entry is built new and
            // loaded, and it is appended only if its Load succeeds.
            for (int i = 0; i < nCount_lstResult; i++)
            {
                _BettingResult tempValue = new _BettingResult();
                if (!tempValue.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstResult.Add(tempValue);
            }

            // options param start
            byte nOptionalCount = 0;
            // Optional entries from the sender are read and discarded. For each ID, the low three
            // bits choose a skip of 1, 2, 4 or 8 bytes, or an int length followed by that many
            // bytes. Any other value skips nothing.
            if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
            {
                return false;
            }

            for (uint i = 0; i < nOptionalCount; i++)
            {
                ushort stID = 0;
                if (!StreamHelper.Load(stream, out stID, bRequareByteOrder))
                {
                    return false;
                }
                ushort stIndex = (ushort)(stID & 0x0007);

                if (stIndex == (ushort)strctType.STRUCT_1BYTE)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (stIndex == (ushort)strctType.STRUCT_2BYTE)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (stIndex == (ushort)strctType.STRUCT_4BYTE)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (stIndex == (ushort)strctType.STRUCT_8BYTE)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (stIndex == (ushort)strctType.STRUCT_LENGTH_TYPE)
                {
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            // options param end

            return true;
        }


        /// <summary>
        /// Stops after the result list without reading an optional count, matching the output of
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nHandsId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nBettingGauge, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nChangeCardId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strMainBettingPlayerId, bRequareByteOrder))
            {
                return false;
            }

            int nCount_lstResult = 0;
            if (!StreamHelper.Load(stream, out nCount_lstResult, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < nCount_lstResult; i++)
            {
                _BettingResult tempValue = new _BettingResult();
                if (!tempValue.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstResult.Add(tempValue);
            }



            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
            // Falls back to "{}" when any result entry fails to render.
            if (!SaveJSON(json_root)) return "{}";
            return json_root.ToString();
        }
        /// <summary>
        /// Writes the scalars as named values, then a lstResult array that is attached to the root
        /// before it is filled. Returns false at the first entry whose SaveJSON fails, and the
        /// earlier entries stay in the array.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nBettingSeatId", nBettingSeatId));
            Json_root.Add(new JsonNumericValue("nHandsId", nHandsId));
            Json_root.Add(new JsonNumericValue("nBettingGauge", nBettingGauge));
            Json_root.Add(new JsonNumericValue("nChangeCardId", nChangeCardId));
            Json_root.Add(new JsonStringValue("strMainBettingPlayerId", strMainBettingPlayerId));
            JsonArrayCollection jsonArrLstResult = new JsonArrayCollection("lstResult");
            Json_root.Add(jsonArrLstResult);
            for (int i = 0; i < lstResult.Count; i++)
            {
                // Each entry renders into its own unnamed object, which is added to the array only
                // after its SaveJSON succeeds.
                JsonObjectCollection jsonObj = new JsonObjectCollection();
                if (!lstResult[i].SaveJSON(jsonObj))
                {
                    return false;
                }
                jsonArrLstResult.Add(jsonObj);
            }
            return true;
        }
    }
}
