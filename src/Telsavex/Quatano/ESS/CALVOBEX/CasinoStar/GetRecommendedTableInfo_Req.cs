/*
 * Builds a request carrying seqKey, a user key, two strings and a channel code, plus recommandType
 * sent as the one optional entry rather than as a fixed field. Save writes the fixed fields, a
 * count of 1, a header and the Int32 value. Load reads the fixed fields and then scans optional
 * entries, keeping entry 141 and skipping any other by its size class. SaveWithoutOptional and
 * LoadWithoutOptional cover only the fixed fields, so recommandType travels only through Save and
 * Load.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/**	
	 * @class GetRecommendedTableInfo_Req 
	**/
	public class GetRecommendedTableInfo_Req: IDarMsg
	{
		public GetRecommendedTableInfo_Req(){ Init();}
		public UInt32 GetMessageId(){return msgid_;}
		public string GetMessageName(){return msgname_;}

		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey  = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public string gameId;
		public string subGameId;
		public Int32 channelCode;
		/// <summary>
		/// Carried as optional entry 141; a reader with no case for 141 steps over its 4 bytes by
		/// size class.
		/// </summary>
		public Int32 recommandType;

		public void Init()
		{
			seqKey = 0;
			gameId = string.Empty;
			subGameId = string.Empty;
			channelCode = 0;
			recommandType = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear(); 
			gameId = string.Empty;
			subGameId = string.Empty;
			channelCode = 0;
			recommandType = 0;
		}
		public IDarMsg NewInstance() { return new GetRecommendedTableInfo_Req(); }

		/// <summary>
		/// Each string costs a 4-byte prefix plus its byte count under StreamHelper's default
		/// encoder, and the last 6 bytes are the recommandType header and value; with a 10-byte
		/// userKey and two 3-byte strings the total is 4 + 10 + 7 + 7 + 4 + 1 + 2 + 4 = 39.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 size = 0;
			size += sizeof(UInt32);	// seqKey
			size += userKey.GetLength();
			size += sizeof(UInt32);	// gameId
			size += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			size += sizeof(UInt32);	// subGameId
			size += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
			size += sizeof(Int32);	// channelCode
			size += sizeof(byte); // count of optional message
			size += sizeof(ushort);	// recommandType_ID
			size += sizeof(Int32);	// recommandType
			return size;
		}

		public static UInt32 msgid_ = 1139328491;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetRecommendedTableInfo_Req";
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) return false;

			StreamHelper.Save(stream, gameId);

			StreamHelper.Save(stream, subGameId);

			StreamHelper.Save(stream, channelCode);
				
			byte optionalCount = 1;
			StreamHelper.Save(stream, optionalCount);

			// 1130 = 141 * 8 + 2, so the header encodes ID 141 with size class 2 (4 bytes),
			// matching the Int32 written next and the case in Load.
			ushort optional_recommandType_id = 1130;
			StreamHelper.Save(stream, optional_recommandType_id);
			StreamHelper.Save(stream, recommandType);
			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) return false;

			StreamHelper.Save(stream, gameId);

			StreamHelper.Save(stream, subGameId);

			StreamHelper.Save(stream, channelCode);
				
			return true;
		}

		/// <summary>
		/// recommandType is assigned only if entry 141 arrives; otherwise it keeps its prior value.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;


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
				// Reads an Int32 whatever the header's size bits say, then continue bypasses the
				// skip chain because the value is already consumed.
				case 141: // recommandType
					if(false == StreamHelper.Load(stream, out recommandType, bRequareByteOrder)) return false;
					continue;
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
		
		/// <summary>
		/// Leaves recommandType untouched, since the optional block is absent in this form.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load(stream, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if(false == StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;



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
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			// Always included, even when the last Load found no entry 141.
			Json_root.Add(new JsonNumericValue("recommandType", recommandType));

			return true;
		}
	}
}
