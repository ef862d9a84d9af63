/*
 * Packs a sequence number and a user key into one message that can be written to or read from a
 * binary stream and rendered as JSON. Save writes seqKey, then userKey, then a one-byte count of
 * optional entries that is always zero here. Load reads the same order and then steps over any
 * optional entries a sender appended. The WithoutOptional pair leaves out that count byte, so a
 * stream must be read by the method that matches the one that wrote it.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/**	
	 * @class GetRecommendList_Req 
	**/
	public class GetRecommendList_Req: IDarMsg
	{
		public GetRecommendList_Req(){ Init();}
		public UInt32 GetMessageId(){return msgid_;}
		public string GetMessageName(){return msgname_;}

		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey  = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>
		/// Sets only seqKey; userKey already exists from its field initializer and is not reset
		/// here.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}
		/// <summary>
		/// Unlike Init this also clears the nested userKey, so call it before refilling a reused
		/// instance.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear(); 
		}
		public IDarMsg NewInstance() { return new GetRecommendList_Req(); }

		/// <summary>
		/// Mirrors Save, not SaveWithoutOptional: 4 bytes of seqKey, userKey's own length, and 1
		/// count byte, so a userKey reporting 10 bytes gives 15.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 size = 0;
			size += sizeof(UInt32);	// seqKey
			size += userKey.GetLength();
			size += sizeof(byte); // count of optional message
			return size;
		}

		public static UInt32 msgid_ = 3356552908;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetRecommendList_Req";
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) return false;

				
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);

			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) return false;

				
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;


			byte optionalCount = 0;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// Each entry starts with a 16-bit header whose bits above the lowest three are the
			// field ID and whose low three bits give the value's size class; no IDs are handled
			// here, so every entry goes to the skip chain below.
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
					// Size class 4 has no fixed width: an Int32 prefix read first gives how many
					// bytes to skip.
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
			{ var collection = new JsonObjectCollection("userKey"); if (false == userKey.SaveJSON(collection)) {return false;}Json_root.Add(collection) ;}

			return true;
		}
	}
}
