/*
 * Defines a request that carries a player id, a game id and a room number, with binary and JSON
 * serialization. Save writes the two strings, then the room number, then a zero count byte. Load
 * reads them in that order and then skips as many optional entries as the count gives.
 * SaveWithoutOptional and LoadWithoutOptional drop the count byte and must be used together.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class ExitMatching_Req : IDarMsg
	{
		public static uint msgid_ = 2935868886;
		public static string msgname_ = "Blackjack::Room::ExitMatching_Req";
		public string strPlayerId;
		public string strGameId;
		public UInt32 nRoomId;

		public ExitMatching_Req()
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
			strGameId = String.Empty;
			nRoomId = 0;
		}

		/// <summary>
		/// Resets to the same values as Init, so a cleared instance matches a newly built one.
		/// </summary>
		public void Clear()
		{

			strPlayerId = String.Empty;
			strGameId = String.Empty;
			nRoomId = 0;
		}

		public IDarMsg NewInstance()
		{
			return new ExitMatching_Req();
		}

		/// <summary>
		/// Each string adds its encoded bytes plus 4, so strings that encode to 5 and 8 bytes give
		/// 5+4+8+4+4+1 = 26.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;
			//--- member var ---//
			iLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			iLength += 4;
			iLength += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			iLength += 4;
			iLength += 4;

			//--- endianness ---//
			iLength += 1;


			return iLength;
		}

		public bool Save(BinaryWriter stream)
		{

			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nRoomId);

			//--- saves a byte order ---//
			Byte nReqByteOrder = 0;
			// The count is written as 0, so Load reading this output finds no optional entries.
			StreamHelper.Save(stream, nReqByteOrder);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nRoomId);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{

			// Reads must follow the order Save uses, and a false return leaves any fields read
			// before it overwritten.
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
				return false;

			//---- process option message data ---//
			Byte nResponseByteOrder = 0;
			if (!StreamHelper.Load(stream, out nResponseByteOrder, bRequareByteOrder))
				return false;

			for (UInt32 i=0; i<nResponseByteOrder; ++i) {
				UInt16 iFieldIndex = 0;
				if (!StreamHelper.Load(stream, out iFieldIndex, bRequareByteOrder))
					return false;
				
				// The low three bits of the index select the entry's width in the cases below; the
				// upper bits are not used here.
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

		/// <summary>
		/// Expects a stream with no count byte after nRoomId, as SaveWithoutOptional writes it.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{

			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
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
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));

			return true;
		}
	}

}
