/*
 * Request message holding a player id, a game id, a key and two card ids, which it writes to and
 * reads from a binary stream and can render as JSON text. Fields are written in a fixed order: the
 * two strings, then the three uints. Save follows them with a one-byte optional-parameter count
 * set to zero. Load reads that count and skips each optional parameter it announces, using the
 * parameter's type to find its size. SaveWithoutOptional and LoadWithoutOptional drop the count
 * byte and must be used together. Loading stops with false as soon as any field cannot be read.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Poker.Room
{
	public class SelectOpenCard_Req : IDarMsg
	{
		public string strPlayerId;
		public string strGameId;
		public uint nKey;
		public uint nSelectedCardId;
		public uint nDropCardId;

		public SelectOpenCard_Req()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }

		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Init and Clear set the same defaults: both ids become empty, non-null strings and every
		/// number becomes zero.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nKey = (uint)0;
			nSelectedCardId = (uint)0;
			nDropCardId = (uint)0;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nKey = (uint)0;
			nSelectedCardId = (uint)0;
			nDropCardId = (uint)0;
		}

		public IDarMsg NewInstance()
		{
			return new SelectOpenCard_Req();
		}

		/// <summary>
		/// Each string costs a 4-byte length prefix plus its encoded bytes. With a 5-byte player id
		/// and a 3-byte game id, the total is 4+5+4+3+4+4+4+1 = 29. This matches Save and is one
		/// byte more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;		// strPlayerId.Length
			len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);		// strPlayerId
			len += 4;		// strGameId.Length
			len += StreamHelper.defaultEncoder_.GetByteCount(strGameId);		// strGameId
			len += 4;		// nKey
			len += 4;		// nSelectedCardId
			len += 4;		// nDropCardId
			len += 1;		// number of optional parameter
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, nSelectedCardId);
			StreamHelper.Save(stream, nDropCardId);
			// Writing zero here means a reader's optional-parameter loop runs no times.
			byte offopts = 0;
			StreamHelper.Save(stream, offopts);
			return true;
		}

		/// <summary>
		/// Omits the trailing count byte, so output from this method lines up only with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, nSelectedCardId);
			StreamHelper.Save(stream, nDropCardId);
			return true;
		}

		/// <summary>
		/// The read order must mirror Save exactly. On failure, fields loaded before that point
		/// keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nKey, bRequareByteOrder) == false) {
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
			// Each optional parameter starts with a ushort type, and its payload is skipped rather
			// than stored.
			for(uint offI = 0; offI < offOptCount; offI++) {
				ushort offOptParamType = 0;
				if(StreamHelper.Load(stream, out offOptParamType, bRequareByteOrder) == false) {
					return false;
				}
				// Masking with 0x07 keeps the size code. For type 0x000B the code is 3, so 8 bytes
				// are skipped. For type 0x0004 the code is 4, so an int length such as 6 is read
				// and then 6 bytes are skipped.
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
					int optptl;
					if(StreamHelper.Load(stream, out optptl, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip(stream, optptl);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the five fields only and expects no count byte after them.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) {
				return false;
			}
			if(StreamHelper.Load(stream, out nKey, bRequareByteOrder) == false) {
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

		/// <summary>
		/// Appends one named entry per field to the collection the caller passes in. Ids become
		/// string values and the key and card ids become numeric values.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			Json_root.Add(new JsonNumericValue("nKey", nKey));
			Json_root.Add(new JsonNumericValue("nSelectedCardId", nSelectedCardId));
			Json_root.Add(new JsonNumericValue("nDropCardId", nDropCardId));
			return true;
		}

		/// <summary>
		/// Static identifiers returned by GetMessageId and GetMessageName, shared by every
		/// instance.
		/// </summary>
		public static uint msgid_ = 3013551473;
		public static string msgname_ = "Poker::Room::SelectOpenCard_Req";

	} // SelectOpenCard_Req
}; // namespace Telsavex.Quatano.Poker.Room
