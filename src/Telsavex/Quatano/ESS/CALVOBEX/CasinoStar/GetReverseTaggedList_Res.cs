/*
 * Serializes a message of seqKey, errorCode, a user ID, taggedType and a reverse-tagged list, in
 * that order, followed by an optional-entry count of zero. The user ID and the list each write,
 * read, size and render themselves; this class only sequences them and stops at the first one that
 * fails. Load then skips any optional entries by size class since none are handled, and the
 * WithoutOptional pair omits the count byte entirely.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/**	
	 * @class GetReverseTaggedList_Res 
	**/
	public class GetReverseTaggedList_Res: IDarMsg
	{
		public GetReverseTaggedList_Res(){ Init();}
		public UInt32 GetMessageId(){return msgid_;}
		public string GetMessageName(){return msgname_;}

		public UInt32 seqKey;
		public UInt32 errorCode;
		/// <summary>
		/// A UserId, not the UserKey the other messages here carry; it sizes and serializes itself.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserId userId  = new Telsavex.Quatano.Odin.UserManager.UserId();
		public Int32 taggedType;
		/// <summary>
		/// Its type lives in Telsavex.Quatano.CALVOBEX.CasinoStar, outside this message's ESS
		/// namespace.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.ReverseTaggedList reverseTaggedList  = new Telsavex.Quatano.CALVOBEX.CasinoStar.ReverseTaggedList();

		/// <summary>
		/// Leaves userId and reverseTaggedList as their field initializers built them.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			taggedType = 0;
		}
		/// <summary>
		/// Clears both nested objects as well, which Init does not.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userId.Clear(); 
			taggedType = 0;
			reverseTaggedList.Clear(); 
		}
		public IDarMsg NewInstance() { return new GetReverseTaggedList_Res(); }

		/// <summary>
		/// Fixed cost is 4 + 4 + 4 + 1 = 13 bytes, added to the lengths userId and
		/// reverseTaggedList report.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 size = 0;
			size += sizeof(UInt32);	// seqKey
			size += sizeof(UInt32);	// errorCode
			size += userId.GetLength();
			size += sizeof(Int32);	// taggedType
			size += reverseTaggedList.GetLength();
			size += sizeof(byte); // count of optional message
			return size;
		}

		public static UInt32 msgid_ = 3031589907;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetReverseTaggedList_Res";
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(false == userId.Save(stream)) return false;

			StreamHelper.Save(stream, taggedType);
			// If the list fails to save, false is returned after the earlier fields were already
			// written to the stream.
			if(false == reverseTaggedList.Save(stream)) return false;

				
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);

			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(false == userId.Save(stream)) return false;

			StreamHelper.Save(stream, taggedType);
			if(false == reverseTaggedList.Save(stream)) return false;

				
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(false == userId.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;
			// The list is read last among the fixed fields, so its own Load must consume exactly
			// its bytes before the count byte can be found.
			if(false == reverseTaggedList.Load(stream, bRequareByteOrder)) return false;


			byte optionalCount = 0;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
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
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(false == userId.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;
			if(false == reverseTaggedList.Load(stream, bRequareByteOrder)) return false;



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
		/// Nested objects are added only after they render; a failure leaves the earlier fields in
		/// Json_root and returns false.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
				Json_root.Add(new JsonNumericValue("seqKey", seqKey));
				Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			{ var collection = new JsonObjectCollection("userId"); if (false == userId.SaveJSON(collection)) {return false;}Json_root.Add(collection) ;}
			Json_root.Add(new JsonNumericValue("taggedType", taggedType));
			{ var collection = new JsonObjectCollection("reverseTaggedList"); if (false == reverseTaggedList.SaveJSON(collection)) {return false;}Json_root.Add(collection) ;}

			return true;
		}
	}
}
