/*
 * Defines a message that carries a single MissionInfo block and converts it to and from a binary
 * stream and to JSON. Save writes the block followed by a zero optional-count byte, and Load reads
 * the block and then skips any optional entries that follow. The WithoutOptional pair reads and
 * writes the block alone, with no trailing byte.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission
{
	#region MissionInfo_noti
	/**
	 * MissionInfo_noti
	 * MissionInfo_noti
	 */
	public class MissionInfo_noti : IDarMsg
	{
		#region Member Variable
		/// <summary>
		/// The field name starts with a capital letter, and SaveJSON uses the same spelling as the
		/// JSON key.
		/// </summary>
		public MissionInfo TodayMissionInfo = new MissionInfo();
		#endregion
		#region Constructor
		/**
		 * constructor
		 */	
		public MissionInfo_noti()
		{
			// Init has nothing to reset here; the only field is the nested block created by its
			// initializer.
			Init();
		}
		#endregion
		#region Message Identifier
		public static uint msgid_ = 2363363138;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::TodayMission::MissionInfo_noti";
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
		}
		/**
		 * Member variable cleaner
		 */
		public void Clear()
		{
			TodayMissionInfo.Clear();
		}
		/**
		 * Generator of a new instance
		 */
		public IDarMsg NewInstance()
		{
			IDarMsg newInstance = new MissionInfo_noti();
			return newInstance;
		}
		/**
		 * Length calculator
		 */
		public int GetLength()
		{
			int nLength = 0;
			nLength += TodayMissionInfo.GetLength();			// TodayMissionInfo
			// For a MissionInfo length of M the total is M + 1, the extra byte being the optional
			// count that Save writes.
			nLength += sizeof(byte);			// EOM
			return nLength;
		}
		/**
		 * Save(Serialization)
		 */
		public bool Save(BinaryWriter stream)
		{
			if(!TodayMissionInfo.Save(stream)) return false;			// TodayMissionInfo
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}
		/**
		 * Save(Serialization)
		 */
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!TodayMissionInfo.Save(stream)) return false;			// TodayMissionInfo
			return true;
		}
		/**
		 * Load(Deserialization)
		 */
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!TodayMissionInfo.Load(stream, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			// A count of zero, which is what Save always writes, skips the loop, and the load
			// succeeds right after the block.
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
				// Masking keeps only the low three bits, so tags 8 and 0 both mean a one-byte
				// payload.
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
			if(!TodayMissionInfo.Load(stream, bRequareByteOrder)) return false;
			return true;
		}
		#endregion
		
		#region JSON	
		public override string ToString()
		{
			JsonObjectCollection JsonMessage = new JsonObjectCollection();
			// Returns "{}" when the nested block fails to render.
			if(!SaveJSON(JsonMessage)) return "{}";
			return JsonMessage.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{ 
			JsonObjectCollection JsonTodayMissionInfo = new JsonObjectCollection("TodayMissionInfo");
			if(!TodayMissionInfo.SaveJSON(JsonTodayMissionInfo)) return false;
			Json_root.Add(JsonTodayMissionInfo);
			return true;
		}
		#endregion
	}
	#endregion
}
