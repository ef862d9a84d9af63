/*
 * Request message with a sequence key, a UserKey and a promotionKey string, serialized to a binary
 * stream and to JSON. Save writes seqKey, the nested key and the string, then a zero
 * optional-field count. Load reads the same order and skips any optional fields declared by that
 * count. The WithoutOptional methods share the field order but not the count byte.
 */
using System;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX
{
namespace CasinoStar
{
    public class GetPromotionPrizeInfo_Req : IDarMsg
    {
        public static uint msgid_ = (uint)3851090443;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetPromotionPrizeInfo_Req";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

		public UInt32 seqKey = (uint)0;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 이용자 키
		public string promotionKey = string.Empty;

        public GetPromotionPrizeInfo_Req()
        {
            Init();
        }

        /// <summary>
        /// Resets seqKey and promotionKey but not userKey, which only Clear resets.
        /// </summary>
        public void Init()
        {
		    seqKey = (uint)0;
		    promotionKey = string.Empty;
        }

        public void Clear()
        {
		    seqKey = (uint)0;
		    userKey.Clear();
		    promotionKey = string.Empty;
        }
        public IDarMsg NewInstance()
        {
            GetPromotionPrizeInfo_Req inst = new GetPromotionPrizeInfo_Req();
            return inst;
        }
        /// <summary>
        /// The string costs a 4-byte prefix plus its encoded bytes. With userKey at 16 and
        /// promotionKey encoding to 8 bytes, the total is 4 + 16 + (4 + 8) + 1 = 33.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(UInt32);
            length += userKey.GetLength();
            length += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(promotionKey);
            length += sizeof(byte);
            return length;
        }
        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			if( !userKey.Save(stream) )
			{
				return false;
			}
			// Written after userKey, so it is reached only if userKey.Save succeeds.
			StreamHelper.Save(stream, promotionKey);
			byte optionalFieldCount = 0;
			StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			if( !userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save(stream, promotionKey);
            return true;
        }

        /// <summary>
        /// Stops at the first failed read, leaving any fields read before it with their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
			{
				return false;
			}
			if( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out promotionKey, bRequareByteOrder) )
			{
				return false;
			}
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
			    // The low three bits pick the skip size; types 0 to 3 map to 1, 2, 4 and 8 bytes.
			    UInt16 typeFlags = (UInt16)(controlBit & (0x0F >> 1));
			    if( typeFlags == 0 ) { StreamHelper.Skip(stream, sizeof(sbyte) ); }
			    else if( typeFlags == 1 ) { StreamHelper.Skip(stream, sizeof(Int16) ); }
			    else if( typeFlags == 2 ) { StreamHelper.Skip(stream, sizeof(Int32) ); }
			    else if( typeFlags == 3 ) { StreamHelper.Skip(stream, sizeof(Int64) ); }
			    else if( typeFlags == 4 ) 
			    {
			    	// For type 4 the field's own Int32 length comes first and gives how many bytes
			    	// to skip.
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
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
			{
				return false;
			}
			if( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out promotionKey, bRequareByteOrder) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// Falls back to "{}" if the nested userKey cannot produce its JSON.
        /// </summary>
        public override string ToString()
        {
		    JsonObjectCollection jsonRoot = new JsonObjectCollection();
		
		    if( SaveJSON(jsonRoot) == false )
		    {
			    return "{}";
		    }
		
		    return jsonRoot.ToString();
        }
		
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection jsoc_userKey = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON(jsoc_userKey) )
			{
				return false;
			}
			Json_root.Add(jsoc_userKey);
			// The key is added as a plain string value after userKey; an empty key gives an empty
			// JSON string.
			Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
            return true;
        }
    }
} // CasinoStar
} // CALVOBEX
