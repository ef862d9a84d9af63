/*
 * Models the reply to a high/low selection: a result code, player id, chosen button, multiplier,
 * win flag, current prize and three card ids. Save and Load move the nine fields in one fixed
 * order. Save then appends a zero optional-field count, which Load reads before skipping any
 * optional fields it finds. SaveWithoutOptional and LoadWithoutOptional omit that count byte and
 * must be used together. GetLength sums the fixed sizes plus the encoded player id, and ToString
 * builds its text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class PokerDogSelectHighLow_Ans : IDarMsg
	{
	#region Data
		public PokerDogSelectHighLow_Ans()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }

		public string GetMessageName() { return msgname_; }

		public static uint msgid_ = 3220353786U;
		public static string msgname_ = "SlotMachine::Room::PokerDogSelectHighLow_Ans";

		/// <summary>
		/// Save, SaveWithoutOptional and both Load methods all use the order these fields are
		/// declared in, so any change must be made in all four at once.
		/// </summary>
		public int eResult;
		public string strPlayerId;
		public HighLowButton.Type eSelectedButton;
		public int nMultiplier;
		public bool bIsWinner;
		public long llCurPrize;
		public uint nCasinoDogCurCardId;
		public uint nPlayerDogCurCardId;
		public uint nCasinoDogNextCardId;

	#endregion // Data
	#region Base Function
		/// <summary>
		/// Init and Clear set identical defaults, and the button becomes whatever enum member has
		/// the value 0.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			eSelectedButton = (HighLowButton.Type)0;
			nMultiplier = 0;
			bIsWinner = default(bool);
			llCurPrize = 0L;
			nCasinoDogCurCardId = 0U;
			nPlayerDogCurCardId = 0U;
			nCasinoDogNextCardId = 0U;
		}

		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			eSelectedButton = (HighLowButton.Type)0;
			nMultiplier = 0;
			bIsWinner = default(bool);
			llCurPrize = 0L;
			nCasinoDogCurCardId = 0U;
			nPlayerDogCurCardId = 0U;
			nCasinoDogNextCardId = 0U;
		}

		public IDarMsg NewInstance()
		{
			return new PokerDogSelectHighLow_Ans();
		}

		/// <summary>
		/// The fixed parts total 38 bytes: 4 for the result, 4 for the string length, 4 for the
		/// enum, 4 for the multiplier, 1 for the bool, 8 for the prize, 12 for the three card ids
		/// and 1 for the optional count. With an 11-byte encoded player id the result is 49.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += 4; // int value size
			nLength += 4; // array lengh value size
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // wchar_t array
			nLength += 4; // enum type value size
			nLength += 4; // int value size
			nLength += 1; // bool value size
			nLength += 8; // long value size
			nLength += 4; // unsigned int value size
			nLength += 4; // unsigned int value size
			nLength += 4; // unsigned int value size
			nLength += 1; // optional aftertag

			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			// The enum goes on the wire as a 4-byte int, matching the 4 bytes GetLength counts for
			// it.
			int eSelectedButton_ = (int)eSelectedButton;
			StreamHelper.Save(stream, eSelectedButton_);
			StreamHelper.Save(stream, nMultiplier);
			StreamHelper.Save(stream, bIsWinner);
			StreamHelper.Save(stream, llCurPrize);
			StreamHelper.Save(stream, nCasinoDogCurCardId);
			StreamHelper.Save(stream, nPlayerDogCurCardId);
			StreamHelper.Save(stream, nCasinoDogNextCardId);

			// Always zero, so this class never writes anything optional.
			byte nOptionalFieldCount = 0;
			StreamHelper.Save(stream, nOptionalFieldCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			int eSelectedButton_ = (int)eSelectedButton;
			StreamHelper.Save(stream, eSelectedButton_);
			StreamHelper.Save(stream, nMultiplier);
			StreamHelper.Save(stream, bIsWinner);
			StreamHelper.Save(stream, llCurPrize);
			StreamHelper.Save(stream, nCasinoDogCurCardId);
			StreamHelper.Save(stream, nPlayerDogCurCardId);
			StreamHelper.Save(stream, nCasinoDogNextCardId);
			return true;
		}

		/// <summary>
		/// Returns false at the first field that fails to read, and fields loaded before it keep
		/// their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}

			// The raw int is cast without a range check, so a value that names no
			// HighLowButton.Type member still loads.
			int eSelectedButton_ = default(int);
			if (!StreamHelper.Load(stream, out eSelectedButton_, bRequareByteOrder))
			{
				return false;
			}
			eSelectedButton = (HighLowButton.Type)eSelectedButton_;

			if (!StreamHelper.Load(stream, out nMultiplier, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out bIsWinner, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out llCurPrize, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out nCasinoDogCurCardId, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out nPlayerDogCurCardId, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out nCasinoDogNextCardId, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}

			// Optional fields are read past and thrown away. The tag's low three bits give the
			// size: 0 to 3 mean 1, 2, 4 or 8 bytes, and 4 means a 32-bit length followed by that
			// many bytes.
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
		/// Expects input with no trailing optional count, as SaveWithoutOptional writes it. Given
		/// Save's output, it stops one byte early and leaves that byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}

			int eSelectedButton_ = default(int);
			if (!StreamHelper.Load(stream, out eSelectedButton_, bRequareByteOrder))
			{
				return false;
			}
			eSelectedButton = (HighLowButton.Type)eSelectedButton_;

			if (!StreamHelper.Load(stream, out nMultiplier, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out bIsWinner, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out llCurPrize, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out nCasinoDogCurCardId, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out nPlayerDogCurCardId, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out nCasinoDogNextCardId, bRequareByteOrder))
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
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("eSelectedButton", (int)eSelectedButton));
			Json_root.Add(new JsonNumericValue("nMultiplier", nMultiplier));
			Json_root.Add(new JsonBooleanValue("bIsWinner", bIsWinner));
			// The 64-bit prize is emitted as decimal text, so the JSON carries it as a string
			// rather than a number, unlike the other numeric fields.
			Json_root.Add(new JsonStringValue("llCurPrize", llCurPrize.ToString()));
			Json_root.Add(new JsonNumericValue("nCasinoDogCurCardId", nCasinoDogCurCardId));
			Json_root.Add(new JsonNumericValue("nPlayerDogCurCardId", nPlayerDogCurCardId));
			Json_root.Add(new JsonNumericValue("nCasinoDogNextCardId", nCasinoDogNextCardId));
			return true;
		}

		#endregion //Base Function
	};
}
