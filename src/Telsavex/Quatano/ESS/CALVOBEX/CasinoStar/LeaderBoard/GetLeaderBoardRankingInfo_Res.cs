/*
 * Defines the response to the leaderboard ranking request: the request's sequence key, user key
 * and three strings, plus an error code, a ranker info object and a promotion info list, each with
 * a binary and a JSON form. Save writes the fields in order, delegates the three nested objects to
 * their own Save, and ends with a zero option byte. Load reads the same order, then skips any
 * tagged optional entries it finds. SaveWithoutOptional and LoadWithoutOptional use the same
 * layout without that trailing byte, so the two pairs cannot read each other's output. GetLength
 * sizes Save's output by adding the nested objects' own lengths to the fixed fields.
 */
using System;
using System.IO;
using Telsavex.Quatano;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard 
{
    public class GetLeaderBoardRankingInfo_Res : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this id. It differs from the request's id, so the two messages are
        /// told apart by id, not by layout.
        /// </summary>
        public static uint msgid_ = 263933799;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardRankingInfo_Res";
        public uint seqKey;
        public uint errorCode;
        /// <summary>
        /// The nested objects are created inline, so none of them is null after construction. Clear
        /// resets each one in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public string category;
        public string period;
        public string type;
        public Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard.Info rankerInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard.Info();
        public Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfoList promotionInfoList = new Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfoList();
        /// <summary>
        /// Runs Init so the strings start empty rather than null.
        /// </summary>
        public GetLeaderBoardRankingInfo_Res() 
        {
            Init();
        }
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        public String GetMessageName() 
        {
            return msgname_;
        }
        /// <summary>
        /// Resets only the scalars and strings. userKey, rankerInfo and promotionInfoList keep
        /// their contents, so on a reused instance only Clear resets everything.
        /// </summary>
        public void Init() 
        {
        this.seqKey = 0;
        this.errorCode = 0;
        this.category = string.Empty;
        this.period = string.Empty;
        this.type = string.Empty;
        }
        /// <summary>
        /// Full reset, including all three nested objects.
        /// </summary>
        public void Clear() 
        {
                this.seqKey = 0;
                this.errorCode = 0;
                this.userKey.Clear();
                this.category = string.Empty;
                this.period = string.Empty;
                this.type = string.Empty;
                this.rankerInfo.Clear();
                this.promotionInfoList.Clear();
        }
        public IDarMsg NewInstance() 
        {
            return new GetLeaderBoardRankingInfo_Res();
        }
        /// <summary>
        /// Counts 4 each for seqKey and errorCode, then userKey's length, 4 plus the encoded byte
        /// count for each string, the two nested lengths, and 1 for the option byte. With empty
        /// strings and nested lengths U, R and P, this gives 4 + 4 + U + 12 + R + P + 1 = 21 + U +
        /// R + P. Because it depends on the nested objects' GetLength, it stays correct only while
        /// those match their own Save.
        /// </summary>
        public int GetLength() 
        {
            int nLength = 0;
            nLength += 4;
            nLength += 4;
            nLength += this.userKey.GetLength();
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(this.category);
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(this.period);
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(this.type);
            nLength += this.rankerInfo.GetLength();
            nLength += this.promotionInfoList.GetLength();
            nLength += 1;
            return nLength;
        }
        /// <summary>
        /// Any nested Save that returns false stops the write. The bytes written before it stay in
        /// the stream.
        /// </summary>
        public bool Save(BinaryWriter stream) 
        {
                StreamHelper.Save(stream, this.seqKey);
                StreamHelper.Save(stream, this.errorCode);
                if (false == this.userKey.Save(stream))
                        return false;
                StreamHelper.Save(stream, this.category);
                StreamHelper.Save(stream, this.period);
                StreamHelper.Save(stream, this.type);
                if (false == this.rankerInfo.Save(stream))
                        return false;
                if (false == this.promotionInfoList.Save(stream))
                        return false;
            // Zero tagged entries follow. A reader using Load expects this byte after
            // promotionInfoList.
            byte option = 0;
            StreamHelper.Save(stream, option);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
                StreamHelper.Save(stream, this.seqKey);
                StreamHelper.Save(stream, this.errorCode);
                if (false == this.userKey.Save(stream))
                        return false;
                StreamHelper.Save(stream, this.category);
                StreamHelper.Save(stream, this.period);
                StreamHelper.Save(stream, this.type);
                if (false == this.rankerInfo.Save(stream))
                        return false;
                if (false == this.promotionInfoList.Save(stream))
                        return false;
            return true;
        }
        /// <summary>
        /// Reads in Save's order and returns false at the first failure. Fields already read keep
        /// their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
                        return false;
                if (false == this.userKey.Load(stream, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.category, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.period, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.type, bRequareByteOrder))
                        return false;
                if (false == this.rankerInfo.Load(stream, bRequareByteOrder))
                        return false;
                if (false == this.promotionInfoList.Load(stream, bRequareByteOrder))
                        return false;
            // Count of tagged entries after the fixed fields. None of them are stored, because
            // this message declares no optional fields.
            byte optionOut = 0;
            if(false == StreamHelper.Load(stream, out optionOut, bRequareByteOrder))
                return false;

            for(uint i = 0; i < optionOut; i++ )
            {
                ushort card = 0;
                if(false == StreamHelper.Load(stream, out card, bRequareByteOrder))
                    return false;
                // Only the width code in the low three bits matters here. For example, tag 3 skips
                // 8 bytes, and tag 4 reads an int length N and skips N bytes. Tags 5 to 7 skip
                // nothing after the card.
                ushort tag = (ushort)(card & 0x07);
                
                if (tag == 0) StreamHelper.Skip(stream, 1);
                else if (tag == 1) StreamHelper.Skip(stream, 2);
                else if (tag == 2) StreamHelper.Skip(stream, 4);
                else if (tag == 3) StreamHelper.Skip(stream, 8);
                else if (tag == 4)
                {
                    int nLength = 0;
                    if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        /// <summary>
        /// Mirror of SaveWithoutOptional. It does not read an option byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
                        return false;
                if (false == this.userKey.Load(stream, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.category, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.period, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.type, bRequareByteOrder))
                        return false;
                if (false == this.rankerInfo.Load(stream, bRequareByteOrder))
                        return false;
                if (false == this.promotionInfoList.Load(stream, bRequareByteOrder))
                        return false;
            return true;
        }
        /// <summary>
        /// Falls back to "{}" when any nested SaveJSON fails, and discards whatever was added
        /// before the failure.
        /// </summary>
        public override string ToString() 
        {
                JsonObjectCollection Json_root = new JsonObjectCollection();
                if(false == SaveJSON(Json_root))
                {
                        return "{}";
                }
                return Json_root.ToString();
        }
        /// <summary>
        /// Each nested object is built in its own collection and added to Json_root only after its
        /// SaveJSON succeeds. On failure, the earlier fields are already in Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
                Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
                Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
                JsonObjectCollection jsonMember_userKey = new JsonObjectCollection("userKey");
                if(false == this.userKey.SaveJSON(jsonMember_userKey ))
                        return false;
                Json_root.Add(jsonMember_userKey);
                Json_root.Add(new JsonStringValue("category", this.category));
                Json_root.Add(new JsonStringValue("period", this.period));
                Json_root.Add(new JsonStringValue("type", this.type));
                JsonObjectCollection jsonMember_rankerInfo = new JsonObjectCollection("rankerInfo");
                if(false == this.rankerInfo.SaveJSON(jsonMember_rankerInfo ))
                        return false;
                Json_root.Add(jsonMember_rankerInfo);
                JsonObjectCollection jsonMember_promotionInfoList = new JsonObjectCollection("promotionInfoList");
                if(false == this.promotionInfoList.SaveJSON(jsonMember_promotionInfoList ))
                        return false;
                Json_root.Add(jsonMember_promotionInfoList);
                return true;
        }
    }
} // end of namespace
