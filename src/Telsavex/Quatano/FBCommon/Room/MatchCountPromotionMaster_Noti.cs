/*
 * Holds a game id string, a list of unsigned 32-bit match counts and a list of
 * _MatchCountBonusInfo entries, and converts them between objects, a binary stream and JSON
 * through the IDarMsg methods. Save and Load share one order: the id, then the match-count list as
 * a 32-bit count followed by each value, then the bonus list as a count followed by each entry's
 * own encoding, and finally a one-byte optional-field count. The WithoutOptional pair omit that
 * final byte. GetLength predicts the size of Save's output, and ToString renders what SaveJSON
 * builds.
 */
using System.Collections.Generic;
using System.IO;

namespace Telsavex.Quatano.FBCommon.Room
{
    public class MatchCountPromotionMaster_Noti : IDarMsg
    {
        /*	MatchCountPromotionMaster_Noti	Message	
            属性名			属性内容
            Message ID		2844689078
            Message Name	Room.MatchCountPromotionMaster_Noti	
            概要	対戦回数プロモーション情報通知
        */

        public static uint msgid_ = 2844689078;
        /// <summary>
        /// Static, so every instance reports the same name, just as it shares msgid_ above.
        /// </summary>
        public static string msgname_ = "FBCommon::Room::MatchCountPromotionMaster_Noti";

        public string strGameId;
        /// <summary>
        /// Nothing here pairs the two lists by index or checks that their lengths match; each list
        /// is encoded with its own count.
        /// </summary>
        public List<uint> lstMatchCount = new List<uint>();
        public List<_MatchCountBonusInfo> lstBonusInfo = new List<_MatchCountBonusInfo>();

        public MatchCountPromotionMaster_Noti()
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
        /// Sets the id to empty rather than null, because GetByteCount in GetLength throws on null.
        /// It clears lstMatchCount but leaves lstBonusInfo alone; Clear empties both.
        /// </summary>
        public void Init()
        {
            strGameId = string.Empty;
            lstMatchCount.Clear();
        }

        public void Clear()
        {
            strGameId = string.Empty;
            lstMatchCount.Clear();
            lstBonusInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new MatchCountPromotionMaster_Noti();
        }

        /// <summary>
        /// Counts 4 bytes plus the id's byte count under StreamHelper.defaultEncoder_, then 4 plus
        /// 4 per match count, then 4 plus each bonus entry's length, then 1 for the optional-field
        /// byte. An id encoding to 3 bytes, two match counts and no bonus entries give
        /// 4+3+4+8+4+0+1 = 24.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;
            length += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
            length += 4;
            length += lstMatchCount.Count * 4;
            length += 4;
            for (int i = 0; i < lstBonusInfo.Count; ++i)
            {
                length += lstBonusInfo[i].GetLength();
            }
            length++;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strGameId);
            // Match counts are plain values, so only a bonus entry's Save can make this method
            // return false, and by then the earlier bytes are already in the stream.
            StreamHelper.Save(stream, lstMatchCount.Count);
            for (int i = 0; i < lstMatchCount.Count; ++i)
            {
                StreamHelper.Save(stream, lstMatchCount[i]);
            }

            int nLstBonusInfoCount = lstBonusInfo.Count;
            StreamHelper.Save(stream, nLstBonusInfoCount);
            for (int i = 0; i < nLstBonusInfoCount; ++i)
            {
                if (!lstBonusInfo[i].Save(stream))
                    return false;
            }

            // opt header
            byte optHeder = 0;
            // Writes zero optional fields, so a reader's optional loop runs no iterations.
            StreamHelper.Save(stream, optHeder);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, strGameId);
            StreamHelper.Save(stream, lstMatchCount.Count);
            for (int i = 0; i < lstMatchCount.Count; ++i)
            {
                StreamHelper.Save(stream, lstMatchCount[i]);
            }
            int nLstBonusInfoCount = lstBonusInfo.Count;
            StreamHelper.Save(stream, nLstBonusInfoCount);
            for (int i = 0; i < nLstBonusInfoCount; ++i)
            {
                if (!lstBonusInfo[i].Save(stream))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Appends to both lists without clearing them and returns false on the first failed read,
        /// so an instance being reused needs Clear first.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
                return false;

            int nLstMatchCountCount = 0;
            if (!StreamHelper.Load(stream, out nLstMatchCountCount, bRequareByteOrder))
                return false;
            // A count of zero or less runs no iterations and leaves the list unchanged.
            for (int i = 0; i < nLstMatchCountCount; ++i)
            {
                uint d_vLstMatchCount = 0;
                if (!StreamHelper.Load(stream, out d_vLstMatchCount, bRequareByteOrder))
                    return false;
                lstMatchCount.Add(d_vLstMatchCount);
            }

            int nLstBonusInfoCount = 0;
            if (!StreamHelper.Load(stream, out nLstBonusInfoCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < nLstBonusInfoCount; ++i)
            {
                _MatchCountBonusInfo d_vLstBonusInfo = new _MatchCountBonusInfo();
                if (!d_vLstBonusInfo.Load(stream, bRequareByteOrder))
                    return false;
                lstBonusInfo.Add(d_vLstBonusInfo);
            }

            // opt header
            byte opt = 0;
            if (!StreamHelper.Load(stream, out opt, bRequareByteOrder))
                return false;

            // Skips optional fields one by one using the low three bits of each 16-bit header: 0
            // to 3 mean a fixed 1, 2, 4 or 8 bytes. For 4, a 32-bit length is read first, so
            // header 0x0004 followed by length 6 skips 6 more bytes.
            for (uint oi = 0; oi < opt; ++oi)
            {
                ushort optHeader = 0;
                if (!StreamHelper.Load(stream, out optHeader, bRequareByteOrder))
                    return false;

                ushort lenType = (ushort)(optHeader & 0x7);
                if (lenType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (lenType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (lenType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (lenType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (lenType == 4)
                {
                    int optlen = 0;
                    if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, optlen);
                }
            }

            return true;
        }

        /// <summary>
        /// Pair this only with SaveWithoutOptional; on data written by Save it leaves the trailing
        /// optional-field byte in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
                return false;

            int nLstMatchCountCount = 0;
            if (!StreamHelper.Load(stream, out nLstMatchCountCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < nLstMatchCountCount; ++i)
            {
                uint d_vLstMatchCount = 0;
                if (!StreamHelper.Load(stream, out d_vLstMatchCount, bRequareByteOrder))
                    return false;
                lstMatchCount.Add(d_vLstMatchCount);
            }
            int nLstBonusInfoCount = 0;
            if (!StreamHelper.Load(stream, out nLstBonusInfoCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < nLstBonusInfoCount; ++i)
            {
                _MatchCountBonusInfo d_vLstBonusInfo = new _MatchCountBonusInfo();
                if (!d_vLstBonusInfo.Load(stream, bRequareByteOrder))
                    return false;
                lstBonusInfo.Add(d_vLstBonusInfo);
            }

            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            // Returns "{}" instead of a partial object when any bonus entry fails.
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonStringValue("strGameId", strGameId));
            System.Net.Json.JsonArrayCollection arr_lstMatchCount = new System.Net.Json.JsonArrayCollection("lstMatchCount");
            for (int i = 0; i < lstMatchCount.Count; ++i)
            {
                // Each uint is widened to long, which holds every uint value exactly.
                arr_lstMatchCount.Add(new System.Net.Json.JsonNumericValue((long)lstMatchCount[i]));
            }
            Json_root.Add(arr_lstMatchCount);
            System.Net.Json.JsonArrayCollection arr_lstBonusInfo = new System.Net.Json.JsonArrayCollection("lstBonusInfo");
            for (int i = 0; i < lstBonusInfo.Count; ++i)
            {
                System.Net.Json.JsonObjectCollection va_lstBonusInfo = new System.Net.Json.JsonObjectCollection();
                if (!lstBonusInfo[i].SaveJSON(va_lstBonusInfo))
                    return false;
                arr_lstBonusInfo.Add(va_lstBonusInfo);
            }
            Json_root.Add(arr_lstBonusInfo);
            return true;
        }

    }
}
