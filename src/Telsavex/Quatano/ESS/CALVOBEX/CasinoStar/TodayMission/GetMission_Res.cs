/*
 * Defines a response message with a sequence key, an error code and two MissionInfo blocks, and
 * converts it to and from a binary stream and to JSON. The wire order is seqKey, errorCode,
 * todayMissionInfo, weeklyMissionInfo, then one optional-count byte that Save always writes as
 * zero. Load reads the same order, stops at the first part that fails, and skips any optional
 * entries after the fixed fields. The two MissionInfo fields are separate instances and keep their
 * own state.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission
{
	#region GetMission_Res
	/**
	 * GetMission_Res
	 * GetMission_Res
	 */
	public class GetMission_Res : IDarMsg
	{
		#region Member Variable
		public uint seqKey;
		public uint errorCode;
		public MissionInfo todayMissionInfo = new MissionInfo();
		public MissionInfo weeklyMissionInfo = new MissionInfo();
		#endregion
		#region Constructor
		/**
		 * constructor
		 */	
		public GetMission_Res()
		{
			Init();
		}
		#endregion
		#region Message Identifier
		public static uint msgid_ = 3483853666;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::TodayMission::GetMission_Res";
		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}
		#endregion
		#region Member Function
		/**
		 * Member variable initializer
		 */
		public void Init()
		{
			seqKey = 0;
			// Init resets only the two scalar fields; the MissionInfo blocks are left as the field
			// initializers created them.
			errorCode = 0;
		}
		/**
		 * Member variable cleaner
		 */
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			// Clear, unlike Init, also empties both nested MissionInfo blocks.
			todayMissionInfo.Clear();
			weeklyMissionInfo.Clear();
		}
		/**
		 * Generator of a new instance
		 */
		public IDarMsg NewInstance()
		{
			IDarMsg newInstance = new GetMission_Res();
			return newInstance;
		}
		/**
		 * Length calculator
		 */
		public int GetLength()
		{
			int nLength = 0;
			nLength += sizeof(uint);			// seqKey
			nLength += sizeof(uint);			// errorCode
			nLength += todayMissionInfo.GetLength();			// todayMissionInfo
			nLength += weeklyMissionInfo.GetLength();			// weeklyMissionInfo
			// Adds the optional-count byte, so for MissionInfo lengths T and W the total is 4 + 4
			// + T + W + 1, which matches Save rather than SaveWithoutOptional.
			nLength += sizeof(byte);			// EOM
			return nLength;
		}
		/**
		 * Save(Serialization)
		 */
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// seqKey
			StreamHelper.Save(stream, errorCode);			// errorCode
			if(!todayMissionInfo.Save(stream)) return false;			// todayMissionInfo
			if(!weeklyMissionInfo.Save(stream)) return false;			// weeklyMissionInfo
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}
		/**
		 * Save(Serialization)
		 */
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// seqKey
			StreamHelper.Save(stream, errorCode);			// errorCode
			if(!todayMissionInfo.Save(stream)) return false;			// todayMissionInfo
			if(!weeklyMissionInfo.Save(stream)) return false;			// weeklyMissionInfo
			return true;
		}
		/**
		 * Load(Deserialization)
		 */
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(!todayMissionInfo.Load(stream, bRequareByteOrder)) return false;
			// If this load fails, seqKey, errorCode and todayMissionInfo already hold the values
			// read from the new stream.
			if(!weeklyMissionInfo.Load(stream, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
				// Each optional entry is a two-byte tag whose low three bits give the payload: 0
				// to 3 mean 1, 2, 4 or 8 bytes, and 4 means an int length followed by that many
				// bytes.
				type = (ushort)(type & 0x07);
				if(type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(type == 4) // string
				{
					int strLen = 0;
					// For a string entry the length is read first; with a length of 5, five bytes
					// are skipped and the loop moves on to the next tag.
					if(!StreamHelper.Load(stream, out strLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, strLen);
				}
			}
			return true;
		}
		/**
		 * Load(Deserialization)
		 */
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			if(!todayMissionInfo.Load(stream, bRequareByteOrder)) return false;
			if(!weeklyMissionInfo.Load(stream, bRequareByteOrder)) return false;
			return true;
		}
		#endregion
		
		#region JSON	
		public override string ToString()
		{
			JsonObjectCollection JsonMessage = new JsonObjectCollection();
			// If either nested block fails to render, the partly filled collection is dropped and
			// "{}" is returned.
			if(!SaveJSON(JsonMessage)) return "{}";
			return JsonMessage.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{ 
			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			Json_root.Add( new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection JsontodayMissionInfo = new JsonObjectCollection("todayMissionInfo");
			if(!todayMissionInfo.SaveJSON(JsontodayMissionInfo)) return false;
			Json_root.Add(JsontodayMissionInfo);
			JsonObjectCollection JsonweeklyMissionInfo = new JsonObjectCollection("weeklyMissionInfo");
			if(!weeklyMissionInfo.SaveJSON(JsonweeklyMissionInfo)) return false;
			Json_root.Add(JsonweeklyMissionInfo);
			return true;
		}
		#endregion
	}
	#endregion
}
