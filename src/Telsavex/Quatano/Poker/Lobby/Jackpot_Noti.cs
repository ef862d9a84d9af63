/*
 * Carries a lobby jackpot notice: game id, channel code, room id, a type, the player's id and
 * nickname, the prize amount as text, and a list of 32-bit card ids. Save and Load walk these
 * fields in one fixed order, ending with a card count, the cards and a one-byte optional count.
 * The WithoutOptional pair follows the same sequence without that last byte. GetLength sizes the
 * Save form, and ToString goes through SaveJSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telsavex.Quatano;

namespace Telsavex.Quatano.Poker.Lobby
{
	public class Jackpot_Noti : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public static uint msgid_ = 207721663;
		public static string msgname_ = "Poker::Lobby::Jackpot_Noti";

		public Jackpot_Noti()
		{
			Init();
		}

		/// <summary>
		/// Init and Clear set the same values, and both empty lstCardId, so a reused instance
		/// starts with no cards.
		/// </summary>
		public void Init()
		{
			this.strGameId = string.Empty;
			this.nChannelCode = 0;
			this.nRoomId = 0;
			this.nType = 0;
			this.strPlayerId = string.Empty;
			this.strNickname = string.Empty;
			this.strPrizeMoney = string.Empty;
			this.lstCardId.Clear();
		}

		public void Clear()
		{
			this.strGameId = string.Empty;	
			this.nChannelCode = 0;
			this.nRoomId = 0;
			this.nType = 0;	
			this.strPlayerId = string.Empty;
			this.strNickname = string.Empty;
			this.strPrizeMoney = string.Empty;
			this.lstCardId.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new Jackpot_Noti();
		}

		/// <summary>
		/// Each string counts 4 bytes plus its encoded byte count, each 32-bit field counts 4, the
		/// card list counts 4 plus 4 per card, and 1 is added for the optional count. With every
		/// string empty and no cards the total is 33; a three-byte game id and two cards make 33 +
		/// 3 + 8 = 44.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
			nLength += 4;
			nLength += 4;
			nLength += 4;
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount(this.strNickname);
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount(this.strPrizeMoney);
			nLength += 4;
			nLength += 4 * this.lstCardId.Count;
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			// Write order must match Load exactly, since nothing in the stream names the fields.
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nChannelCode);
			StreamHelper.Save(stream, this.nRoomId);
			StreamHelper.Save(stream, this.nType);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strNickname);
			StreamHelper.Save(stream, this.strPrizeMoney);
			// The count is written as an int taken from List.Count, ahead of the cards.
			StreamHelper.Save(stream, this.lstCardId.Count);
			for (int i_0 = 0; i_0 < this.lstCardId.Count; ++i_0)
				StreamHelper.Save(stream, this.lstCardId[i_0]);

			// Zero optional entries, filling the 1 byte GetLength reserves.
			byte byteOptionalPacketCount = 0;
			StreamHelper.Save(stream, byteOptionalPacketCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.nChannelCode);
			StreamHelper.Save(stream, this.nRoomId);
			StreamHelper.Save(stream, this.nType);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strNickname);
			StreamHelper.Save(stream, this.strPrizeMoney);
			StreamHelper.Save(stream, this.lstCardId.Count);
			for (int i_0 = 0; i_0 < this.lstCardId.Count; ++i_0)
				StreamHelper.Save(stream, this.lstCardId[i_0]);

			return true;
		}

		/// <summary>
		/// Strings and numbers are loaded straight into the fields, so a failure part-way returns
		/// false and leaves a mix of new and old values.
		/// </summary>
		public bool Load(BinaryReader stream
					, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.nChannelCode, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.nRoomId, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.nType, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.strNickname, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.strPrizeMoney, bRequareByteOrder))
				return false;

			// Cards are appended to lstCardId; a zero or negative count adds none.
			int nCount_0 = 0;
			if (!StreamHelper.Load(stream, out nCount_0, bRequareByteOrder))
				return false;
			for (int i_0 = 0; i_0 < nCount_0; ++i_0)
			{
				System.UInt32 unit_lstCardId = 0;
				if (!StreamHelper.Load(stream, out unit_lstCardId, bRequareByteOrder))
					return false;
				this.lstCardId.Add(unit_lstCardId);
			}

			byte byteOptionalPacketCount = 0;
			if (!StreamHelper.Load(stream, out byteOptionalPacketCount, bRequareByteOrder))
				return false;

			// Optional entries are skipped, not kept. The tag's low three bits give the width, and
			// type 4 carries its own 32-bit size, so a tag of 0x0004 followed by a size of 10
			// skips 10 bytes.
			for (uint __i = 0; __i < byteOptionalPacketCount; __i++)
			{
				System.UInt16 packetType = 0;
				if (!StreamHelper.Load(stream, out packetType, bRequareByteOrder))
					return false;

				System.UInt16 type = (System.UInt16)(packetType & 7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, TypeLength.BYTE_LEN);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, TypeLength.SHORT_LEN);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, TypeLength.INT_LEN);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, TypeLength.LONG_LEN);
				}
				else if (type == 4)
				{
					int dataSize = 0;
					if (!StreamHelper.Load(stream, out dataSize, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		/// <summary>
		/// Same field order as Load without the trailing optional block, so it reads what
		/// SaveWithoutOptional writes.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream
					, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.nChannelCode, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.nRoomId, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.nType, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.strNickname, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.strPrizeMoney, bRequareByteOrder))
				return false;

			int nCount_0 = 0;
			if (!StreamHelper.Load(stream, out nCount_0, bRequareByteOrder))
				return false;
			for (int i_0 = 0; i_0 < nCount_0; ++i_0)
			{
				System.UInt32 unit_lstCardId = 0;
				if (!StreamHelper.Load(stream, out unit_lstCardId, bRequareByteOrder))
					return false;
				this.lstCardId.Add(unit_lstCardId);
			}

			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if (!this.SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// Unsigned fields and card ids are cast to long before becoming JSON numbers, nType goes
		/// in as an int, and strings are added as they are. This method returns true in every case.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(
				new System.Net.Json.JsonStringValue("strGameId", this.strGameId));
			Json_root.Add(
				new System.Net.Json.JsonNumericValue("nChannelCode",(long)this.nChannelCode));
			Json_root.Add(
				new System.Net.Json.JsonNumericValue("nRoomId",(long)this.nRoomId));
			Json_root.Add(
				new System.Net.Json.JsonNumericValue("nType",this.nType));
			Json_root.Add(
				new System.Net.Json.JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add(
				new System.Net.Json.JsonStringValue("strNickname", this.strNickname));
			Json_root.Add(
				new System.Net.Json.JsonStringValue("strPrizeMoney", this.strPrizeMoney));
			System.Net.Json.JsonArrayCollection Json_lstCardId = new System.Net.Json.JsonArrayCollection("lstCardId");
			for (int i = 0; i < this.lstCardId.Count; ++i)
			{
				Json_lstCardId.Add(
					new System.Net.Json.JsonNumericValue((long)this.lstCardId[i]));
			}
			Json_root.Add(Json_lstCardId);
			return true;
		}

		public string strGameId;
		public UInt32 nChannelCode;
		public UInt32 nRoomId;	
		public int nType;
		public string strPlayerId;
		public string strNickname;
		/// <summary>
		/// Held as text, so no numeric range applies to the amount here.
		/// </summary>
		public string strPrizeMoney;	
		public List<System.UInt32> lstCardId = new List<System.UInt32>();
	}
}
