/*
 * Holds a reply with seqKey, errorCode, userKey, messageUid and a nested result, and converts it
 * to and from a binary stream and JSON. Save writes the fields in wire order and ends with a zero
 * optional count. Load reads them in the same order and then skips any tagged optional values.
 * GetLength gives the size of Save's output, and ToString renders through SaveJSON. The
 * WithoutOptional pair omits the count byte and must be used on both sides together.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	///<summary>
	/// [응답] 유저 우편 메세지 수령
	///</summary>
	public class AcceptUserInboxMessage_Res : IDarMsg
	{
		///<summary>
		/// Variables
		///</summary>
		public uint seqKey;
		/// <summary>
		/// On the wire errorCode comes right after seqKey and before userKey, even though Init
		/// lists userKey first.
		/// </summary>
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long messageUid;
		/// <summary>
		/// Its wire form and size come from its own Save, Load and GetLength, which this class
		/// calls in turn.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptUserInboxMessageResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptUserInboxMessageResult();

		///<summary>
		/// Constructor
		///</summary>
		public AcceptUserInboxMessage_Res()
		{
			// Init.
			Init();
		}
		public uint GetMessageId()
		{
			return msgid_;
		}
		public string GetMessageName()
		{
			return msgname_;
		}
		/// <summary>
		/// Resets the scalars only; result and userKey keep their current state, so Clear is the
		/// full reset.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			// UserKey
			errorCode = 0;
			messageUid = 0;
			// Result
		}
		/// <summary>
		/// Clears the nested userKey and result in place, so the instance can be reused for another
		/// Load.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			errorCode = 0;
			messageUid = 0;
			result.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new AcceptUserInboxMessage_Res();
		}
		/// <summary>
		/// 4 + 4 + userKey + 8 + result + 1 bytes, which is 17 plus the two nested lengths,
		/// matching Save's layout.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);			// seqKey
			length += sizeof(uint);			// errorCode
			length += userKey.GetLength();		// userKey
			length += sizeof(long);			// messageUid
			length += result.GetLength();		// result
			length += sizeof(byte);				// optional count;
			return length;
		}
		///<summary>
		/// Write
		///</summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			// The write order here is the contract both Load methods depend on. A nested failure
			// returns false with the earlier fields already written.
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorCode );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, messageUid );
			if(!result.Save( stream ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			// Always zero, since this class never sends optional entries, but readers still expect
			// the byte.
			StreamHelper.Save( stream, optionalCount );
			return true;
		}
		///<summary>
		/// Without Optional Write
		///</summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorCode );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, messageUid );
			if(!result.Save( stream ))
			{
				return false;
			}
			return true;
		}
		///<summary>
		/// Read
		///</summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Reads in the same order Save wrote; a false return leaves the object partly filled.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out errorCode, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out messageUid, bRequareByteOrder ))
			{
				return false;
			}
			if(!result.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			// Present only in data from Save; data from SaveWithoutOptional has no such byte here.
			if(!StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ))
			{
				return false;
			}
			for(uint i=0;i<optionalCount;i++)
			{
				// Check optional
				ushort optionalIndex = 0;
				if(!StreamHelper.Load( stream, out optionalIndex, bRequareByteOrder ))
				{
					return false;
				}
				// type
				ushort work_optionalIndex = (ushort)(optionalIndex & (ushort)0x0007);
				// After masking, 0 to 4 select 1, 2, 4, 8 or length-prefixed bytes to skip.
				if(work_optionalIndex == 0x0000)
				{
					// char
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if(work_optionalIndex == 0x0001)
				{
					// short
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if(work_optionalIndex == 0x0002)
				{
					// int
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if(work_optionalIndex == 0x0003)
				{
					// long
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if(work_optionalIndex == 0x0004)
				{
					// The four-byte length read here sets how far the stream advances past this
					// entry.
					int readLength = 0;
					if(!StreamHelper.Load( stream, out readLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, readLength);
				}
			}
			return true;
		}
		///<summary>
		/// Without Optional Read
		///</summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Reads the five fields with no optional count, which pairs it with
			// SaveWithoutOptional.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out errorCode, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out messageUid, bRequareByteOrder ))
			{
				return false;
			}
			if(!result.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			return true;
		}
		///<summary>
		/// JSON Dump 
		///</summary>
		public override string ToString()
		{
			// Returns "{}" rather than partial JSON when a nested dump fails.
			var Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			var userKeyJson = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(userKeyJson))
			{
				return false;
			}
			Json_root.Add(userKeyJson);
			Json_root.Add(new JsonStringValue("messageUid", messageUid.ToString()));
			// result is nested as its own named object, and its failure stops the whole dump.
			var resultJson = new JsonObjectCollection("result");
			if (!result.SaveJSON(resultJson))
			{
				return false;
			}
			Json_root.Add(resultJson);
			return true;
		}
		/// <summary>
		/// Writable statics shared by every instance and returned by the two accessor methods.
		/// </summary>
		public static uint msgid_ = 3178184394;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptUserInboxMessage_Res";
	}
}
