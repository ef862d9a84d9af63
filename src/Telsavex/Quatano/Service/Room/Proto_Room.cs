/*
 * Defines four room messages: a seated player's state, a per-player game result, and a player's
 * reserved sit-down order. Each converts to and from a binary stream and a JSON object in one
 * fixed field order. Save writes the fields followed by a count byte that is always zero. Load
 * reads the same fields, then skips however many optional segments that count announces, each one
 * sized by the low three bits of its ushort header. The WithoutOptional pair leaves the count byte
 * out on both sides, so writer and reader must come from the same pair.
 */
using System;
using System.Net.Json;
using System.IO;


namespace Telsavex.Quatano.Service.Room
{

	/// <summary>
	/// One player's room state: seat, game count, ids, two flags, two money amounts and a betting
	/// gauge. The wire order matches the field order at the bottom of the class.
	/// </summary>
	public class _GamePlayerInfo : IDarMsg
	{
		public _GamePlayerInfo() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Init and Clear reset every field to the same defaults, and the constructor calls Init,
		/// so both strings start empty rather than null.
		/// </summary>
		public void Init()
		{
			nSeatId = (uint)0;
			nGameCount = (uint)0;
			strPlayerId = string.Empty;
			strNickname = string.Empty;
			bIsAlive = false;
			bIsPlayer = false;
			llTotalMoney = (long)0;
			llPlayingMoney = (long)0;
			nBettingGauge = (uint)0;
		}
		public void Clear()
		{
			nSeatId = (uint)0;
			nGameCount = (uint)0;
			strPlayerId = string.Empty;
			strNickname = string.Empty;
			bIsAlive = false;
			bIsPlayer = false;
			llTotalMoney = (long)0;
			llPlayingMoney = (long)0;
			nBettingGauge = (uint)0;
		}

		public IDarMsg NewInstance() { return new _GamePlayerInfo(); }

		/// <summary>
		/// With both strings empty the total is 4+4 + 4+4 + 1+1 + 8+8 + 4 + 1 = 39 bytes, and each
		/// string adds its encoded byte count. Each bool is counted as one byte. The last byte is
		/// the count byte written only by Save.
		/// </summary>
		public int GetLength()
		{
			int __length__ = 0;

			__length__ += 4; // Length of nSeatId
			__length__ += 4; // Length of nGameCount
			__length__ += 4; // Length of strPlayerId
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			__length__ += 4; // Length of strNickname
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strNickname);
			__length__ += 1; // Length of bIsAlive
			__length__ += 1; // Length of bIsPlayer
			__length__ += 8; // Length of llTotalMoney
			__length__ += 8; // Length of llPlayingMoney
			__length__ += 4; // Length of nBettingGauge
			__length__ += 1; // Optional info flag

			return __length__;
		}

		/// <summary>
		/// Writes the fields in the order Load reads them; moving any line here breaks reading
		/// unless Load, LoadWithoutOptional and GetLength change the same way. The trailing 0 says
		/// no optional segments follow.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.nSeatId);
			StreamHelper.Save(stream, this.nGameCount);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strNickname);
			StreamHelper.Save(stream, this.bIsAlive);
			StreamHelper.Save(stream, this.bIsPlayer);
			StreamHelper.Save(stream, this.llTotalMoney);
			StreamHelper.Save(stream, this.llPlayingMoney);
			StreamHelper.Save(stream, this.nBettingGauge);

			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.nSeatId);
			StreamHelper.Save(stream, this.nGameCount);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strNickname);
			StreamHelper.Save(stream, this.bIsAlive);
			StreamHelper.Save(stream, this.bIsPlayer);
			StreamHelper.Save(stream, this.llTotalMoney);
			StreamHelper.Save(stream, this.llPlayingMoney);
			StreamHelper.Save(stream, this.nBettingGauge);
			return true;
		}

		/// <summary>
		/// bRequareByteOrder is forwarded to every read. The first failing read returns false, and
		/// fields read before it have already been replaced, so the object may hold a mix of old
		/// and new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nGameCount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strNickname, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out bIsAlive, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out bIsPlayer, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out llPlayingMoney, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nBettingGauge, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; ++i)
			{
				ushort optional_header = 0;
				if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				// Only bits 0 to 2 of the header decide the skip size: 1, 2, 4 or 8 bytes for the
				// fixed types, or an int length for Variant. For example, 0x00F9 & 0x07 gives 1.
				ushort opt_type = (ushort)(optional_header & 0x07);
				switch (opt_type)
				{
					case (ushort)OptionalSegmentType.Byte:
						StreamHelper.Skip(stream, 1);
						break;

					case (ushort)OptionalSegmentType.Short:
						StreamHelper.Skip(stream, 2);
						break;

					case (ushort)OptionalSegmentType.Int:
						StreamHelper.Skip(stream, 4);
						break;

					case (ushort)OptionalSegmentType.LongLong:
						StreamHelper.Skip(stream, 8);
						break;

					// The Variant length is read as an int and that many bytes are then skipped.
					// For example, a length of 6 consumes 4 + 6 bytes in total.
					case (ushort)OptionalSegmentType.Variant:
					{
						int pos = 0;
						if (!StreamHelper.Load(stream, out pos, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, pos);
					}
					break;

				}
			}
			return true;
		}

		/// <summary>
		/// Reads the nine fixed fields only and expects no count byte, matching
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.nSeatId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.nGameCount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.strNickname, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.bIsAlive, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.bIsPlayer, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.llTotalMoney, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.llPlayingMoney, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.nBettingGauge, bRequareByteOrder))
				return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();

			if (!SaveJSON(rootCollection))
				return "{}";
                      
			return rootCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The uint fields are widened to long before going into JSON numbers, so values above
			// int.MaxValue keep their positive sign.
			Json_root.Add(new JsonNumericValue("nSeatId", (long)this.nSeatId));
			Json_root.Add(new JsonNumericValue("nGameCount", (long)this.nGameCount));
			Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add(new JsonStringValue("strNickname", this.strNickname));
			Json_root.Add(new JsonBooleanValue("bIsAlive", this.bIsAlive));
			Json_root.Add(new JsonBooleanValue("bIsPlayer", this.bIsPlayer));
			// The 64-bit money amounts go out as JSON strings of their decimal digits, not as
			// numbers, so readers must parse them from text.
			Json_root.Add(new JsonStringValue("llTotalMoney", this.llTotalMoney.ToString()));
			Json_root.Add(new JsonStringValue("llPlayingMoney", this.llPlayingMoney.ToString()));
			Json_root.Add(new JsonNumericValue("nBettingGauge", (long)this.nBettingGauge));
			return true;
		}

		public static uint msgid_ = (uint)0x1A409E01;
		public static string msgname_ = "Service::Room::_GamePlayerInfo";
		public uint nSeatId;
		public uint nGameCount;
		public string strPlayerId;
		public string strNickname;
		public bool bIsAlive;
		public bool bIsPlayer;
		public long llTotalMoney;
		public long llPlayingMoney;
		public uint nBettingGauge;
	}

	/// <summary>
	/// Result row for one player: the player id plus two 64-bit money amounts.
	/// </summary>
	public class _GameResult : IDarMsg
	{
		public _GameResult() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			strPlayerId = string.Empty;
			llTotalMoney = (long)0;
			llBuyinMoney = (long)0;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			llTotalMoney = (long)0;
			llBuyinMoney = (long)0;
		}

		public IDarMsg NewInstance() { return new _GameResult(); }

		/// <summary>
		/// With an empty player id this is 4 + 8 + 8 + 1 = 21 bytes; the final byte is the count
		/// byte that Save appends.
		/// </summary>
		public int GetLength()
		{
			int __length__ = 0;

			__length__ += 4; // Length of strPlayerId
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			__length__ += 8; // Length of llTotalMoney
			__length__ += 8; // Length of llBuyinMoney
			__length__ += 1; // Optional info flag

			return __length__;
		}

		/// <summary>
		/// Field order here must match Load and LoadWithoutOptional. The count 0 marks no optional
		/// segments.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.llTotalMoney);
			StreamHelper.Save(stream, this.llBuyinMoney);

			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.llTotalMoney);
			StreamHelper.Save(stream, this.llBuyinMoney);
			return true;
		}

		/// <summary>
		/// Stops at the first failed read and returns false, with earlier fields already
		/// overwritten. Any optional segments are skipped, not stored.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out llBuyinMoney, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; ++i)
			{
				ushort optional_header = 0;
				if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				// Mask 0x07 keeps the type code from the header's low three bits; the remaining
				// bits play no part in skipping.
				ushort opt_type = (ushort)(optional_header & 0x07);
				switch (opt_type)
				{
					case (ushort)OptionalSegmentType.Byte:
						StreamHelper.Skip(stream, 1);
						break;

					case (ushort)OptionalSegmentType.Short:
						StreamHelper.Skip(stream, 2);
						break;

					case (ushort)OptionalSegmentType.Int:
						StreamHelper.Skip(stream, 4);
						break;

					case (ushort)OptionalSegmentType.LongLong:
						StreamHelper.Skip(stream, 8);
						break;

					case (ushort)OptionalSegmentType.Variant:
					{
						int pos = 0;
						if (!StreamHelper.Load(stream, out pos, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, pos);
					}
					break;

				}
			}
			return true;
		}

		/// <summary>
		/// Pairs with SaveWithoutOptional: exactly three fields and no count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.llTotalMoney, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.llBuyinMoney, bRequareByteOrder))
				return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();

			if (!SaveJSON(rootCollection))
				return "{}";
                      
			return rootCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
			// Both money values are written to JSON as quoted decimal strings, as in
			// _GamePlayerInfo.
			Json_root.Add(new JsonStringValue("llTotalMoney", this.llTotalMoney.ToString()));
			Json_root.Add(new JsonStringValue("llBuyinMoney", this.llBuyinMoney.ToString()));
			return true;
		}

		public static uint msgid_ = (uint)0x7E6CD19E;
		public static string msgname_ = "Service::Room::_GameResult";
		public string strPlayerId;
		public long llTotalMoney;
		public long llBuyinMoney;
	}

	/// <summary>
	/// Associates a player id with a signed int order value for a reserved sit-down.
	/// </summary>
	public class _ReserveSitdownOrder : IDarMsg
	{
		public _ReserveSitdownOrder() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			strPlayerId = string.Empty;
			nReserveSitDownOrder = (int)0;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			nReserveSitDownOrder = (int)0;
		}

		public IDarMsg NewInstance() { return new _ReserveSitdownOrder(); }

		/// <summary>
		/// With an empty player id this is 4 + 4 + 1 = 9 bytes; SaveWithoutOptional writes 8 of
		/// them.
		/// </summary>
		public int GetLength()
		{
			int __length__ = 0;

			__length__ += 4; // Length of strPlayerId
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			__length__ += 4; // Length of nReserveSitDownOrder
			__length__ += 1; // Optional info flag

			return __length__;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.nReserveSitDownOrder);

			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.nReserveSitDownOrder);
			return true;
		}

		/// <summary>
		/// Same partial-overwrite behaviour on failure and the same optional-segment skipping as
		/// the other message types in this file.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nReserveSitDownOrder, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; ++i)
			{
				ushort optional_header = 0;
				if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				ushort opt_type = (ushort)(optional_header & 0x07);
				switch (opt_type)
				{
					case (ushort)OptionalSegmentType.Byte:
						StreamHelper.Skip(stream, 1);
						break;

					case (ushort)OptionalSegmentType.Short:
						StreamHelper.Skip(stream, 2);
						break;

					case (ushort)OptionalSegmentType.Int:
						StreamHelper.Skip(stream, 4);
						break;

					case (ushort)OptionalSegmentType.LongLong:
						StreamHelper.Skip(stream, 8);
						break;

					case (ushort)OptionalSegmentType.Variant:
					{
						int pos = 0;
						if (!StreamHelper.Load(stream, out pos, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, pos);
					}
					break;

				}
			}
			return true;
		}

		/// <summary>
		/// Reads the id and order only; the data must come from SaveWithoutOptional, since no count
		/// byte is expected.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.nReserveSitDownOrder, bRequareByteOrder))
				return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();

			if (!SaveJSON(rootCollection))
				return "{}";
                      
			return rootCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
			// The order is a signed int, so it goes into JSON as a plain number, negative values
			// included.
			Json_root.Add(new JsonNumericValue("nReserveSitDownOrder", this.nReserveSitDownOrder));
			return true;
		}

		/// <summary>
		/// Static and reassignable; GetMessageId and GetMessageName return these shared values for
		/// every instance.
		/// </summary>
		public static uint msgid_ = (uint)0x95E5BD12;
		public static string msgname_ = "Service::Room::_ReserveSitdownOrder";
		public string strPlayerId;
		public int nReserveSitDownOrder;
	}
}
