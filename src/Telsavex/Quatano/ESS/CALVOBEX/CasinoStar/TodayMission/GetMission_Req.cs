/*
 * Defines a request message holding a sequence key and a UserKey, and converts it to and from a
 * binary stream and to JSON. Fields go out in declaration order, seqKey then userKey, followed by
 * a one-byte count of optional entries that Save always sets to zero. Load reads the same order
 * and then passes over any optional entries it finds instead of storing them. The WithoutOptional
 * pair drops that trailing byte, so it has to be used on both the writing and the reading side.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission
{
	#region GetMission_Req
	/**
	 * GetMission_Req
	 * GetMission_Req
	 */
	public class GetMission_Req : IDarMsg
	{
		#region Member Variable
		public uint seqKey;
		public UserKey userKey = new UserKey();
		#endregion
		#region Constructor
		/**
		 * constructor
		 */	
		public GetMission_Req()
		{
			// Init sets only seqKey; userKey already starts as the fresh instance from its field
			// initializer.
			Init();
		}
		#endregion
		#region Message Identifier
		public static uint msgid_ = 1061862267;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::TodayMission::GetMission_Req";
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
		}
		/**
		 * Member variable cleaner
		 */
		public void Clear()
		{
			seqKey = 0;
			// Unlike Init, Clear also resets the nested userKey, so a reused instance keeps no
			// earlier key.
			userKey.Clear();
		}
		/**
		 * Generator of a new instance
		 */
		public IDarMsg NewInstance()
		{
			IDarMsg newInstance = new GetMission_Req();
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
			// The last byte is the optional-entry count that Save writes, so the total matches
			// Save and is one byte more than SaveWithoutOptional writes. Example: with a userKey
			// length of U, the result is 4 + U + 1.
			nLength += sizeof(byte);			// EOM
			return nLength;
		}
		/**
		 * Save(Serialization)
		 */
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// seqKey
			// If userKey fails, the four seqKey bytes are already in the stream and no count byte
			// follows.
			if(!userKey.Save(stream)) return false;			// userKey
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
			return true;
		}
		/**
		 * Load(Deserialization)
		 */
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!userKey.Load(stream, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint i=0; i<optionalCount; ++i)
			{
				ushort type = 0;
				if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
				// Only the low three bits of the tag choose the payload size; for example a tag of
				// 0x0A masks to 2, and four bytes are skipped.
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
			return true;
		}
		#endregion
		
		#region JSON	
		public override string ToString()
		{
			JsonObjectCollection JsonMessage = new JsonObjectCollection();
			// If SaveJSON fails, the half-built collection is discarded and an empty object is
			// returned.
			if(!SaveJSON(JsonMessage)) return "{}";
			return JsonMessage.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{ 
			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Jsonuserkey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Jsonuserkey)) return false;
			Json_root.Add(Jsonuserkey);
			return true;
		}
		#endregion
	}
	#endregion
}
