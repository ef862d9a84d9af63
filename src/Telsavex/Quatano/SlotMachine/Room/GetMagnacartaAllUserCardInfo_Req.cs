/*
 * Models one request message carrying a player id and a game id, with a binary form for the wire
 * and a JSON form for display. Save and Load write and read the two strings in the same order,
 * then a one-byte count of optional fields. SaveWithoutOptional and LoadWithoutOptional do the
 * same but drop that count byte, so both sides must use the matching pair. GetLength predicts the
 * byte size Save produces, and ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GetMagnacartaAllUserCardInfo_Req : IDarMsg
	{
	#region Data
		public GetMagnacartaAllUserCardInfo_Req()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }

		public string GetMessageName() { return msgname_; }

		public static uint msgid_ = 3674175334U;
		public static string msgname_ = "SlotMachine::Room::GetMagnacartaAllUserCardInfo_Req";

		public string strPlayerId;
		public string strGameId;

	#endregion // Data
	#region Base Function
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new GetMagnacartaAllUserCardInfo_Req();
		}

		/// <summary>
		/// Worked example: if the encoder reports 6 bytes for strPlayerId and 4 for strGameId, the
		/// result is 4 + 6 + 4 + 4 + 1 = 19, the same bytes Save writes.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += 4; // array lengh value size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // wchar_t array
			nLength += 4; // array lengh value size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strGameId); // wchar_t array
			nLength += 1; // optional aftertag

			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);

			// The count is always zero, so Save never emits optional fields, though Load can still
			// read past them.
			byte nOptionalFieldCount = 0;
			StreamHelper.Save(stream, nOptionalFieldCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}

			// Each optional field starts with a 16-bit tag whose low three bits set how much to
			// skip. Tags 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and tag 4 reads a 32-bit length
			// and skips that many bytes. The values are discarded, so unknown trailing fields do
			// not stop the load.
			for (uint iOptional = 0; iOptional < nOptionalFieldCount; ++iOptional)
			{
				UInt16 nOptionalFieldType = 0;
				if (!StreamHelper.Load(stream, out nOptionalFieldType, bRequareByteOrder))
				{
					return false;
				}

				UInt16 nOptionalType = (UInt16)(nOptionalFieldType & 7);
				if (nOptionalType == 0)
				{
					StreamHelper.Skip(stream, 1); // skip one byte
				}
				else if (nOptionalType == 1)
				{
					StreamHelper.Skip(stream, 2); // skip 2 bytes
				}
				else if (nOptionalType == 2)
				{
					StreamHelper.Skip(stream, 4); // skip 4 bytes
				}
				else if (nOptionalType == 3)
				{
					StreamHelper.Skip(stream, 8); // skip 8 bytes
				}
				else if (nOptionalType == 4)
				{
					Int32 nOptionalDataLength = 0;
					if (!StreamHelper.Load(stream, out nOptionalDataLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nOptionalDataLength);// skip opional data
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (!SaveJSON(root))
			{
				return "{}";
			}

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			return true;
		}

		#endregion //Base Function
	};
}
