/*
 * Carries a deal notification: the seat that starts the deal, a hand ranking, a rank card count
 * and three lists of card ids. Save writes the three scalars first, then each list as an int count
 * followed by its uint ids, in the order lstCardId, lstRankTopCards, lstOnlyRankCards. Load reads
 * them back in that same order. Any change to the layout has to be made in Save,
 * SaveWithoutOptional, both Load methods and GetLength together. The WithoutOptional pair leaves
 * out the trailing optional-count byte.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

/// <summary>
/// 딜링카드를 하기 전에 족보 전달 및 딜링 진행
/// </summary>
namespace Telsavex.Quatano.Poker.Room
{
	public class DealCard_Noti : IDarMsg
	{
		/// <summary>
		/// GetMessageId returns this identifier, and msgname_ holds the matching name.
		/// </summary>
		public static uint msgid_ = 2133252306;

        /// <summary>
        /// 딜 시작을 알리는 첫 번째 컨넥션 Seat ID(딜 끝난 후 다시 돌아와야 하는 Seat Id)
        /// </summary>
        public int nFirstDealPlayerSeatId;
        /// <summary>
        /// 족보 타입(7포커에서만 사용함)
        /// </summary>
        public int nHandRanking;
        /// <summary>
        /// lstOnlyRankCards의 개수(7포커에서는 5장, 홀덤, 스톰 등에서는 둘다 2장)
        /// </summary>
        public uint nRankCardCount;
        /// <summary>
        /// 딜 카드 리스트(스톰은 각 플레이어마다 2장, 7포커는 7장, 홀덤은 2장)
        /// </summary>
        public List<uint> lstCardId = new List<uint>();
        /// <summary>
        /// Serialized right after lstCardId, with its own count prefix.
        /// </summary>
        public List<uint> lstRankTopCards = new List<uint>();
        /// <summary>
        /// nRankCardCount is written separately from this list's count, and nothing in this class
        /// derives one from the other, so a sender has to set both.
        /// </summary>
        public List<uint> lstOnlyRankCards = new List<uint>();

        public static string msgname_ = "Poker::Room::DealCard_Noti";

		public DealCard_Noti()
		{
			// Calling Init here gives a new instance, including one from NewInstance, zeroed
			// scalars and three empty lists.
			Init();
		}

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
		public void Init()
		{
			nFirstDealPlayerSeatId = 0;
			nHandRanking = 0;
			nRankCardCount = 0;
			lstCardId.Clear();
			lstRankTopCards.Clear();
			lstOnlyRankCards.Clear();
		}
		
		/// <summary>
		/// Performs the same resets as Init. Each Load adds to the three lists without clearing
		/// them first, so an instance that is reused for another Load needs this call beforehand.
		/// </summary>
		public void Clear()
		{
			nFirstDealPlayerSeatId = 0;
			nHandRanking = 0;
			nRankCardCount = 0;
			lstCardId.Clear();
			lstRankTopCards.Clear();
			lstOnlyRankCards.Clear();
		}

        public IDarMsg NewInstance() { return new DealCard_Noti(); }
		/// <summary>
		/// Starts from 12 bytes of scalars and 1 optional-count byte. Each list then adds 4 bytes
		/// for its count plus 4 bytes per id. Example: 7 dealt cards, 5 top cards and 5 rank cards
		/// give 12 + 32 + 24 + 24 + 1 = 93.
		/// </summary>
		public int GetLength()
		{
			int iSize = 0;

			//4:int
			iSize += 4;
			//4:int
			iSize += 4;
			//4:uint
			iSize += 4;
			//4:int
			iSize += 4;
			//4:uint
			iSize += 4 * lstCardId.Count;
			//4:int
			iSize += 4;
			//4:uint
			iSize += 4 * lstRankTopCards.Count;
			//4:int
			iSize += 4;
			//4:uint
			iSize += 4 * lstOnlyRankCards.Count;

			//1:Optional ID Count
			iSize += 1;

			return iSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nFirstDealPlayerSeatId);
			StreamHelper.Save(stream, nHandRanking);
			StreamHelper.Save(stream, nRankCardCount);
			// An empty list writes only its count of 0, and Load then adds nothing to that list.
			StreamHelper.Save(stream, lstCardId.Count);
			for ( int i = 0 ; i < lstCardId.Count ; i++ )
			{
				StreamHelper.Save(stream, lstCardId[i]);
			}
			StreamHelper.Save(stream, lstRankTopCards.Count);
			for ( int i = 0 ; i < lstRankTopCards.Count ; i++ )
			{
				StreamHelper.Save(stream, lstRankTopCards[i]);
			}
			StreamHelper.Save(stream, lstOnlyRankCards.Count);
			for ( int i = 0 ; i < lstOnlyRankCards.Count ; i++ )
			{
				StreamHelper.Save(stream, lstOnlyRankCards[i]);
			}
			
			//Optional ID Count
			byte optID_count = 0;
			// The value is always 0 because no optional fields are written. This byte is the only
			// difference between Save output and SaveWithoutOptional output, and Load expects to
			// read it after lstOnlyRankCards.
			StreamHelper.Save(stream, optID_count);
			
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nFirstDealPlayerSeatId);
			StreamHelper.Save(stream, nHandRanking);
			StreamHelper.Save(stream, nRankCardCount);
			StreamHelper.Save(stream, lstCardId.Count);
			for ( int i = 0 ; i < lstCardId.Count ; i++ )
			{
				StreamHelper.Save(stream, lstCardId[i]);
			}
			StreamHelper.Save(stream, lstRankTopCards.Count);
			for ( int i = 0 ; i < lstRankTopCards.Count ; i++ )
			{
				StreamHelper.Save(stream, lstRankTopCards[i]);
			}
			StreamHelper.Save(stream, lstOnlyRankCards.Count);
			for ( int i = 0 ; i < lstOnlyRankCards.Count ; i++ )
			{
				StreamHelper.Save(stream, lstOnlyRankCards[i]);
			}
			
			return true;
		}

		/// <summary>
		/// Reads in Save's order and returns false on the first read that fails. Earlier fields and
		/// any list entries already added stay as they are.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nFirstDealPlayerSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out nHandRanking, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out nRankCardCount, bRequareByteOrder)) return false;
			//Array
			int arraySize = 0;
			if (!StreamHelper.Load(stream, out arraySize, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize; arrayIndex++)
			{
				uint elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstCardId.Add(elem_data);
			}
			
			//Array
			int arraySize_1 = 0;
			// Each list reads its own count immediately before its elements. A count that does not
			// match the stream shifts every field read after it.
			if (!StreamHelper.Load(stream, out arraySize_1, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize_1; arrayIndex++)
			{
				uint elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstRankTopCards.Add(elem_data);
			}
			
			//Array
			int arraySize_2 = 0;
			if (!StreamHelper.Load(stream, out arraySize_2, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize_2; arrayIndex++)
			{
				uint elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstOnlyRankCards.Add(elem_data);
			}
			
			//Optional ID Load
			byte optional_count = 0;
			if (!StreamHelper.Load(stream, out optional_count, bRequareByteOrder)) return false;
			for (uint i = 0; i < optional_count; i++)
			{
				ushort wOptionalType = 0;
				if (!StreamHelper.Load(stream, out wOptionalType, bRequareByteOrder)) return false;
				// Only the low three bits decide how much to skip: 1, 2, 4 or 8 bytes for values 0
				// to 3, or an int-prefixed length for 4. Optional payloads are discarded, which
				// leaves the reader positioned after them.
				ushort wDataType = (ushort)(wOptionalType & 0x0007);

				if (wDataType == 0x0000) //Length 1
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,1);
				}
				else if (wDataType == 0x0001) //Length 2
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,2);
				}
				else if (wDataType == 0x0002) //Length 4
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,4);
				}
				else if (wDataType == 0x0003) //Length 8
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,8);
				}
				else if (wDataType == 0x0004) //Length Type
				{
					int iSkipSize = 0;
					if (!StreamHelper.Load(stream, out iSkipSize, bRequareByteOrder)) return false;
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,iSkipSize);
				}
			}

			return true;
		}

		/// <summary>
		/// Matches SaveWithoutOptional: it stops after lstOnlyRankCards and reads no optional-count
		/// byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nFirstDealPlayerSeatId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out nHandRanking, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out nRankCardCount, bRequareByteOrder)) return false;
			//Array
			int arraySize = 0;
			if (!StreamHelper.Load(stream, out arraySize, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize; arrayIndex++)
			{
				uint elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstCardId.Add(elem_data);
			}
			
			//Array
			int arraySize_1 = 0;
			if (!StreamHelper.Load(stream, out arraySize_1, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize_1; arrayIndex++)
			{
				uint elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstRankTopCards.Add(elem_data);
			}
			
			//Array
			int arraySize_2 = 0;
			if (!StreamHelper.Load(stream, out arraySize_2, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize_2; arrayIndex++)
			{
				uint elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstOnlyRankCards.Add(elem_data);
			}
			
			return true;
		}


        public override string ToString()
		{
			JsonObjectCollection jsonMsg = new JsonObjectCollection();
            if (!this.SaveJSON(jsonMsg))
            {
                return "{}";
            }
			return jsonMsg.ToString();
		}

		/// <summary>
		/// Each scalar is written as a JSON number, and each list becomes a named array of numeric
		/// ids in list order.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nFirstDealPlayerSeatId", nFirstDealPlayerSeatId));
			Json_root.Add(new JsonNumericValue("nHandRanking", nHandRanking));
			Json_root.Add(new JsonNumericValue("nRankCardCount", nRankCardCount));
			{
				JsonArrayCollection Json_lstCardId = new JsonArrayCollection("lstCardId");
				//Array 
				for ( int i = 0 ; i < lstCardId.Count ; i++)
				{
					Json_lstCardId.Add(new JsonNumericValue(lstCardId[i]));
				}
				Json_root.Add(Json_lstCardId);
			}
			{
				JsonArrayCollection Json_lstRankTopCards = new JsonArrayCollection("lstRankTopCards");
				//Array 
				for ( int i = 0 ; i < lstRankTopCards.Count ; i++)
				{
					Json_lstRankTopCards.Add(new JsonNumericValue(lstRankTopCards[i]));
				}
				Json_root.Add(Json_lstRankTopCards);
			}
			{
				JsonArrayCollection Json_lstOnlyRankCards = new JsonArrayCollection("lstOnlyRankCards");
				//Array 
				for ( int i = 0 ; i < lstOnlyRankCards.Count ; i++)
				{
					Json_lstOnlyRankCards.Add(new JsonNumericValue(lstOnlyRankCards[i]));
				}
				Json_root.Add(Json_lstOnlyRankCards);
			}
			return true;
		}

	}
}
