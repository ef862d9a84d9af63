/*
 * Carries a request with seqKey, userKey, a promotionKey string and two ints, and converts it to
 * and from a binary stream and JSON. The string goes on the wire as a four-byte length and its
 * encoded bytes, so its size depends on StreamHelper.defaultEncoder_. Save and Load use one shared
 * field order and end with a one-byte optional count. Load skips the optional values rather than
 * storing them. The WithoutOptional pair drops that count and must be paired with itself.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	///<summary>
	/// 프로모션 달성
	///</summary>
	public class AccomplishPromotion_Req : IDarMsg
	{
		///<summary>
		/// Variables
		///</summary>
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Set to an empty string by Init and Clear, so GetLength and Save get a non-null string
		/// after either call.
		/// </summary>
		public string promotionKey;
		public int val1;
		public int val2;

		///<summary>
		/// Constructor
		///</summary>
		public AccomplishPromotion_Req()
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
		public void Init()
		{
			seqKey = 0;
			// UserKey
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
		}
		public IDarMsg NewInstance()
		{
			return new AccomplishPromotion_Req();
		}
		/// <summary>
		/// 4 + userKey + 4 (string length) + encoded bytes + 4 + 4 + 1. For example, if
		/// promotionKey encodes to 6 bytes, the total is 23 plus userKey's length.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);			// seqKey
			length += userKey.GetLength();		// userKey
			length += sizeof(uint);			// promotionKeyLength
			// Uses the encoder's byte count, not promotionKey.Length, because the two differ
			// whenever a character encodes to more than one byte.
			length += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);		// promotionKey
			length += sizeof(int);			// val1
			length += sizeof(int);			// val2
			length += sizeof(byte);				// optional count;
			return length;
		}
		///<summary>
		/// Write
		///</summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			// Field order here must match both Load methods; a userKey failure returns false after
			// seqKey is already written.
			StreamHelper.Save( stream, seqKey );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			// GetLength counts this string as a four-byte length plus its encoded bytes.
			StreamHelper.Save( stream, promotionKey );
			StreamHelper.Save( stream, val1 );
			StreamHelper.Save( stream, val2 );
			// Optional Parameters
			byte optionalCount = 0;
			// Always zero, because no optional values are sent; the byte keeps the layout Load
			// expects.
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
			StreamHelper.Save( stream, promotionKey );
			StreamHelper.Save( stream, val1 );
			StreamHelper.Save( stream, val2 );
			return true;
		}
		///<summary>
		/// Read
		///</summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			// The string is read with the same length-prefixed layout Save used; a short or bad
			// prefix makes Load return false.
			if(!StreamHelper.Load( stream, out promotionKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out val1, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out val2, bRequareByteOrder ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			if(!StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ))
			{
				return false;
			}
			// Walks up to 255 tagged entries, reading a two-byte tag for each and discarding its
			// value.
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
					// Type 4 entries carry their own four-byte length, and that many bytes are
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
			// Same field sequence as Load with no optional count, matching SaveWithoutOptional.
			if(!StreamHelper.Load( stream, out seqKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!userKey.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out promotionKey, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out val1, bRequareByteOrder ))
			{
				return false;
			}
			if(!StreamHelper.Load( stream, out val2, bRequareByteOrder ))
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
			// A failed userKey dump yields "{}" rather than partial JSON.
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
			// promotionKey is written as a JSON string, and val1 and val2 as numbers.
			Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
			Json_root.Add(new JsonNumericValue("val1", val1));
			Json_root.Add(new JsonNumericValue("val2", val2));
			return true;
		}
		/// <summary>
		/// Static and writable, shared by every instance, and returned by GetMessageId and
		/// GetMessageName.
		/// </summary>
		public static uint msgid_ = 2519482020;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AccomplishPromotion_Req";
	}
}
