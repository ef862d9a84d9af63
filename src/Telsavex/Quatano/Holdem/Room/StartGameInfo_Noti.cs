/*
 * Holds the start-of-hand notice for a hold'em room: seed money, start info for each player, the
 * dealt cards, the dealer and blind seat ids, and the seats that post blinds. SaveWithoutOptional
 * writes these fields in a fixed order, and LoadWithoutOptional reads them back in that same
 * order; the nested player and card objects read and write their own bytes. Save and Load add or
 * consume a trailing block of optional fields, and GetLength adds up the byte sizes of the same
 * layout. ToString and SaveJSON build a JSON view of the same fields.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Poker.Room;

namespace Telsavex.Quatano.Holdem.Room
{
	public class StartGameInfo_Noti : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId and paired with msgname_ to identify this message type.
		/// </summary>
		public static uint msgid_ = 3759074997u;
		public static string msgname_ = "Holdem::Room::StartGameInfo_Noti";

		public long llSeedMoney;
		public uint nDealerSeatId;
		public uint nSmallBlindSeatId;
		public uint nBigBlindSeatId;
		public List<_StartGamePlayerInfo> lstGamePlayerInfo = new List<_StartGamePlayerInfo>();
		public DealCard_Noti clCardsInfo = new DealCard_Noti();
		public List<uint> lstPostBlindSeatIds = new List<uint>();

		public StartGameInfo_Noti()
		{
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
		/// Resets only the scalars and the post-blind list. The player list and card info keep
		/// their contents, while Clear empties everything.
		/// </summary>
		public void Init()
		{
			llSeedMoney = 0L;
			nDealerSeatId = 0u;
			nSmallBlindSeatId = 0u;
			nBigBlindSeatId = 0u;
			lstPostBlindSeatIds.Clear();
		}

		public void Clear()
		{
			llSeedMoney = 0L;
			lstGamePlayerInfo.Clear();
			clCardsInfo.Clear();
			nDealerSeatId = 0u;
			nSmallBlindSeatId = 0u;
			nBigBlindSeatId = 0u;
			lstPostBlindSeatIds.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new StartGameInfo_Noti();
		}

		/// <summary>
		/// Must mirror Save byte for byte: 8 for the seed money, 4 for the player count, and 4 for
		/// each of the three seat ids. It also counts 4 for the post-blind count, 4 per post-blind
		/// seat and 1 for the optional-count byte. With no players and one post-blind seat the
		/// total is 8+4+12+4+4+1 = 33 plus the card info length.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 8;
			length += 4;
			foreach (var playerInfo in lstGamePlayerInfo)
			{
				length += playerInfo.GetLength();
			}
			length += clCardsInfo.GetLength();
			length += 4;
			length += 4;
			length += 4;
			length += 4;
			length += lstPostBlindSeatIds.Count * 4;
			length += 1;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			if (!SaveWithoutOptional(stream))
				return false;

			// Save always writes a zero optional count, so a stream it produces has nothing after
			// this byte for this message.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, llSeedMoney);
			int playerCount = lstGamePlayerInfo.Count;
			StreamHelper.Save(stream, playerCount);
			for (int i = 0; i < playerCount; i++)
			{
				if (!lstGamePlayerInfo[i].Save(stream))
					return false;
			}
			if (!clCardsInfo.Save(stream))
				return false;

			StreamHelper.Save(stream, nDealerSeatId);
			StreamHelper.Save(stream, nSmallBlindSeatId);
			StreamHelper.Save(stream, nBigBlindSeatId);
			StreamHelper.Save(stream, lstPostBlindSeatIds.Count);
			foreach (uint seatId in lstPostBlindSeatIds)
			{
				StreamHelper.Save(stream, seatId);
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!LoadWithoutOptional(stream, bRequareByteOrder))
				return false;

			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;

			// Optional fields are not kept. Each one is read only far enough to skip past it, so a
			// reader can step over fields it does not handle.
			for (uint i = 0u; i < optionalCount; i++)
			{
				ushort fieldHeader = 0;
				if (!StreamHelper.Load(stream, out fieldHeader, bRequareByteOrder))
					return false;

				// The low three bits of the header pick the payload size. Values 0 to 3 mean 1, 2,
				// 4 or 8 bytes, and 4 means a 4-byte length followed by that many bytes. Values 5
				// to 7 skip nothing beyond the header.
				ushort fieldType = (ushort)(fieldHeader & 7);
				if (fieldType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (fieldType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (fieldType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (fieldType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (fieldType == 4)
				{
					int fieldLength = 0;
					if (!StreamHelper.Load(stream, out fieldLength, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, fieldLength);
				}
			}
			return true;
		}

		/// <summary>
		/// Entries are appended to lstGamePlayerInfo and lstPostBlindSeatIds without clearing them
		/// first, so an instance reused without Clear keeps its earlier entries. A count of zero or
		/// less adds none.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out llSeedMoney, bRequareByteOrder))
				return false;

			int playerCount = 0;
			if (!StreamHelper.Load(stream, out playerCount, bRequareByteOrder))
				return false;

			for (int i = 0; i < playerCount; i++)
			{
				var playerInfo = new _StartGamePlayerInfo();
				if (!playerInfo.Load(stream, bRequareByteOrder))
					return false;
				lstGamePlayerInfo.Add(playerInfo);
			}

			if (!clCardsInfo.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nDealerSeatId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nSmallBlindSeatId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nBigBlindSeatId, bRequareByteOrder))
				return false;

			int seatCount = 0;
			if (!StreamHelper.Load(stream, out seatCount, bRequareByteOrder))
				return false;

			for (int i = 0; i < seatCount; i++)
			{
				uint seatId = 0u;
				if (!StreamHelper.Load(stream, out seatId, bRequareByteOrder))
					return false;
				lstPostBlindSeatIds.Add(seatId);
			}
			return true;
		}

		public override string ToString()
		{
			var json = new JsonObjectCollection();
			// Any nested SaveJSON returning false makes the whole result "{}", even if some fields
			// were already added.
			if (!SaveJSON(json))
				return "{}";
			return json.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The seed money goes out as a JSON string, while the seat ids below are written as
			// numbers cast to long.
			Json_root.Add(new JsonStringValue("llSeedMoney", llSeedMoney.ToString()));

			var players = new JsonArrayCollection("lstGamePlayerInfo");
			foreach (var playerInfo in lstGamePlayerInfo)
			{
				var playerJson = new JsonObjectCollection();
				if (!playerInfo.SaveJSON(playerJson))
					return false;
				players.Add(playerJson);
			}
			Json_root.Add(players);

			var cards = new JsonObjectCollection("clCardsInfo");
			if (!clCardsInfo.SaveJSON(cards))
				return false;
			Json_root.Add(cards);

			Json_root.Add(new JsonNumericValue("nDealerSeatId", (long)nDealerSeatId));
			Json_root.Add(new JsonNumericValue("nSmallBlindSeatId", (long)nSmallBlindSeatId));
			Json_root.Add(new JsonNumericValue("nBigBlindSeatId", (long)nBigBlindSeatId));

			var seatIds = new JsonArrayCollection("lstPostBlindSeatIds");
			foreach (uint seatId in lstPostBlindSeatIds)
			{
				seatIds.Add(new JsonNumericValue((long)seatId));
			}
			Json_root.Add(seatIds);
			return true;
		}
	}
}
