/*
 * Carries a request with seqKey, userKey and a two-byte index, and converts it to and from a
 * binary stream and JSON. Save writes the three fields and then a zero optional count. Load reads
 * them in the same order and skips any tagged optional values after them. GetLength matches Save's
 * layout. The WithoutOptional pair drops the count byte and must be used on both ends.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	///<summary>
	/// 광고 시청 완료 요청.
	///</summary>
	public class AchieveAdVideo_Req : IDarMsg
	{
		///<summary>
		/// Variables
		///</summary>
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// A signed two-byte value on the wire, counted as sizeof(short) by GetLength and written
		/// as a JSON number.
		/// </summary>
		public short index;

		///<summary>
		/// Constructor
		///</summary>
		public AchieveAdVideo_Req()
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
		/// Resets seqKey and index only; Clear also resets userKey in place.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			// UserKey
			index = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			index = 0;
		}
		public IDarMsg NewInstance()
		{
			return new AchieveAdVideo_Req();
		}
		/// <summary>
		/// 4 + userKey + 2 + 1, which is 7 bytes plus userKey's length.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);			// seqKey
			length += userKey.GetLength();		// userKey
			length += sizeof(short);			// index
			length += sizeof(byte);				// optional count;
			return length;
		}
		///<summary>
		/// Write
		///</summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			// Order must stay seqKey, userKey, index to match both Load methods.
			StreamHelper.Save( stream, seqKey );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, index );
			// Optional Parameters
			byte optionalCount = 0;
			// Always zero, but still written so that Load finds its count byte.
			StreamHelper.Save( stream, optionalCount );
			return true;
		}
		///<summary>
		/// Without Optional Write
		///</summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, index );
			return true;
		}
		///<summary>
		/// Read
		///</summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Returns false at the first failed read, and the fields read before it keep their new
			// values.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out index, bRequareByteOrder ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			if(!StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ))
			{
				return false;
			}
			// Each entry is a two-byte tag followed by a value whose size comes from the tag's low
			// three bits.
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
				// Masked type 0 is a single byte; types 1 to 3 are 2, 4 and 8 bytes.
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
					// For type 4 the value begins with a four-byte length, and that many bytes are
					// skipped.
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
			// Reads the three fields and stops, matching SaveWithoutOptional's output.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out index, bRequareByteOrder ))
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
			// Falls back to "{}" when the nested userKey dump fails.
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
			var userKeyJson = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(userKeyJson))
			{
				return false;
			}
			Json_root.Add(userKeyJson);
			Json_root.Add(new JsonNumericValue("index", index));
			return true;
		}
		/// <summary>
		/// Static and writable, shared across instances, and returned by the two accessor methods.
		/// </summary>
		public static uint msgid_ = 3819826221;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AchieveAdVideo_Req";
	}
}
