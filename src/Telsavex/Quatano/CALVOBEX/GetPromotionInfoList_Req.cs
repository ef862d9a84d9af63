/*
 * Request message carrying a sequence key, a UserKey and a list of Facebook id strings, with
 * binary and JSON conversion. The list is written as an Int32 element count followed by each
 * string, and is read back by that count. Save adds a zero optional-field count after the list,
 * and Load reads that count and uses it to skip trailing fields; the WithoutOptional pair omits
 * that byte. Load appends to fbidList rather than replacing it, so a reused instance needs Clear
 * or Init before loading.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX
{
namespace CasinoStar
{
    public class GetPromotionInfoList_Req : IDarMsg
    {
        public static uint msgid_ = (uint)2870291989;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetPromotionInfoList_Req";
        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

		public UInt32 seqKey = (uint)0;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();	// 이용자 키
		public List<string> fbidList = new List<string>();	// Facebook계정 리스트

        public GetPromotionInfoList_Req()
        {
            Init();
        }

        /// <summary>
        /// Empties fbidList but leaves userKey untouched; Clear resets both.
        /// </summary>
        public void Init()
        {
		    seqKey = (uint)0;
		    fbidList.Clear();
        }

        public void Clear()
        {
		    seqKey = (uint)0;
		    userKey.Clear();
		    fbidList.Clear();
        }
        public IDarMsg NewInstance()
        {
            GetPromotionInfoList_Req inst = new GetPromotionInfoList_Req();
            return inst;
        }
        /// <summary>
        /// Each string costs a 4-byte prefix plus its encoded bytes, on top of the 4-byte count.
        /// With a userKey length U and two ids that encode to 3 and 7 bytes, the total is 4 + U + 4
        /// + (4 + 3) + (4 + 7) + 1 = U + 27.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += sizeof(UInt32);
            length += userKey.GetLength();
            length += sizeof(Int32);
            for(int i = 0; i < fbidList.Count; ++i)
            {
                length += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(fbidList[i]);
            }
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
			// The count is written before the elements so that Load knows how many strings follow;
			// an empty list writes only a zero.
			int fbidList_size = (int)fbidList.Count;
			StreamHelper.Save( stream, fbidList_size );
			for(int i = 0; i < fbidList.Count; ++i)
			{
				StreamHelper.Save(stream, fbidList[i]);
			}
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
			int fbidList_size = (int)fbidList.Count;
			StreamHelper.Save( stream, fbidList_size );
			for(int i = 0; i < fbidList.Count; ++i)
			{
				StreamHelper.Save(stream, fbidList[i]);
			}
            return true;
        }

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
			int fbidList_size;
			if( !StreamHelper.Load( stream, out fbidList_size, bRequareByteOrder ) )
			{
				return false;
			}
			// A zero or negative count runs this loop no times, and each loaded string is appended
			// after any entries already present.
			for(int i = 0; i < fbidList_size; ++i)
			{
				string temp;
				if( !StreamHelper.Load(stream, out temp, bRequareByteOrder) )
				{
					return false;
				}
				fbidList.Add(temp);
			}
			byte optionalFieldCount;
			if( !StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder) )
			{
				return false;
			}
            // Each optional field is skipped by its type: types 0 to 3 are fixed sizes of 1, 2, 4
            // and 8 bytes, and type 4 is a length-prefixed body.
            for (uint i = 0; i < optionalFieldCount; ++i)
            {
                UInt16 controlBit; 
			    if( !StreamHelper.Load(stream, out controlBit, bRequareByteOrder) )
			    {
				    return false;
			    }
			    // The mask keeps the low three bits, so a controlBit of 0x0011 gives type 1 and
			    // two bytes are skipped.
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
        /// Reads the layout that SaveWithoutOptional writes; running Load on that output would take
        /// whatever bytes follow the list as the optional-field count.
        /// </summary>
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
			int fbidList_size;
			if( !StreamHelper.Load( stream, out fbidList_size, bRequareByteOrder ) )
			{
				return false;
			}
			for(int i = 0; i < fbidList_size; ++i)
			{
				string temp;
				if( !StreamHelper.Load(stream, out temp, bRequareByteOrder) )
				{
					return false;
				}
				fbidList.Add(temp);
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
		
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection jsoc_userKey = new JsonObjectCollection("userKey");
			if( !userKey.SaveJSON(jsoc_userKey) )
			{
				return false;
			}
			Json_root.Add(jsoc_userKey);
			// Each id becomes an array element named fbidList; an empty list still adds an empty
			// array to the root.
			JsonArrayCollection jsonc_fbidList = new JsonArrayCollection("fbidList");
			for(int i = 0; i < fbidList.Count; ++i)
			{
				jsonc_fbidList.Add(new JsonStringValue("fbidList", fbidList[i]));
			}
			Json_root.Add(jsonc_fbidList);
            return true;
        }
    }
} // CasinoStar
} // CALVOBEX
