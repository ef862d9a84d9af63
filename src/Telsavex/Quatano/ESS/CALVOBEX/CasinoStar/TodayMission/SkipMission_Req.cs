/*
 * Defines a request message holding a sequence key and a UserKey, with binary and JSON conversion.
 * Its layout is the same as GetMission_Req: seqKey, userKey, then a one-byte optional count that
 * Save sets to zero. The identifier and name returned by GetMessageId and GetMessageName are
 * different. Load skips any optional entries after the fixed fields.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission
{
	#region SkipMission_Req
	/**
	 * SkipMission_Req
	 * SkipMission_Req
	 */
	public class SkipMission_Req : IDarMsg
	{
		#region Member Variable
		public uint seqKey;
		public UserKey userKey = new UserKey();
		#endregion
		#region Constructor
		/**
		 * constructor
		 */	
		public SkipMission_Req()
		{
			Init();
		}
		#endregion
		#region Message Identifier
		/// <summary>
		/// Static and public, so every instance, including those made by NewInstance, reports the
		/// current value.
		/// </summary>
		public static uint msgid_ = 858813938;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::TodayMission::SkipMission_Req";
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
			// Clear also resets the nested userKey, which Init leaves untouched.
			userKey.Clear();
		}
		/**
		 * Generator of a new instance
		 */
		public IDarMsg NewInstance()
		{
			IDarMsg newInstance = new SkipMission_Req();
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
			// Counts the optional-count byte, so a message whose userKey has length U takes 4 + U
			// + 1 bytes when written by Save.
			nLength += sizeof(byte);			// EOM
			return nLength;
		}
		/**
		 * Save(Serialization)
		 */
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);			// seqKey
			// If the userKey write fails, the seqKey bytes stay in the stream and the method
			// returns before writing the count byte.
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
			// The count is one byte, so at most 255 optional entries are read, each a two-byte tag
			// plus its payload.
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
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
					// Type 3 skips eight bytes; for example, tags 3 and 11 both land here after
					// masking.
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
