/*
 * Defines a request message with a sequence key, a user key, three strings, a start index, a count
 * and a request type, and converts it to and from a binary stream and JSON. Save writes the fields
 * in declaration order and ends with an option byte of zero. Load reads them back in the same
 * order, then walks and skips any tagged optional entries the sender appended, so a stream
 * carrying extra entries can still be read. The WithoutOptional pair handles the same fixed fields
 * with no option byte, so a stream must be read by the method that matches the one that wrote it.
 * GetLength predicts the byte size of Save's output.
 */
using System;
using System.IO;
using Telsavex.Quatano;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.LeaderBoard 
{
    public class GetLeaderBoardRankingInfo_Req : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this value. Neither static is readonly, so assigning one changes
        /// what every instance reports.
        /// </summary>
        public static uint msgid_ = 682453336;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::LeaderBoard::GetLeaderBoardRankingInfo_Req";
        public uint seqKey;
        /// <summary>
        /// Constructed inline rather than in Init, so it is never null after construction. Clear
        /// resets it in place instead of replacing it.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public string category;
        public string period;
        public string type;
        public int startRankIndex;
        public int getCnt;
        public int requestType;
        /// <summary>
        /// Runs Init so a new request holds empty strings, not null ones, before GetLength or Save
        /// hands them to the encoder.
        /// </summary>
        public GetLeaderBoardRankingInfo_Req() 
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
        /// Resets the scalar and string fields but leaves userKey untouched. It is a full reset
        /// only right after construction, when userKey is freshly created; otherwise Clear is the
        /// full reset.
        /// </summary>
        public void Init() 
        {
        this.seqKey = 0;
        this.category = string.Empty;
        this.period = string.Empty;
        this.type = string.Empty;
        this.startRankIndex = 0;
        this.getCnt = 0;
        this.requestType = 0;
        }
        /// <summary>
        /// Full reset, including userKey, for reusing an instance.
        /// </summary>
        public void Clear() 
        {
                this.seqKey = 0;
                this.userKey.Clear();
                this.category = string.Empty;
                this.period = string.Empty;
                this.type = string.Empty;
                this.startRankIndex = 0;
                this.getCnt = 0;
                this.requestType = 0;
        }
        public IDarMsg NewInstance() 
        {
            return new GetLeaderBoardRankingInfo_Req();
        }
        /// <summary>
        /// Sums what Save writes: 4 for seqKey, userKey's own length, 4 plus the encoded byte count
        /// for each string, 4 for each of the three ints, and 1 for the option byte. With all
        /// strings empty and a user key of length L, this gives 4 + L + 12 + 12 + 1 = 29 + L. The 4
        /// counted beside each string has to match what StreamHelper writes for a string, or this
        /// figure differs from the real output.
        /// </summary>
        public int GetLength() 
        {
            int nLength = 0;
            nLength += 4;
            nLength += this.userKey.GetLength();
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(this.category);
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(this.period);
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(this.type);
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += 1;
            return nLength;
        }
        /// <summary>
        /// Writes the fields in the exact order Load reads them. If userKey's Save returns false,
        /// the method returns early and seqKey is already in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream) 
        {
                StreamHelper.Save(stream, this.seqKey);
                if (false == this.userKey.Save(stream))
                        return false;
                StreamHelper.Save(stream, this.category);
                StreamHelper.Save(stream, this.period);
                StreamHelper.Save(stream, this.type);
                StreamHelper.Save(stream, this.startRankIndex);
                StreamHelper.Save(stream, this.getCnt);
                StreamHelper.Save(stream, this.requestType);
            // An option count of zero says no tagged entries follow. This byte is the only
            // difference between Save's output and SaveWithoutOptional's.
            byte option = 0;
            StreamHelper.Save(stream, option);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
                StreamHelper.Save(stream, this.seqKey);
                if (false == this.userKey.Save(stream))
                        return false;
                StreamHelper.Save(stream, this.category);
                StreamHelper.Save(stream, this.period);
                StreamHelper.Save(stream, this.type);
                StreamHelper.Save(stream, this.startRankIndex);
                StreamHelper.Save(stream, this.getCnt);
                StreamHelper.Save(stream, this.requestType);
            return true;
        }
        /// <summary>
        /// Every read is checked. The first failure returns false, and the fields read before it
        /// keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
                        return false;
                if (false == this.userKey.Load(stream, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.category, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.period, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.type, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.startRankIndex, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.requestType, bRequareByteOrder))
                        return false;
            // The option byte counts the tagged entries that follow. This message reads none of
            // them into fields, so every entry is skipped.
            byte optionOut = 0;
            if(false == StreamHelper.Load(stream, out optionOut, bRequareByteOrder))
                return false;

            for(uint i = 0; i < optionOut; i++ )
            {
                ushort card = 0;
                if(false == StreamHelper.Load(stream, out card, bRequareByteOrder))
                    return false;
                // The low three bits of each card give the width of its value. For example, card
                // 0x0012 has tag 2, so 4 bytes are skipped. Tag 4 means an int length precedes the
                // value. Tags 5 to 7 match no branch, so nothing past the card is skipped for
                // them.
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
        /// Reads exactly what SaveWithoutOptional writes. Used on a stream from Save, it leaves the
        /// trailing option byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
                        return false;
                if (false == this.userKey.Load(stream, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.category, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.period, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.type, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.startRankIndex, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
                        return false;
                if (false == StreamHelper.Load(stream, out this.requestType, bRequareByteOrder))
                        return false;
            return true;
        }
        /// <summary>
        /// Returns the JSON text built by SaveJSON, or "{}" if the nested userKey reports failure.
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
        /// Adds each field under its own name and userKey as a nested object. The option byte has
        /// no JSON form.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
                Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
                JsonObjectCollection jsonMember_userKey = new JsonObjectCollection("userKey");
                if(false == this.userKey.SaveJSON(jsonMember_userKey ))
                        return false;
                Json_root.Add(jsonMember_userKey);
                Json_root.Add(new JsonStringValue("category", this.category));
                Json_root.Add(new JsonStringValue("period", this.period));
                Json_root.Add(new JsonStringValue("type", this.type));
                Json_root.Add(new JsonNumericValue("startRankIndex", this.startRankIndex));
                Json_root.Add(new JsonNumericValue("getCnt", this.getCnt));
                Json_root.Add(new JsonNumericValue("requestType", this.requestType));
                return true;
        }
    }
} // end of namespace
