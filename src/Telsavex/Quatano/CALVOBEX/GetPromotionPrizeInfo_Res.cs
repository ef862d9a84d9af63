/*
 * Reply message that returns a sequence key, an error code and one PromotionInfo, serialized to a
 * binary stream and to JSON. Save writes the two numbers and then lets the nested object write
 * itself, ending with a zero optional-field count. Load reads the same order and skips any
 * optional fields the count announces. SaveWithoutOptional and LoadWithoutOptional drop that count
 * byte and must be paired with each other.
 */
using System;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX
{
namespace CasinoStar
{
    public class GetPromotionPrizeInfo_Res : IDarMsg
    {
        public static uint msgid_ = (uint)895512925;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetPromotionPrizeInfo_Res";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

		public UInt32 seqKey = (uint)0;
		public UInt32 errorcode = (uint)0;
		public PromotionInfo promotionInfo = new PromotionInfo();	// 프로모션정보

        public GetPromotionPrizeInfo_Res()
        {
            Init();
        }

        /// <summary>
        /// Resets the two numbers only; promotionInfo keeps its contents until Clear is called.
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
		    promotionInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            GetPromotionPrizeInfo_Res inst = new GetPromotionPrizeInfo_Res();
            return inst;
        }
        /// <summary>
        /// Two 4-byte numbers, the nested length and one count byte; with promotionInfo at 20 the
        /// total is 4 + 4 + 20 + 1 = 29.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(UInt32);
            length += sizeof(UInt32);
            length += promotionInfo.GetLength();
            length += sizeof(byte);
            return length;
        }
        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			// A failure here returns false with seqKey and errorcode already written.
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
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if( !promotionInfo.Save(stream) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// The nested promotionInfo reads its own bytes between errorcode and the optional-field
        /// count, so its layout must match what its Save wrote.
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
			if( !promotionInfo.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			byte optionalFieldCount;
			if( !StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder) )
			{
				return false;
			}
            // Runs once per announced optional field and returns false if a control word or a
            // type-4 length cannot be read.
            for (uint i = 0; i < optionalFieldCount; ++i)
            {
                UInt16 controlBit; 
			    if( !StreamHelper.Load(stream, out controlBit, bRequareByteOrder) )
			    {
				    return false;
			    }
			    // For a controlBit of 0x0008 the mask gives 0, so a single byte is skipped.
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
			if( !promotionInfo.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// Returns "{}" if promotionInfo fails to produce its JSON.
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
		
        /// <summary>
        /// The numbers are added before the nested object, so a failed promotionInfo leaves seqKey
        /// and errorcode in the root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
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
