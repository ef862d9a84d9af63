/*
 * Holds a reply that carries a ProductMasterInfoList together with a sequence key, an error code
 * and a display id, and converts it to and from a binary stream and to JSON. Save writes the
 * fields in declaration order and ends with a zero count of optional fields. Load reads the same
 * order, then reads that count and skips any optional fields it finds. The WithoutOptional pair
 * uses the same layout minus the trailing count byte, so each method must be read back by its own
 * partner. GetLength reports the size that Save produces.
 */
using System;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX
{
namespace CasinoStar
{
    public class GetProductMasterInfoList_Res : IDarMsg
    {
        /// <summary>
        /// These are static and writable, and GetMessageId and GetMessageName return whatever they
        /// hold at call time, so changing them affects every instance.
        /// </summary>
        public static uint msgid_ = (uint)3259570928;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetProductMasterInfoList_Res";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

		public UInt32 seqKey = (uint)0;
		public UInt32 errorcode = (uint)0;
		public string displayId = string.Empty;
		/// <summary>
		/// Created once with the instance; Init leaves it as constructed, while Clear empties it in
		/// place.
		/// </summary>
		public ProductMasterInfoList result = new ProductMasterInfoList();

        public GetProductMasterInfoList_Res()
        {
            Init();
        }

        public void Init()
        {
		    seqKey = (uint)0;
		    errorcode = (uint)0;
		    displayId = string.Empty;
        }

        public void Clear()
        {
		    seqKey = (uint)0;
		    errorcode = (uint)0;
		    displayId = string.Empty;
		    result.Clear();
        }
        public IDarMsg NewInstance()
        {
            GetProductMasterInfoList_Res inst = new GetProductMasterInfoList_Res();
            return inst;
        }
        /// <summary>
        /// Sums the bytes Save writes: 4 for seqKey, 4 for errorcode, a 4-byte length prefix plus
        /// the encoded bytes of displayId, the nested list's own length, and 1 for the
        /// optional-field count. If displayId encodes to 5 bytes and result reports 12, the total
        /// is 4 + 4 + 9 + 12 + 1 = 30. SaveWithoutOptional writes one byte fewer than this.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(UInt32);
            length += sizeof(UInt32);
            length += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(displayId);
            length += result.GetLength();
            length += sizeof(byte);
            return length;
        }
        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			StreamHelper.Save(stream, displayId);
			// If the nested list fails, the method returns false with the earlier fields already
			// written to the stream.
			if( !result.Save(stream) )
			{
				return false;
			}
			// Save writes no optional fields, so this count is zero here; Load still accepts a
			// nonzero count from other writers.
			byte optionalFieldCount = 0;
			StreamHelper.Save(stream, optionalFieldCount);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			StreamHelper.Save(stream, displayId);
			if( !result.Save(stream) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// Fields are read into this instance in the order Save wrote them, and reading stops at
        /// the first failure, so on false the fields read so far keep their new values.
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
			if( !StreamHelper.Load(stream, out displayId, bRequareByteOrder) )
			{
				return false;
			}
			if( !result.Load(stream, bRequareByteOrder) )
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
			    // 0x0F >> 1 is 7, so only the low three bits select the field type; for a
			    // controlBit of 0x000A the mask gives 2 and four bytes are skipped.
			    UInt16 typeFlags = (UInt16)(controlBit & (0x0F >> 1));
			    if( typeFlags == 0 ) { StreamHelper.Skip(stream, sizeof(sbyte) ); }
			    else if( typeFlags == 1 ) { StreamHelper.Skip(stream, sizeof(Int16) ); }
			    else if( typeFlags == 2 ) { StreamHelper.Skip(stream, sizeof(Int32) ); }
			    else if( typeFlags == 3 ) { StreamHelper.Skip(stream, sizeof(Int64) ); }
			    else if( typeFlags == 4 ) 
			    {
			    	// Type 4 carries its own Int32 length prefix, which is read first so that a
			    	// body of that many bytes can be skipped.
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
			if( !StreamHelper.Load(stream, out displayId, bRequareByteOrder) )
			{
				return false;
			}
			if( !result.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
            return true;
        }

        /// <summary>
        /// Returns "{}" when SaveJSON reports failure, otherwise the JSON text of all fields.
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
			Json_root.Add(new JsonStringValue("displayId", displayId));
			// The nested object is added to the root only after its own SaveJSON succeeds.
			JsonObjectCollection jsoc_result = new JsonObjectCollection("result");
			if( !result.SaveJSON(jsoc_result) )
			{
				return false;
			}
			Json_root.Add(jsoc_result);
            return true;
        }
    }
} // CasinoStar
} // CALVOBEX
