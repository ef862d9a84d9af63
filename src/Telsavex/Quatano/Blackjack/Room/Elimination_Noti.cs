/*
 * Defines a message that carries a player id, room and seat numbers, an elimination-round flag and
 * a 64-bit money total, and converts it to and from a binary stream and JSON. Save writes the
 * fields in a fixed order followed by a zero count byte. Load reads the fields in that same order,
 * then reads the count and skips that many optional entries. The WithoutOptional pair leaves out
 * the count byte, so each writer must be paired with its matching reader.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class Elimination_Noti : IDarMsg
	{
		/// <summary>
		/// Both values are static and shared by every instance, and the IDarMsg accessors below
		/// return them.
		/// </summary>
		public static uint msgid_ = 3832480526;
		public static string msgname_ = "Blackjack::Room::Elimination_Noti";
		public string strPlayerId;
		public UInt32 nRoomId;
		public UInt32 nSeatId;
		public bool bIsEliminationRound;
		public Int64 llTotalMoney;

		/// <summary>
		/// Every new instance goes through Init, so it starts with an empty player id, zeroed
		/// numbers and a false flag.
		/// </summary>
		public Elimination_Noti()
		{

			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{

			strPlayerId = String.Empty;
			nRoomId = 0;
			nSeatId = 0;
			bIsEliminationRound = false;
			llTotalMoney = 0;
		}

		public void Clear()
		{

			strPlayerId = String.Empty;
			nRoomId = 0;
			nSeatId = 0;
			bIsEliminationRound = false;
			llTotalMoney = 0;
		}

		public IDarMsg NewInstance()
		{
			return new Elimination_Noti();
		}

		/// <summary>
		/// Each string counts as its encoded byte count plus 4, each fixed field counts as its
		/// width, and the trailing count byte adds 1; a player id that encodes to 3 bytes gives
		/// 3+4+4+4+1+8+1 = 25.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;
			//--- member var ---//
			iLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			iLength += 4;
			iLength += 4;
			iLength += 4;
			iLength += 1;
			iLength += 8;

			//--- endianness ---//
			iLength += 1;


			return iLength;
		}

		public bool Save(BinaryWriter stream)
		{

			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, nSeatId);
			StreamHelper.Save(stream, bIsEliminationRound);
			StreamHelper.Save(stream, llTotalMoney);

			//--- saves a byte order ---//
			Byte nReqByteOrder = 0;
			// A zero count tells Load that no optional entries follow.
			StreamHelper.Save(stream, nReqByteOrder);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, nSeatId);
			StreamHelper.Save(stream, bIsEliminationRound);
			StreamHelper.Save(stream, llTotalMoney);

			return true;
		}

		/// <summary>
		/// Returns false at the first failed read, and fields read before that point keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{

			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out bIsEliminationRound, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder))
				return false;

			//---- process option message data ---//
			Byte nResponseByteOrder = 0;
			if (!StreamHelper.Load(stream, out nResponseByteOrder, bRequareByteOrder))
				return false;

			// Each optional entry starts with a UInt16 whose low three bits choose how much to
			// skip: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and 4 reads an Int32 length and skips
			// that many. Values 5 to 7 match no case, so only the index is consumed.
			for (UInt32 i=0; i<nResponseByteOrder; ++i) {
				UInt16 iFieldIndex = 0;
				if (!StreamHelper.Load(stream, out iFieldIndex, bRequareByteOrder))
					return false;
				
				UInt16 iFieldType = (UInt16)(iFieldIndex & 0x0007);
				switch (iFieldType) {
				case 0: 
					StreamHelper.Skip(stream, 1);
					break;
				case 1:
					StreamHelper.Skip(stream, 2);
					break;
				case 2:
					StreamHelper.Skip(stream, 4);
					break;
				case 3:
					StreamHelper.Skip(stream, 8);
					break;
				case 4:
					Int32 iOptionFieldLength = 0;
					if (!StreamHelper.Load(stream, out iOptionFieldLength, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, iOptionFieldLength);
					break;
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{

			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out bIsEliminationRound, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder))
				return false;

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (false == SaveJSON(jsonRoot))
				return "{}";
			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
			Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));
			Json_root.Add(new JsonBooleanValue("bIsEliminationRound", bIsEliminationRound));
			// The 64-bit total is written as a JSON string of its decimal digits rather than as a
			// number.
			Json_root.Add(new JsonStringValue("llTotalMoney", llTotalMoney.ToString()));

			return true;
		}
	}

}
