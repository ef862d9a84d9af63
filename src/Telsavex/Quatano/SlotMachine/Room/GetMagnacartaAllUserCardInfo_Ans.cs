/*
 * Answers a request for a player's Magnacarta card collection with a result code, the player id
 * and a list of card entries. Save writes eResult, strPlayerId, an int card count and each card in
 * turn, then a zero optional-field count. Load reads the same order back, builds a new CardInfo
 * per entry, appends each to lstAllCards, and then skips any optional fields. The WithoutOptional
 * methods leave out the trailing count byte, so each must pair with its counterpart. GetLength
 * adds up the bytes Save produces, and ToString renders the same data as JSON.
 */
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class GetMagnacartaAllUserCardInfo_Ans : IDarMsg
	{
		public static uint msgid_ = 1498742713;				
		public static string msgname_ = "SlotMachine::Room::GetMagnacartaAllUserCardInfo_Ans";

		public int eResult;
		public string strPlayerId;
		//	전체 획득한 카드 정보
		public List<Telsavex.Quatano.SlotMachine.Magnacarta.CardInfo> lstAllCards = new List<Telsavex.Quatano.SlotMachine.Magnacarta.CardInfo>();

		public GetMagnacartaAllUserCardInfo_Ans()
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
		/// Init resets only the scalar fields and leaves lstAllCards untouched; only Clear empties
		/// the list.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
		}

		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			lstAllCards.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetMagnacartaAllUserCardInfo_Ans();
		}

		public int GetLength()
		{
			int iLength = 0;
			iLength += 4;
			iLength += 4;
			// The size is 4 for eResult, 4 more plus the encoder's byte count for strPlayerId, 4
			// for the card count, each card's own length, and 1 for the optional count; a 5-byte
			// id with two 20-byte cards gives 4+4+5+4+40+1 = 58.
			iLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			iLength += 4;
			for (int i = 0; i < lstAllCards.Count; ++i)
			{
				iLength += lstAllCards[i].GetLength();
			}
			//Optional Data
			++iLength; //추가 필드 갯수 
			return iLength;
		}

		public bool Save(BinaryWriter stream)
		{
			//=============와이어 순서==============

			//eResult
			StreamHelper.Save(stream, eResult);
			//strPlayerId
			StreamHelper.Save(stream, strPlayerId);
			//	전체 획득한 카드 정보
			int lstAllCards_size = lstAllCards.Count;
			// The count is written before the cards, so Load knows how many CardInfo entries to
			// read.
			StreamHelper.Save(stream, lstAllCards_size);
			for (int i = 0; i < lstAllCards_size; ++i)
            {
				// This returns false as soon as a card fails to save, and any bytes already
				// written stay in the stream.
				if (lstAllCards[i].Save(stream) == false)
					return false;
			}
			//추가 필드 갯수
			byte cAdditionalField = 0;
			StreamHelper.Save(stream, cAdditionalField);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//eResult
			StreamHelper.Save(stream, eResult);
			//strPlayerId
			StreamHelper.Save(stream, strPlayerId);
			//	전체 획득한 카드 정보
			int lstAllCards_size = lstAllCards.Count;
			StreamHelper.Save(stream, lstAllCards_size);
			for (int i = 0; i < lstAllCards_size; ++i)
            {
				if (lstAllCards[i].Save(stream) == false)
					return false;
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
				return false;

			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
				return false;

			//	전체 획득한 카드 정보
			{
				int _size = 0;
				if (StreamHelper.Load(stream, out _size, bRequareByteOrder) == false)
					return false;
				// Cards are appended to whatever lstAllCards already holds, so a reused instance
				// needs Clear first; a count of zero or a negative count adds nothing.
				for (int i = 0; i < _size; ++i)
                {
					Telsavex.Quatano.SlotMachine.Magnacarta.CardInfo lstAllCards_data = new Telsavex.Quatano.SlotMachine.Magnacarta.CardInfo();
					if (lstAllCards_data.Load(stream, bRequareByteOrder) == false)
						return false;
					lstAllCards.Add(lstAllCards_data);
				}
			}
			//Additional Optional data process!!
			byte cAdditionalField = 0;
			// The trailing count exists only in streams written by Save, so this must not be used
			// on SaveWithoutOptional output.
			if (StreamHelper.Load(stream, out cAdditionalField, bRequareByteOrder) == false)
				return false;
			for (uint n = 0; n < cAdditionalField; ++n)
			{
				ushort sBitField = 0;
				if (StreamHelper.Load(stream, out sBitField, bRequareByteOrder) == false)
					return false;
				// The low three bits of each header select the skip: 1, 2, 4 or 8 bytes for kinds
				// 0 to 3, an int length followed by that many bytes for kind 4, and nothing
				// further for kinds 5 to 7.
				ushort cType = (ushort)(sBitField & 7);
				if (cType == 0) StreamHelper.Skip(stream, 1);
				else if (cType == 1) StreamHelper.Skip(stream, 2);
				else if (cType == 2) StreamHelper.Skip(stream, 4);
				else if (cType == 3) StreamHelper.Skip(stream, 8);
				else if (cType == 4)
				{
					int sSize = 0;
					if (StreamHelper.Load(stream, out sSize, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, sSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false)
				return false;

			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false)
				return false;

			//	전체 획득한 카드 정보
			{
				int _size = 0;
				if (StreamHelper.Load(stream, out _size, bRequareByteOrder) == false)
					return false;
				// The loop mirrors Load's card loop, reading each entry into a new CardInfo and
				// appending it, but stops without looking for an optional-field count.
				for (int i = 0; i < _size; ++i)
                {
					Telsavex.Quatano.SlotMachine.Magnacarta.CardInfo lstAllCards_data = new Telsavex.Quatano.SlotMachine.Magnacarta.CardInfo();
					if (lstAllCards_data.Load(stream, bRequareByteOrder) == false)
						return false;
					lstAllCards.Add(lstAllCards_data);
				}
			}
			return true;
		}

	public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (SaveJSON(collection) == false)
				return "{}";

			return collection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
	
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		//	전체 획득한 카드 정보
		JsonArrayCollection lstAllCards_collection = new JsonArrayCollection("lstAllCards");	
		// Each card becomes an unnamed object inside the lstAllCards array; if any card fails,
		// false is returned and the array is never added to Json_root.
		for (int i=0; i<lstAllCards.Count; ++i)
        {
			JsonObjectCollection n = new JsonObjectCollection();
			if (lstAllCards[i].SaveJSON(n) == false)
				return false;
			lstAllCards_collection.Add(n);
		}
		Json_root.Add(lstAllCards_collection);			return true;
		}
}
}
