/*
 * Serializes a message of seqKey, errorCode, a user key and a 64-bit tableUid, followed by an
 * optional-entry count of zero. Load reads that order back, then walks any optional entries and
 * discards each by its size class because none are recognized. The WithoutOptional methods drop
 * the count byte, and SaveJSON renders tableUid as text.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/**	
	 * @class GetRecommendedTableInfo_Res 
	**/
	public class GetRecommendedTableInfo_Res: IDarMsg
	{
		public GetRecommendedTableInfo_Res(){ Init();}
		public UInt32 GetMessageId(){return msgid_;}
		public string GetMessageName(){return msgname_;}

		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey  = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Int64 tableUid;

		/// <summary>
		/// Resets the scalars only; userKey is left as its field initializer built it.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			tableUid = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear(); 
			tableUid = 0;
		}
		public IDarMsg NewInstance() { return new GetRecommendedTableInfo_Res(); }

		/// <summary>
		/// The fixed part is 4 + 4 + 8 + 1 = 17 bytes, added to userKey's own length.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 size = 0;
			size += sizeof(UInt32);	// seqKey
			size += sizeof(UInt32);	// errorCode
			size += userKey.GetLength();
			size += sizeof(Int64);	// tableUid
			size += sizeof(byte); // count of optional message
			return size;
		}

		public static UInt32 msgid_ = 2311460208;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetRecommendedTableInfo_Res";
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(false == userKey.Save(stream)) return false;

			// Follows userKey on the wire, so Load must finish userKey before reading these 8
			// bytes.
			StreamHelper.Save(stream, tableUid);

				
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);

			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(false == userKey.Save(stream)) return false;

			StreamHelper.Save(stream, tableUid);

				
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;


			byte optionalCount = 0;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// With a one-byte count, this loop runs at most 255 times.
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort valueTmp = 0;
				if(false == StreamHelper.Load(stream, out valueTmp, bRequareByteOrder)) return false;
				ushort optionalID = (ushort)(valueTmp >> 3);
				ushort limitType = (ushort)(valueTmp & ((1 << 3)-1));
				switch(optionalID)
				{
				}
				if(limitType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(limitType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(limitType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(limitType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(limitType == 4)
				{
					// The Int32 prefix is read with the same byte-order flag as every other field
					// before its bytes are skipped.
					Int32 temp_length = 0;
					if(false == StreamHelper.Load(stream, out temp_length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, temp_length);
				}
			}
			return true;				
		}
		
		/// <summary>
		/// Counterpart to SaveWithoutOptional: reads the four fields and expects no count byte
		/// after tableUid.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;



			return true;				
		}
		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();
			if(false == SaveJSON(rootCollection))
				return "{}";
			return rootCollection.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
				Json_root.Add(new JsonNumericValue("seqKey", seqKey));
				Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			{ var collection = new JsonObjectCollection("userKey"); if (false == userKey.SaveJSON(collection)) {return false;}Json_root.Add(collection) ;}
			// Written as decimal text rather than a JSON number, so the full 64-bit value is kept
			// exactly whatever number type a JSON reader uses.
			Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));

			return true;
		}
	}
}
