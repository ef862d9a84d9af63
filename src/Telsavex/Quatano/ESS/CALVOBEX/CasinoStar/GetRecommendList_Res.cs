/*
 * Serializes a message made of seqKey, errorCode and a user key, in that fixed order, followed by
 * an optional-entry count that Save always writes as zero. Load reads the three fields back, then
 * decodes and discards every optional entry by its size class, since this message defines none.
 * SaveJSON emits the same fields under their own names, with the user key as a nested object.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/**	
	 * @class GetRecommendList_Res 
	**/
	public class GetRecommendList_Res: IDarMsg
	{
		public GetRecommendList_Res(){ Init();}
		public UInt32 GetMessageId(){return msgid_;}
		public string GetMessageName(){return msgname_;}

		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey  = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear(); 
		}
		public IDarMsg NewInstance() { return new GetRecommendList_Res(); }

		/// <summary>
		/// Adds 4 + 4 + 1 fixed bytes to userKey's length, so the result is always 9 more than
		/// userKey reports.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 size = 0;
			size += sizeof(UInt32);	// seqKey
			size += sizeof(UInt32);	// errorCode
			size += userKey.GetLength();
			size += sizeof(byte); // count of optional message
			return size;
		}

		public static UInt32 msgid_ = 1089836244;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetRecommendList_Res";
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(false == userKey.Save(stream)) return false;

				
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);

			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(false == userKey.Save(stream)) return false;

				
			return true;
		}

		/// <summary>
		/// Stops at the first failed read and returns false; fields read before it keep their new
		/// values, so Clear the instance before retrying.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;


			byte optionalCount = 0;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort valueTmp = 0;
				if(false == StreamHelper.Load(stream, out valueTmp, bRequareByteOrder)) return false;
				// Example: a header of 19 gives ID 19 >> 3 = 2 and size class 19 & 7 = 3, so the
				// loop skips 8 bytes.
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
					// Size classes 0 to 3 map to 1, 2, 4 and 8 bytes.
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
					Int32 temp_length = 0;
					if(false == StreamHelper.Load(stream, out temp_length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, temp_length);
				}
			}
			return true;				
		}
		
		/// <summary>
		/// Reads the same three fields without the count byte; use only on data written by
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;



			return true;				
		}
		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();
			if(false == SaveJSON(rootCollection))
				return "{}";
			return rootCollection.ToString();
		}
		/// <summary>
		/// Adds seqKey and errorCode first; if userKey fails to render, the method returns false
		/// with those two already in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
				Json_root.Add(new JsonNumericValue("seqKey", seqKey));
				Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			{ var collection = new JsonObjectCollection("userKey"); if (false == userKey.SaveJSON(collection)) {return false;}Json_root.Add(collection) ;}

			return true;
		}
	}
}
