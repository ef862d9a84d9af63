/*
 * Describes one jackpot payout as a message: the winning user, the table and game server, the
 * room, the prize amount, the cards, the seat and the jackpot left afterwards. It serializes to a
 * binary stream, reads back from one and renders as JSON. Save and Load walk the twelve fields in
 * the same order, with the card list written as a count followed by its entries. Save and Load
 * then add an optional-field count byte, while the WithoutOptional variants end at
 * remainJackpotMoney. GetLength mirrors that order so a caller can size a buffer before saving.
 */
using System;
using System.Net.Json;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.Odin;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {

public class  JackpotPrizeInfo : IDarMsg {
	static public uint msgid_ = 100742740;
	static public string msgname_ = "CALVOBEX::CasinoStar::JackpotPrizeInfo";

	/// <summary>
	/// A nested message that serializes itself; its Save or Load result decides whether the rest of
	/// the message is processed.
	/// </summary>
	public  Telsavex.Quatano.Odin.UserManager.UserId	 userId = new Telsavex.Quatano.Odin.UserManager.UserId();
	public	long						 tableUid;
	public  string						 gameServerIp;
	public	ushort						 gameServerPort;
	public  string						 gameId;
	public	uint						 channelCode;
	public	uint						 roomId;
	public	int							 type;
	public	long						 prizeMoney;
	/// <summary>
	/// Written as a 32-bit count followed by one 4-byte entry per card.
	/// </summary>
	public	List<uint>					 cardIdList = new  List<uint>();
	public	int							 seatId;
	public	long						 remainJackpotMoney;

	public			 JackpotPrizeInfo()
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

	
	public void Init()
	{
		// Init resets every field except userId; Clear is the call that also clears userId.
		tableUid = 0;
		gameServerIp = string.Empty;
		gameServerPort = 0;
		gameId = string.Empty;
		channelCode = 0;
		roomId = 0;
		type = 0;
		prizeMoney = 0;
		cardIdList.Clear();
		seatId = 0;
		remainJackpotMoney = 0;
	}

	public void Clear()
	{
		userId.Clear();
		tableUid = 0;
		gameServerIp = string.Empty;
		gameServerPort = 0;
		gameId = string.Empty;
		channelCode = 0;
		roomId = 0;
		type = 0;
		prizeMoney = 0;
		cardIdList.Clear();
		seatId = 0;
		remainJackpotMoney = 0;
	}

	public IDarMsg NewInstance()
	{
		return new JackpotPrizeInfo();
	}

	public int GetLength()
	{
		int totalLength = 0;

		// Fixed parts sum to 55 bytes beyond userId's length, both strings' encoded bytes and 4
		// per card; e.g. empty strings and two cards give userId.GetLength() + 55 + 8 = 63 +
		// userId.GetLength().
		totalLength += userId.GetLength();
		
		totalLength += 8;
		
		totalLength += 4;
		totalLength += StreamHelper.defaultEncoder_.GetByteCount( (string)gameServerIp);	
		totalLength += 2;
		
		totalLength += 4;
		totalLength += StreamHelper.defaultEncoder_.GetByteCount( (string)gameId);	
		totalLength += 4;
		
		totalLength += 4;
		
		totalLength += 4;
		
		totalLength += 8;
		totalLength += 4;
		totalLength += cardIdList.Count * 4;
		totalLength += 4;
		
		totalLength += 8;
		totalLength += 1;
		return totalLength;
	}


	public bool Save(BinaryWriter stream)
	{
		// A failed userId write ends Save at once and returns false; nothing after it is written.
		if (!userId.Save(stream))
		{
			return false;
		}

		StreamHelper.Save(stream, tableUid);
		StreamHelper.Save(stream, gameServerIp);
		StreamHelper.Save(stream, gameServerPort);
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, channelCode);
		StreamHelper.Save(stream, roomId);
		StreamHelper.Save(stream, type);
		StreamHelper.Save(stream, prizeMoney);
		// The count goes first so Load knows how many 4-byte entries to read.
		StreamHelper.Save(stream, cardIdList.Count);
		for (int i = 0 ; i < cardIdList.Count ; ++i)
		{
			StreamHelper.Save(stream, cardIdList[i]);
		}
		StreamHelper.Save(stream, seatId);
		StreamHelper.Save(stream, remainJackpotMoney);
		
		// Zero optional fields are ever written, though Load can skip any that another writer
		// adds.
		byte OptionalCount = 0;
		StreamHelper.Save(stream, OptionalCount);
	
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		if (!userId.Save(stream))
		{
			return false;
		}
		StreamHelper.Save(stream, tableUid);
		StreamHelper.Save(stream, gameServerIp);
		StreamHelper.Save(stream, gameServerPort);
		StreamHelper.Save(stream, gameId);
		StreamHelper.Save(stream, channelCode);
		StreamHelper.Save(stream, roomId);
		StreamHelper.Save(stream, type);
		StreamHelper.Save(stream, prizeMoney);
		StreamHelper.Save(stream, cardIdList.Count);
		for (int i = 0 ; i < cardIdList.Count ; ++i)
		{
			StreamHelper.Save(stream, cardIdList[i]);
		}
		StreamHelper.Save(stream, seatId);
		StreamHelper.Save(stream, remainJackpotMoney);
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Load fills fields in the order Save wrote them and returns false at the first failed
		// read, leaving the fields read so far set.
		if (!userId.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameServerIp, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameServerPort, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out roomId, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder))
		{
			return false;
		}
		// A count of zero or less makes the loop below run no times, so the list gains nothing.
		int count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
		{
			return false;
		}
		for (int i = 0 ; i < count ; ++i)
		{
			uint v = 0;
			if (!StreamHelper.Load(stream, out v, bRequareByteOrder))
			{
				return false;
			}
			// Entries are appended, so cards already in the list stay ahead of the loaded ones
			// unless Clear is called first.
			cardIdList.Add(v);
		}
		if (!StreamHelper.Load(stream, out seatId, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out remainJackpotMoney, bRequareByteOrder))
		{
			return false;
		}
		byte optionalCount = 0;
		if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
		{
			return false;
		}
		// Skipping each tagged entry by its type size keeps the reader positioned at the end of
		// this message.
		for (uint i = 0; i < optionalCount; ++i)
		{
			UInt16 tag = 0;
			if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
			{
				return false;
			}
			// Only the low three bits of the tag choose the skip size; e.g. tag 0x0C gives 0x0C &
			// 0x7 = 4.
			UInt16 nType = (UInt16)(tag & 0x7);
			if (nType == (UInt16)DarValueType.VALTYPE_INT8)
			{
				StreamHelper.Skip(stream, 1);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_INT16)
			{
				StreamHelper.Skip(stream, 2);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_INT32)
			{
				StreamHelper.Skip(stream, 4);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_INT64)
			{
				StreamHelper.Skip(stream, 8);
			} 
			else if (nType == (UInt16)DarValueType.VALTYPE_STR)
			{
				// String entries carry their own 32-bit length, read before the bytes are skipped.
				Int32 len = 0;
				if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, len);
			}
		}
	
		
		return true;
	}

	/// <summary>
	/// Same field sequence as Load, but no optional-count byte is read, so it fits only data from
	/// SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!userId.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameServerIp, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameServerPort, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out roomId, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out type, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder))
		{
			return false;
		}
		int count = 0;
		if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
		{
			return false;
		}
		for (int i = 0 ; i < count ; ++i)
		{
			uint v = 0;
			if (!StreamHelper.Load(stream, out v, bRequareByteOrder))
			{
				return false;
			}
			cardIdList.Add(v);
		}
		if (!StreamHelper.Load(stream, out seatId, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out remainJackpotMoney, bRequareByteOrder))
		{
			return false;
		}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		// On a failed nested write the partial JSON is dropped and "{}" is returned.
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		
		JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
		if (!userId.SaveJSON(Json_userId))
		{
			return false;
		}
		Json_root.Add(Json_userId);
		// The 64-bit values tableUid, prizeMoney and remainJackpotMoney are written as decimal
		// strings, while the 16-bit and 32-bit ones go in as JSON numbers.
		Json_root.Add(new JsonStringValue("tableUid" , tableUid.ToString()));
		Json_root.Add(new JsonStringValue("gameServerIp" , gameServerIp));
		// The ushort port is widened to int, and the uint codes below to long, so no value turns
		// negative in JSON.
		Json_root.Add(new JsonNumericValue("gameServerPort" , (int)gameServerPort));
		Json_root.Add(new JsonStringValue("gameId" , gameId));
		Json_root.Add(new JsonNumericValue("channelCode" , (long)channelCode));
		Json_root.Add(new JsonNumericValue("roomId" , (long)roomId));
		Json_root.Add(new JsonNumericValue("type" , type));
		Json_root.Add(new JsonStringValue("prizeMoney" , prizeMoney.ToString()));

		JsonArrayCollection Json_cardIdList = new JsonArrayCollection("cardIdList");
		for (int i = 0 ; i < cardIdList.Count ; ++i)
		{
			// Each card id is widened to long, keeping ids above int's range positive.
			Json_cardIdList.Add(new JsonNumericValue((long)(cardIdList[i])));
		}
		Json_root.Add(Json_cardIdList);
		Json_root.Add(new JsonNumericValue("seatId" , (int)seatId));
		Json_root.Add(new JsonStringValue("remainJackpotMoney" , remainJackpotMoney.ToString()));
		
		return true;
	}

}

} // End of namespace
