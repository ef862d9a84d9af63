/*
 * Defines a response message with a sequence key, an error code and one MissionInfo block,
 * converted to and from a binary stream and to JSON. Save writes seqKey, errorCode and the block,
 * then a zero optional-count byte; Load reads them in that order and passes over any optional
 * entries. SaveWithoutOptional and LoadWithoutOptional handle the fixed fields only and must be
 * used as a pair, since a stream written by Save ends with one extra byte.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission
{
	#region SkipMission_Res
	/**
	 * SkipMission_Res
	 * SkipMission_Res
	 */
	public class SkipMission_Res : IDarMsg
	{
		#region Member Variable
		public uint seqKey;
		public uint errorCode;
		public MissionInfo missionInfo = new MissionInfo();
		#endregion
		#region Constructor
		/**
		 * constructor
		 */	
		public SkipMission_Res()
		{
			Init();
		}
		#endregion
		#region Message Identifier
		public static uint msgid_ = 3438093845;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::TodayMission::SkipMission_Res";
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
			// Init zeroes the two numbers but does not touch missionInfo; Clear resets all three.
			errorCode = 0;
		}
		/**
		 * Member variable cleaner
		 */
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			missionInfo.Clear();
		}
		/**
		 * Generator of a new instance
		 */
		public IDarMsg NewInstance()
		{
			IDarMsg newInstance = new SkipMission_Res();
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
			nLength += missionInfo.GetLength();			// missionInfo
			// With a MissionInfo length of M the total is 4 + 4 + M + 1, one byte more than
			// SaveWithoutOptional produces.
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
			if(!missionInfo.Save(stream)) return false;			// missionInfo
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
			if(!missionInfo.Save(stream)) return false;			// missionInfo
			return true;
		}
		/**
		 * Load(Deserialization)
		 */
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;
			// The byte-order flag is passed on unchanged to the nested block.
			if(!missionInfo.Load(stream, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// Each pass reads one two-byte tag; if that read fails, Load returns false.
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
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
					// A string entry is an int length followed by that many bytes, which are
					// skipped unread.
					int strLen = 0;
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
			if(!missionInfo.Load(stream, bRequareByteOrder)) return false;
			return true;
		}
		#endregion
		
		#region JSON	
		public override string ToString()
		{
			JsonObjectCollection JsonMessage = new JsonObjectCollection();
			// A failed nested render gives "{}" rather than the partial object.
			if(!SaveJSON(JsonMessage)) return "{}";
			return JsonMessage.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{ 
			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			// errorCode is written as a JSON number next to seqKey, before the missionInfo object.
			Json_root.Add( new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection JsonmissionInfo = new JsonObjectCollection("missionInfo");
			if(!missionInfo.SaveJSON(JsonmissionInfo)) return false;
			Json_root.Add(JsonmissionInfo);
			return true;
		}
		#endregion
	}
	#endregion
}
