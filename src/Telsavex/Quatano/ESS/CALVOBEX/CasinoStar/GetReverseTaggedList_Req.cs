/*
 * Sends seqKey, a user key and an Int32 taggedType in that fixed order, closed by an
 * optional-entry count that Save sets to zero. Load reads the three fields, then reads the count
 * and skips each optional entry by the size class in its header, as none have a handler. JSON
 * output lists the same three fields, with userKey nested.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/**	
	 * @class GetReverseTaggedList_Req 
	**/
	public class GetReverseTaggedList_Req: IDarMsg
	{
		public GetReverseTaggedList_Req(){ Init();}
		public UInt32 GetMessageId(){return msgid_;}
		public string GetMessageName(){return msgname_;}

		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey  = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// A plain Int32 on the wire, written after userKey.
		/// </summary>
		public Int32 taggedType;

		public void Init()
		{
			seqKey = 0;
			taggedType = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear(); 
			taggedType = 0;
		}
		public IDarMsg NewInstance() { return new GetReverseTaggedList_Req(); }

		/// <summary>
		/// Fixed cost is 4 + 4 + 1 = 9 bytes plus userKey's length.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 size = 0;
			size += sizeof(UInt32);	// seqKey
			size += userKey.GetLength();
			size += sizeof(Int32);	// taggedType
			size += sizeof(byte); // count of optional message
			return size;
		}

		public static UInt32 msgid_ = 1877550772;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetReverseTaggedList_Req";
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) return false;

			StreamHelper.Save(stream, taggedType);
				
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);

			return true;
		}
		
		/// <summary>
		/// Writes the three fields with no trailing count byte, so its output is one byte shorter
		/// than GetLength.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) return false;

			StreamHelper.Save(stream, taggedType);
				
			return true;
		}

		/// <summary>
		/// The flag is passed unchanged to every field read, including userKey's and the optional
		/// headers.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;


			byte optionalCount = 0;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort valueTmp = 0;
				if(false == StreamHelper.Load(stream, out valueTmp, bRequareByteOrder)) return false;
				// For a header of 35: 35 >> 3 = 4 is the ID and 35 & 7 = 3 the size class, so 8
				// bytes are skipped.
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
					Int32 temp_length = 0;
					if(false == StreamHelper.Load(stream, out temp_length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, temp_length);
				}
			}
			return true;				
		}
		
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;



			return true;				
		}
		/// <summary>
		/// Returns "{}" instead of partial JSON if rendering userKey fails.
		/// </summary>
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
			{ var collection = new JsonObjectCollection("userKey"); if (false == userKey.SaveJSON(collection)) {return false;}Json_root.Add(collection) ;}
			Json_root.Add(new JsonNumericValue("taggedType", taggedType));

			return true;
		}
	}
}
