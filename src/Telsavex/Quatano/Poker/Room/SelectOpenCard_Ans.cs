/*
 * Answer message holding a result code, a player id and two card ids, which it writes to and reads
 * from a binary stream and can render as JSON text. Save writes the four fields in a fixed order,
 * then a zero optional-parameter count. Load reads the fields back in that order, then skips any
 * optional parameters the sender appended. The WithoutOptional pair leaves out that count byte, so
 * each writer must be matched with its own reader. GetLength predicts the size that Save produces,
 * and NewInstance returns a fresh object with default values.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Poker.Room
{
	public class SelectOpenCard_Ans : IDarMsg
	{
		public int eResult;
		public string strPlayerId;
		public uint nSelectedCardId;
		public uint nDropCardId;

		public SelectOpenCard_Ans()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }

		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Init and Clear set the same defaults: zero for every number and an empty, non-null
		/// player id.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nSelectedCardId = (uint)0;
			nDropCardId = (uint)0;
		}

		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nSelectedCardId = (uint)0;
			nDropCardId = (uint)0;
		}

		public IDarMsg NewInstance()
		{
			return new SelectOpenCard_Ans();
		}

		/// <summary>
		/// Counts 4 bytes for each int or uint, a 4-byte length prefix plus the encoded bytes for
		/// the string, and 1 byte for the optional count. With a 5-byte player id the total is
		/// 4+4+5+4+4+1 = 22. This matches Save and is one byte more than SaveWithoutOptional
		/// writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;		// eResult
			len += 4;		// strPlayerId.Length
			len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);		// strPlayerId
			len += 4;		// nSelectedCardId
			len += 4;		// nDropCardId
			len += 1;		// number of optional parameter
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nSelectedCardId);
			StreamHelper.Save(stream, nDropCardId);
			// A zero count means a reader's optional-parameter loop runs no times.
			byte offopts = 0;
			StreamHelper.Save(stream, offopts);
			return true;
		}

		/// <summary>
		/// Omits the trailing count byte, so only LoadWithoutOptional reads this output in step.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nSelectedCardId);
			StreamHelper.Save(stream, nDropCardId);
			return true;
		}

		/// <summary>
		/// Returns false at the first field that cannot be read; fields loaded before that point
		/// keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nSelectedCardId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nDropCardId, bRequareByteOrder) == false) {
				return false;
			}
			// optional parameter
			byte offOptCount = 0;
			if(StreamHelper.Load(stream, out offOptCount, bRequareByteOrder) == false) {
				return false;
			}
			for(uint offI = 0; offI < offOptCount; offI++) {
				ushort offOptParamType = 0;
				if(StreamHelper.Load(stream, out offOptParamType, bRequareByteOrder) == false) {
					return false;
				}
				// The low three bits of the type select the payload size. For type 0x0012 the
				// result is 2, so 4 bytes are skipped.
				ushort offOptL = (ushort)(offOptParamType & 0x07);
				if(offOptL == 0) {
					StreamHelper.Skip(stream, 1);
				} else if(offOptL == 1) {
					StreamHelper.Skip(stream, 2);
				} else if(offOptL == 2) {
					StreamHelper.Skip(stream, 4);
				} else if(offOptL == 3) {
					StreamHelper.Skip(stream, 8);
				} else if(offOptL == 4) {
					// Size code 4 marks a variable block: an int length is read first, then that
					// many bytes are skipped.
					int optptl;
					if(StreamHelper.Load(stream, out optptl, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip(stream, optptl);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nSelectedCardId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nDropCardId, bRequareByteOrder) == false) {
				return false;
			}
			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nSelectedCardId", nSelectedCardId));
			Json_root.Add(new JsonNumericValue("nDropCardId", nDropCardId));
			return true;
		}

		/// <summary>
		/// Static values returned by GetMessageId and GetMessageName, shared by every instance.
		/// </summary>
		public static uint msgid_ = 3811611696;
		public static string msgname_ = "Poker::Room::SelectOpenCard_Ans";

	} // SelectOpenCard_Ans
}; // namespace Telsavex.Quatano.Poker.Room
