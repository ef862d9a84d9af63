/*
 * Notification message with no sequence key or error code, made only of a UserKey and a
 * PromotionInfo, both of which serialize themselves. Save writes them in that order plus a zero
 * optional-field count. Load reads them back and skips any optional fields a writer appended.
 * GetLength, SaveWithoutOptional and LoadWithoutOptional follow the same field order, and the last
 * two leave out the count byte.
 */
using System;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX
{
namespace CasinoStar
{
    public class GetPromotionPrizeInfo_Noti : IDarMsg
    {
        public static uint msgid_ = (uint)3872564587;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetPromotionPrizeInfo_Noti";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 이용자 키
		public PromotionInfo promotionInfo = new PromotionInfo();	// 프로모션 정보

        public GetPromotionPrizeInfo_Noti()
        {
            Init();
        }

        /// <summary>
        /// Empty because the class has no plain fields to reset; the nested objects keep their
        /// state until Clear is called.
        /// </summary>
        public void Init()
        {
        }

        public void Clear()
        {
		    userKey.Clear();
		    promotionInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            GetPromotionPrizeInfo_Noti inst = new GetPromotionPrizeInfo_Noti();
            return inst;
        }
        /// <summary>
        /// The size is the two nested lengths plus one byte for the optional-field count; with
        /// lengths of 16 and 30 it comes to 47.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += userKey.GetLength();
            length += promotionInfo.GetLength();
            length += sizeof(byte);
            return length;
        }
        public bool Save(BinaryWriter stream)
        {
			if( !userKey.Save(stream) )
			{
				return false;
			}
			// Reached only if userKey was written, so a false result can leave userKey's bytes in
			// the stream.
			if( !promotionInfo.Save(stream) )
			{
				return false;
			}
			byte optionalFieldCount = 0;
			StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			if( !userKey.Save(stream) )
			{
				return false;
			}
			if( !promotionInfo.Save(stream) )
			{
				return false;
			}
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			if( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if( !promotionInfo.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			// Read only after both nested objects have consumed their bytes, so any error in their
			// lengths shifts where this count is taken from.
			byte optionalFieldCount;
			if( !StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder) )
			{
				return false;
			}
            for (uint i = 0; i < optionalFieldCount; ++i)
            {
                UInt16 controlBit; 
			    if( !StreamHelper.Load(stream, out controlBit, bRequareByteOrder) )
			    {
				    return false;
			    }
			    // A controlBit of 0x0004 masks to 4, so an Int32 length is read next and that many
			    // bytes are skipped.
			    UInt16 typeFlags = (UInt16)(controlBit & (0x0F >> 1));
			    if( typeFlags == 0 ) { StreamHelper.Skip(stream, sizeof(sbyte) ); }
			    else if( typeFlags == 1 ) { StreamHelper.Skip(stream, sizeof(Int16) ); }
			    else if( typeFlags == 2 ) { StreamHelper.Skip(stream, sizeof(Int32) ); }
			    else if( typeFlags == 3 ) { StreamHelper.Skip(stream, sizeof(Int64) ); }
			    else if( typeFlags == 4 ) 
			    {
			    	Int32 length = 0;
			    	if( !StreamHelper.Load(stream, out length, bRequareByteOrder) )
			    	{
			    		return false;
			    	}
			    	StreamHelper.Skip(stream, (int)length );
			    }
            }
            return true;
        }
        /// <summary>
        /// Pairs with SaveWithoutOptional and reads no count byte, so it stops right after
        /// promotionInfo.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			if( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if( !promotionInfo.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
            return true;
        }

        public override string ToString()
        {
		    JsonObjectCollection jsonRoot = new JsonObjectCollection();
		
		    if( SaveJSON(jsonRoot) == false )
		    {
			    return "{}";
		    }
		
		    return jsonRoot.ToString();
        }
		
        /// <summary>
        /// Neither nested object is added until its own SaveJSON succeeds, so a failure in
        /// promotionInfo leaves only userKey in the root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			JsonObjectCollection jsoc_userKey = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON(jsoc_userKey) )
			{
				return false;
			}
			Json_root.Add(jsoc_userKey);
			JsonObjectCollection jsoc_promotionInfo = new JsonObjectCollection("promotionInfo");
			if( !promotionInfo.SaveJSON(jsoc_promotionInfo) )
			{
				return false;
			}
			Json_root.Add(jsoc_promotionInfo);
            return true;
        }
    }
} // CasinoStar
} // CALVOBEX
