/*
 * Defines a message carrying a sequence key, a UserKey, a mission id string and a count, and
 * converts it to and from a binary stream and to JSON. The binary order is seqKey, userKey,
 * missionId, count, then a zero optional-count byte from Save. This differs from the declaration
 * order, where userKey comes last. Load and LoadWithoutOptional read in that same wire order and
 * stop at the first field that fails. JSON output follows the wire order too.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission
{
	#region SetUserMissionInfo_dlv
	/**
	 * SetUserMissionInfo_dlv
	 * SetUserMissionInfo_dlv
	 */
	public class SetUserMissionInfo_dlv : IDarMsg
	{
		#region Member Variable
		public uint seqKey;
		/// <summary>
		/// Init and Clear set this to an empty string, which counts as zero content bytes in
		/// GetLength.
		/// </summary>
		public string missionId;
		public int count;
		public UserKey userKey = new UserKey();
		#endregion
		#region Constructor
		/**
		 * constructor
		 */	
		public SetUserMissionInfo_dlv()
		{
			Init();
		}
		#endregion
		#region Message Identifier
		public static uint msgid_ = 447806151;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::TodayMission::SetUserMissionInfo_dlv";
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
			missionId = "";
			count = 0;
		}
		/**
		 * Member variable cleaner
		 */
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			// Clear resets the same fields as Init, plus the nested userKey.
			missionId = "";
			count = 0;
		}
		/**
		 * Generator of a new instance
		 */
		public IDarMsg NewInstance()
		{
			IDarMsg newInstance = new SetUserMissionInfo_dlv();
			return newInstance;
		}
		/**
		 * Length calculator
		 */
		public int GetLength()
		{
			int nLength = 0;
			nLength += sizeof(uint);			// seqKey
			nLength += userKey.GetLength();			// userKey
			nLength += sizeof(int);			// missionId(string) - length field
			// Counts encoded bytes, not characters, using StreamHelper.defaultEncoder_. Example:
			// if "abc" encodes to three bytes and userKey has length U, the total is 4 + U + 4 + 3
			// + 4 + 1 = 16 + U.
			nLength += StreamHelper.defaultEncoder_.GetByteCount(missionId);			// missionId(string) - content
			nLength += sizeof(int);			// count
			nLength += sizeof(byte);			// EOM
			return nLength;
		}
		/**
		 * Save(Serialization)
		 */
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// seqKey
			if(!userKey.Save(stream)) return false;			// userKey
			// Written after userKey even though the field is declared before it; a reader has to
			// follow this order.
			StreamHelper.Save(stream, missionId);			// missionId
			StreamHelper.Save(stream, count);			// count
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
			if(!userKey.Save(stream)) return false;			// userKey
			StreamHelper.Save(stream, missionId);			// missionId
			StreamHelper.Save(stream, count);			// count
			return true;
		}
		/**
		 * Load(Deserialization)
		 */
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!userKey.Load(stream, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out missionId, bRequareByteOrder)) return false;
			// By this point seqKey, userKey and missionId hold the new values, even if count then
			// fails to load.
			if(!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
				// The tag is masked to its low three bits before the code chooses how many payload
				// bytes to skip.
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
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!userKey.Load(stream, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out missionId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
			return true;
		}
		#endregion
		
		#region JSON	
		public override string ToString()
		{
			JsonObjectCollection JsonMessage = new JsonObjectCollection();
			if(!SaveJSON(JsonMessage)) return "{}";
			return JsonMessage.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{ 
			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Jsonuserkey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Jsonuserkey)) return false;
			Json_root.Add(Jsonuserkey);
			// missionId goes out as a JSON string and count as a number, both after the nested
			// userKey object.
			Json_root.Add( new JsonStringValue("missionId", missionId));
			Json_root.Add( new JsonNumericValue("count", count));
			return true;
		}
		#endregion
	}
	#endregion
}
