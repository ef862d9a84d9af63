/*
 * Reply message pairing a sequence key and an error code with a UserKey and a PromotionInfoList,
 * converted to and from a binary stream and to JSON. The two nested objects serialize themselves
 * inside Save, Load and SaveJSON, and a failure in either stops the outer call with false. Save
 * ends with a zero optional-field count that Load reads and skips past. The WithoutOptional pair
 * leaves that byte out, so those two methods must be used together.
 */
using System;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX
{
namespace CasinoStar
{
    public class GetPromotionInfoList_Res : IDarMsg
    {
        public static uint msgid_ = (uint)1102173517;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetPromotionInfoList_Res";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

		public UInt32 seqKey = (uint)0;
		public UInt32 errorcode = (uint)0;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 이용자 키
		public PromotionInfoList promotionInfoList = new PromotionInfoList();

        public GetPromotionInfoList_Res()
        {
            Init();
        }

        /// <summary>
        /// Resets only the two numeric fields; the nested objects keep their contents, and Clear is
        /// the call that also empties them.
        /// </summary>
        public void Init()
        {
		    seqKey = (uint)0;
		    errorcode = (uint)0;
        }

        public void Clear()
        {
		    seqKey = (uint)0;
		    errorcode = (uint)0;
		    userKey.Clear();
		    promotionInfoList.Clear();
        }
        public IDarMsg NewInstance()
        {
            GetPromotionInfoList_Res inst = new GetPromotionInfoList_Res();
            return inst;
        }
        /// <summary>
        /// Only the numeric fields have fixed sizes here, and the two nested lengths come from
        /// their own GetLength. With userKey at 16 and the list at 40, the total is 4 + 4 + 16 + 40
        /// + 1 = 65.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(UInt32);
            length += sizeof(UInt32);
            length += userKey.GetLength();
            length += promotionInfoList.GetLength();
            length += sizeof(byte);
            return length;
        }
        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if( !userKey.Save(stream) )
			{
				return false;
			}
			// Runs only after userKey has been written, so a failure here leaves seqKey, errorcode
			// and userKey already in the stream.
			if( !promotionInfoList.Save(stream) )
			{
				return false;
			}
			byte optionalFieldCount = 0;
			StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if( !userKey.Save(stream) )
			{
				return false;
			}
			if( !promotionInfoList.Save(stream) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// Reads in the exact order Save writes; the nested loads consume their own bytes, so the
        /// optional-field count is read only after both of them succeed.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
			{
				return false;
			}
			if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
			{
				return false;
			}
			if( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if( !promotionInfoList.Load(stream, bRequareByteOrder) )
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
			    // Bits above the lowest three are ignored, so a controlBit of 0x0103 gives type 3
			    // and eight bytes are skipped.
			    UInt16 typeFlags = (UInt16)(controlBit & (0x0F >> 1));
			    if( typeFlags == 0 ) { StreamHelper.Skip(stream, sizeof(sbyte) ); }
			    else if( typeFlags == 1 ) { StreamHelper.Skip(stream, sizeof(Int16) ); }
			    else if( typeFlags == 2 ) { StreamHelper.Skip(stream, sizeof(Int32) ); }
			    else if( typeFlags == 3 ) { StreamHelper.Skip(stream, sizeof(Int64) ); }
			    else if( typeFlags == 4 ) 
			    {
			    	// A type-4 field's length is read with the same byte-order flag as the other
			    	// fields before its body is skipped.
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
			if( !StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
			{
				return false;
			}
			if( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if( !promotionInfoList.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// Yields "{}" whenever any nested SaveJSON fails, rather than partial JSON.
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
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection jsoc_userKey = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON(jsoc_userKey) )
			{
				return false;
			}
			Json_root.Add(jsoc_userKey);
			// promotionInfoList is nested as a named object and added only if its SaveJSON
			// succeeds; on failure the root already holds the earlier entries.
			JsonObjectCollection jsoc_promotionInfoList = new JsonObjectCollection("promotionInfoList");
			if( !promotionInfoList.SaveJSON(jsoc_promotionInfoList) )
			{
				return false;
			}
			Json_root.Add(jsoc_promotionInfoList);
            return true;
        }
    }
} // CasinoStar
} // CALVOBEX
