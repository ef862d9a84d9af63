/*
 * Holds a reply made of seqKey, errorCode, userKey, promotionKey, val1, val2 and a nested
 * promotionInfo, and converts it to and from a binary stream and JSON. The string field is sized
 * by StreamHelper.defaultEncoder_ and written with a four-byte length. Save and Load keep one
 * shared order and end with a one-byte optional count. Load skips any tagged optional values. The
 * WithoutOptional pair omits that byte. Each method returns false at its first nested or read
 * failure, and the fields written or loaded before that point stay as they are.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	///<summary>
	/// 프로모션 달성 응답
	///</summary>
	public class AccomplishPromotion_Res : IDarMsg
	{
		///<summary>
		/// Variables
		///</summary>
		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Starts as an empty string after Init or Clear; its encoded byte count, not its character
		/// count, sets the message size.
		/// </summary>
		public string promotionKey;
		public int val1;
		public int val2;
		/// <summary>
		/// Serialized by its own Save, Load, GetLength and SaveJSON, which this class calls as the
		/// last fixed field.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfo promotionInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfo();

		///<summary>
		/// Constructor
		///</summary>
		public AccomplishPromotion_Res()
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
		/// Leaves userKey and promotionInfo to their field initializers; Clear is needed to reset
		/// them on reuse.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			// UserKey
			errorCode = 0;
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
			// Result
		}
		/// <summary>
		/// Resets both nested objects in place along with the scalars, so the instance is ready for
		/// a fresh Load.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			errorCode = 0;
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
			promotionInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new AccomplishPromotion_Res();
		}
		/// <summary>
		/// 4 + 4 + userKey + 4 + string bytes + 4 + 4 + promotionInfo + 1. For example, a 3-byte
		/// promotionKey gives 24 plus the userKey and promotionInfo lengths.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);			// seqKey
			length += sizeof(uint);			// errorCode
			length += userKey.GetLength();		// userKey
			length += sizeof(uint);			// promotionKeyLength
			length += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);		// promotionKey
			length += sizeof(int);			// val1
			length += sizeof(int);			// val2
			length += promotionInfo.GetLength();		// promotionInfo
			length += sizeof(byte);				// optional count;
			return length;
		}
		///<summary>
		/// Write
		///</summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			// The order here defines the wire layout Load reads; swapping fields without changing
			// both Load methods would misread everything after them.
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorCode );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, promotionKey );
			StreamHelper.Save( stream, val1 );
			StreamHelper.Save( stream, val2 );
			// Comes after the scalars, so a failure here returns false after most of the message
			// is already written.
			if(!promotionInfo.Save( stream ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			// Always zero, because this class has no optional values to send.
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
			StreamHelper.Save( stream, promotionKey );
			StreamHelper.Save( stream, val1 );
			StreamHelper.Save( stream, val2 );
			if(!promotionInfo.Save( stream ))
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
			// A failed read returns false at once, leaving the fields before it filled and the
			// rest as they were.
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
			// Must be read right after val2, matching where Save placed it.
			if(!promotionInfo.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			if(!StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ))
			{
				return false;
			}
			// The loop runs optionalCount times, and each pass reads a tag and skips its value.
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
				// The tag's low three bits pick the width: 0 skips 1 byte, 1 skips 2, 2 skips 4
				// and 3 skips 8.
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
					// A type 4 entry gives its own length, so values of any size can be skipped.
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
			// Reads all seven fields but no count byte, so it pairs only with SaveWithoutOptional.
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
			if(!promotionInfo.Load( stream, bRequareByteOrder ))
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
			// Produces "{}" when userKey or promotionInfo fails to dump.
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
			Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
			Json_root.Add(new JsonNumericValue("val1", val1));
			Json_root.Add(new JsonNumericValue("val2", val2));
			// promotionInfo becomes a named sub-object, and a failure there aborts the whole dump.
			var promotionInfoJson = new JsonObjectCollection("promotionInfo");
			if (!promotionInfo.SaveJSON(promotionInfoJson))
			{
				return false;
			}
			Json_root.Add(promotionInfoJson);
			return true;
		}
		/// <summary>
		/// Shared, writable statics that back GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 3338011568;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AccomplishPromotion_Res";
	}
}
