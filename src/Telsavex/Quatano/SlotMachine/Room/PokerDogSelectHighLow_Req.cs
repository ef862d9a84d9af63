/*
 * Models the request to choose high or low, carrying a player id, a game id and the selected
 * button. Save writes the two strings, the button as a 4-byte int, then a zero optional-field
 * count. Load reads them in that order, then reads the count and skips any optional fields.
 * SaveWithoutOptional and LoadWithoutOptional drop the count byte and only work as a pair.
 * ToString returns the SaveJSON output.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class PokerDogSelectHighLow_Req : IDarMsg
	{
	#region Data
		public PokerDogSelectHighLow_Req()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }

		public string GetMessageName() { return msgname_; }

		public static uint msgid_ = 55204194U;
		public static string msgname_ = "SlotMachine::Room::PokerDogSelectHighLow_Req";

		public string strPlayerId;
		public string strGameId;
		public HighLowButton.Type eSelectedButton;

	#endregion // Data
	#region Base Function
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			eSelectedButton = (HighLowButton.Type)0;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			eSelectedButton = (HighLowButton.Type)0;
		}

		public IDarMsg NewInstance()
		{
			return new PokerDogSelectHighLow_Req();
		}

		/// <summary>
		/// With encoded ids of 6 and 4 bytes, this gives 4 + 6 + 4 + 4 + 4 + 1 = 23, matching what
		/// Save writes.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += 4; // array lengh value size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // wchar_t array
			nLength += 4; // array lengh value size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strGameId); // wchar_t array
			nLength += 4; // enum type value size
			nLength += 1; // optional aftertag

			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			// The enum is widened to int so it fills the 4 bytes GetLength reserves for it.
			int eSelectedButton_ = (int)eSelectedButton;
			StreamHelper.Save(stream, eSelectedButton_);

			byte nOptionalFieldCount = 0;
			StreamHelper.Save(stream, nOptionalFieldCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			int eSelectedButton_ = (int)eSelectedButton;
			StreamHelper.Save(stream, eSelectedButton_);
			return true;
		}

		/// <summary>
		/// Any failed read returns false at once, so earlier fields are already overwritten and
		/// later ones keep their old values.
		/// </summary>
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

			int eSelectedButton_ = default(int);
			if (!StreamHelper.Load(stream, out eSelectedButton_, bRequareByteOrder))
			{
				return false;
			}
			// There is no range check here, so any int becomes an enum value, even one with no
			// named member.
			eSelectedButton = (HighLowButton.Type)eSelectedButton_;

			byte nOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}

			// Each optional entry starts with a 16-bit tag, and only its low three bits matter
			// here. Tags 0 to 3 skip 1, 2, 4 or 8 bytes, and tag 4 reads a 32-bit length and skips
			// that many bytes.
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

		/// <summary>
		/// Reads only the three fields, so the stream must come from SaveWithoutOptional. A stream
		/// written by Save would leave its zero count byte unread.
		/// </summary>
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

			int eSelectedButton_ = default(int);
			if (!StreamHelper.Load(stream, out eSelectedButton_, bRequareByteOrder))
			{
				return false;
			}
			eSelectedButton = (HighLowButton.Type)eSelectedButton_;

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
			// The button is written as its numeric value, not its name.
			Json_root.Add(new JsonNumericValue("eSelectedButton", (int)eSelectedButton));
			return true;
		}

		#endregion //Base Function
	};
}
