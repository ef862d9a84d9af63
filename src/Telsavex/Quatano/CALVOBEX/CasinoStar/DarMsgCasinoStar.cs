/*
 * Defines two fixed-layout messages that implement IDarMsg, each turning its fields into bytes
 * through StreamHelper and back, and into a JSON object for ToString. Save writes the fields in
 * declaration order followed by an option-count byte of zero. Load reads the same fields, then
 * reads and skips any tagged options in the stream, so input with extra options still loads. The
 * WithoutOptional pair leaves out the count byte, so bytes written by one of the pairs must be
 * read by the same pair.
 */
using System.Net.Json;
using System.IO;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class FirstAnniversaryStringVal : IDarMsg
    {
        /// <summary>
        /// The id and name returned by GetMessageId and GetMessageName are shared by every instance
        /// of the class.
        /// </summary>
        public static uint msgid_ = 3342895134u;
        public static string msgname_ = "CALVOBEX::CasinoStar::FirstAnniversaryStringVal";
    
        public bool isVip = new bool();
        public long userPromotionEndTime = new long();
    
        public FirstAnniversaryStringVal()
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
        /// The constructor runs Init, so a new instance starts as false and 0 before any Load.
        /// </summary>
        public void Init()
        {
            isVip = false;
            userPromotionEndTime = 0L;
        }
        
        public void Clear()
        { 
            isVip = false;
            userPromotionEndTime = 0L;
        }
    
        /// <summary>
        /// Returns a fresh instance reset by Init, not a copy of this one.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new FirstAnniversaryStringVal();
        }
    
        /// <summary>
        /// Counts the bytes Save writes: 1 for the bool, 8 for the long and 1 for the option count,
        /// giving 10.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 1;
            length += 8;
            length += 1;      
            return length;
        }
    
        public bool Save(System.IO.BinaryWriter stream) 
        {
            StreamHelper.Save(stream, isVip);
            StreamHelper.Save(stream, userPromotionEndTime);
            // No options are ever written, so the trailing count is always zero.
            byte num_opts = 0; 
            StreamHelper.Save(stream, num_opts);
            return true;
        }
    
        /// <summary>
        /// Writes GetLength() minus 1 bytes, 9 here, because the count byte is left out.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) 
        {
            StreamHelper.Save(stream, isVip);
            StreamHelper.Save(stream, userPromotionEndTime);
            return true;
        }
    
        /// <summary>
        /// The byte-order flag is passed unchanged to every read. If a read fails, false is
        /// returned at once, and fields read before it keep their new values.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) 
        {
            if (StreamHelper.Load(stream, out isVip, bRequareByteOrder) == false){ return false; }
            if (StreamHelper.Load(stream, out userPromotionEndTime, bRequareByteOrder) == false){ return false; }
            byte num_opts = 0;
            if (StreamHelper.Load(stream, out num_opts, bRequareByteOrder) == false){ return false; }
            // Each option starts with a ushort header whose low three bits give its size class.
            // The option is skipped rather than stored.
            for (uint i = 0; i < num_opts; i++)
            {
                ushort opt = 0;
                if (StreamHelper.Load(stream, out opt, bRequareByteOrder) == false){ return false; }
                // Example: a header of 0x0013 gives 0x13 & 0x7 = 3, so 8 bytes are skipped.
                ushort opt_type = (ushort)(opt & 0x7);
                if (opt_type == 0x0) { StreamHelper.Skip(stream, 1); }
                else if (opt_type == 0x1) { StreamHelper.Skip(stream, 2); }
                else if (opt_type == 0x2) { StreamHelper.Skip(stream, 4); }
                else if (opt_type == 0x3) { StreamHelper.Skip(stream, 8); }
                else if (opt_type == 0x4) {
	                // Type 4 carries an int length prefix, and that many bytes follow it. Types 5
	                // to 7 match no branch, so no bytes are skipped for them.
	                int length = 0;
	                if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false){ return false; }
	                StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
    
        /// <summary>
        /// Reading stops after the long, so a stream written by Save would leave its count byte
        /// unread.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) 
        {
            if (StreamHelper.Load(stream, out isVip, bRequareByteOrder) == false){ return false; }
            if (StreamHelper.Load(stream, out userPromotionEndTime, bRequareByteOrder) == false){ return false; }
            return true;
        }
    
    
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // SaveJSON here always returns true, so the "{}" fallback is not reached.
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
    
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonBooleanValue("isVip", isVip));
            // The long is written as a string, so a JSON reader that parses numbers as doubles
            // does not round values above 2^53.
            Json_root.Add(new JsonStringValue("userPromotionEndTime", userPromotionEndTime.ToString()));      
            return true;
        }
    }
    
    /// <summary>
    /// Same layout rules as the class above, with three ints in place of the bool and the long.
    /// </summary>
    public class FPL2MUserInfo : IDarMsg
    {
        public static uint msgid_ = 2848060700u;
        public static string msgname_ = "CALVOBEX::CasinoStar::FPL2MUserInfo";
    
        public int prevLikeCnt = new int();
        public int friendLikeCnt = new int();
        public int bonusType = new int();
    
        public FPL2MUserInfo()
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
            prevLikeCnt = 0;
            friendLikeCnt = 0;
            bonusType = 0;
        }
        
        public void Clear()
        { 
            prevLikeCnt = 0;
            friendLikeCnt = 0;
            bonusType = 0;
        }
    
        public IDarMsg NewInstance()
        {
            return new FPL2MUserInfo();
        }
    
        /// <summary>
        /// 4 bytes for each of the three ints plus 1 for the option count gives 13.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;
            length += 4;
            length += 4;
            length += 1;      
            return length;
        }
    
        public bool Save(System.IO.BinaryWriter stream) 
        {
            StreamHelper.Save(stream, prevLikeCnt);
            StreamHelper.Save(stream, friendLikeCnt);
            StreamHelper.Save(stream, bonusType);
            // As above, the count is always zero, so Save writes 13 bytes and SaveWithoutOptional
            // writes 12.
            byte num_opts = 0; 
            StreamHelper.Save(stream, num_opts);
            return true;
        }
    
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) 
        {
            StreamHelper.Save(stream, prevLikeCnt);
            StreamHelper.Save(stream, friendLikeCnt);
            StreamHelper.Save(stream, bonusType);
            return true;
        }
    
        /// <summary>
        /// Reads the three ints in the same order Save writes them. Any failed read returns false
        /// with the earlier fields already overwritten.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) 
        {
            if (StreamHelper.Load(stream, out prevLikeCnt, bRequareByteOrder) == false){ return false; }
            if (StreamHelper.Load(stream, out friendLikeCnt, bRequareByteOrder) == false){ return false; }
            if (StreamHelper.Load(stream, out bonusType, bRequareByteOrder) == false){ return false; }
            byte num_opts = 0;
            if (StreamHelper.Load(stream, out num_opts, bRequareByteOrder) == false){ return false; }
            for (uint i = 0; i < num_opts; i++)
            {
                ushort opt = 0;
                if (StreamHelper.Load(stream, out opt, bRequareByteOrder) == false){ return false; }
                // Only the low three bits of the header choose how many bytes to skip.
                ushort opt_type = (ushort)(opt & 0x7);
                if (opt_type == 0x0) { StreamHelper.Skip(stream, 1); }
                else if (opt_type == 0x1) { StreamHelper.Skip(stream, 2); }
                else if (opt_type == 0x2) { StreamHelper.Skip(stream, 4); }
                else if (opt_type == 0x3) { StreamHelper.Skip(stream, 8); }
                else if (opt_type == 0x4) {
	                int length = 0;
	                if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false){ return false; }
	                StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }
    
        /// <summary>
        /// Must be paired with SaveWithoutOptional, since no count byte is expected here.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) 
        {
            if (StreamHelper.Load(stream, out prevLikeCnt, bRequareByteOrder) == false){ return false; }
            if (StreamHelper.Load(stream, out friendLikeCnt, bRequareByteOrder) == false){ return false; }
            if (StreamHelper.Load(stream, out bonusType, bRequareByteOrder) == false){ return false; }
            return true;
        }
    
    
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
    
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Unlike the long above, these ints go out as JSON numbers, because an int fits a
            // double exactly.
            Json_root.Add(new JsonNumericValue("prevLikeCnt", prevLikeCnt));
            Json_root.Add(new JsonNumericValue("friendLikeCnt", friendLikeCnt));
            Json_root.Add(new JsonNumericValue("bonusType", bonusType));      
            return true;
        }
    }
}
