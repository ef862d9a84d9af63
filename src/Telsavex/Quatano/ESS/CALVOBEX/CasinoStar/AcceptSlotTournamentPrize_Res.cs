/*
 * Holds one reply record and converts it between fields, a binary stream and JSON text. Save
 * writes seqKey, errorCode, userKey, gameUid and result in a fixed order and then a zero
 * optional-entry count. Load reads the fields back in the same order and skips any optional
 * entries it finds. GetLength predicts the byte size Save produces. The WithoutOptional pair
 * leaves out the trailing count, so data written by one variant must be read by its matching
 * partner. Each method stops and returns false at the first failed nested or stream step.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	///<summary>
	/// AcceptSlotTournamentPrize_Res
	///</summary>
	public class AcceptSlotTournamentPrize_Res : IDarMsg
	{
		///<summary>
		/// Variables
		///</summary>
		public uint seqKey;
		public uint errorCode;
		/// <summary>
		/// Created once with the object and reset in place by Clear rather than replaced, so other
		/// references to it stay valid after reuse.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long gameUid;
		public Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptSlotTournamentPrizeResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptSlotTournamentPrizeResult();

		///<summary>
		/// Constructor
		///</summary>
		public AcceptSlotTournamentPrize_Res()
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
		/// Sets only the scalar fields; userKey and result get their starting state from the field
		/// initializers, so reusing an instance goes through Clear, which also resets those two.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			// UserKey
			errorCode = 0;
			gameUid = 0;
			// Result
		}
		/// <summary>
		/// Resets every field, the nested objects included, so one instance can be loaded again
		/// without stale data.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			errorCode = 0;
			gameUid = 0;
			result.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new AcceptSlotTournamentPrize_Res();
		}
		/// <summary>
		/// Adds the fixed sizes and the nested objects' own lengths in Save order: 4 + 4 + userKey
		/// + 8 + result + 1, which is 17 bytes plus the two nested lengths.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);			// seqKey
			length += sizeof(uint);			// errorCode
			length += userKey.GetLength();		// userKey
			length += sizeof(long);			// gameUid
			length += result.GetLength();		// result
			// Counts the byte that Save appends, so the total is one byte more than what
			// SaveWithoutOptional writes.
			length += sizeof(byte);				// optional count;
			return length;
		}
		///<summary>
		/// Write
		///</summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			// This order must match both Load methods exactly; moving one field shifts every later
			// one for the reader. A false return can come after earlier fields are already in the
			// stream.
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorCode );
			if(!userKey.Save( stream ))
			{
				return false;
			}
			StreamHelper.Save( stream, gameUid );
			if(!result.Save( stream ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			// Always zero, because this type emits no optional entries; the byte is still needed
			// so that Load on the other side can run its optional loop.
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
			StreamHelper.Save( stream, gameUid );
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
			// Each read fills its field directly, so a failure part way leaves the earlier fields
			// overwritten and the later ones unchanged.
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
			if(!StreamHelper.Load( stream, out gameUid, bRequareByteOrder ))
			{
				return false;
			}
			if(!result.Load( stream, bRequareByteOrder ))
			{
				return false;
			}
			// Optional Parameters
			byte optionalCount = 0;
			if(!StreamHelper.Load( stream, out optionalCount, bRequareByteOrder ))
			{
				return false;
			}
			// Each entry is a two-byte tag whose low three bits choose the value width, and the
			// value is skipped, not kept. For example, tag 0x0012 masks to 2, so four bytes are
			// skipped.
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
					// Type 4 is a length-prefixed block: a four-byte length is read first and then
					// that many bytes are skipped.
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
			// Reads the same five fields as Load but expects no optional count after them, to
			// match SaveWithoutOptional.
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
			if(!StreamHelper.Load( stream, out gameUid, bRequareByteOrder ))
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
			// If any nested SaveJSON fails, the partly filled collection is dropped and an empty
			// object is returned.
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
			// The 64-bit id goes in as a decimal string, while the 32-bit fields go in as JSON
			// numbers.
			Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
			var resultJson = new JsonObjectCollection("result");
			if (!result.SaveJSON(resultJson))
			{
				return false;
			}
			Json_root.Add(resultJson);
			return true;
		}
		/// <summary>
		/// Static and writable, so all instances share them; GetMessageId and GetMessageName return
		/// these values.
		/// </summary>
		public static uint msgid_ = 1928200372;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Res";
	}
}
