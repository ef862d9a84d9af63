/*
 * Carries a result code, a player id, an unsigned room id and a signed reserve order, and
 * serialises them to a binary stream and a JSON collection. Fields go out and come back in the
 * same fixed order in Save, Load and their WithoutOptional variants, and GetLength has to follow
 * that order's sizes. Only Save and Load add the optional-entry count byte.
 */
namespace Telsavex.Quatano.Service.Room
{
	using Telsavex.Quatano.Service;
	using System.Net.Json;
	using System.IO;

	public class ReserveSitDown_Ans : IDarMsg
	{
		public int	eResult;
		public string	strPlayerId;
		/// <summary>
		/// nRoomId is unsigned while nReserveOrder is signed, and both take four bytes in
		/// GetLength.
		/// </summary>
		public uint	nRoomId;
		public int	nReserveOrder;

		public ReserveSitDown_Ans()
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
			eResult = 0;
			strPlayerId = string.Empty;
			nRoomId = 0;
			nReserveOrder = 0;
		}

		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nRoomId = 0;
			nReserveOrder = 0;
		}

		/// <summary>
		/// Returns a fresh, initialised object of this type, letting code that holds only an
		/// IDarMsg create another of the same kind.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return (new ReserveSitDown_Ans());
		}

		public int GetLength()
		{
			// With a 4-byte player id: 4 (eResult) + 4 + 4 (string) + 4 (nRoomId) + 4
			// (nReserveOrder) + 1 (count) = 21.
			int nLength=0;
			nLength += sizeof (int);
			nLength += sizeof (int);
			nLength += StreamHelper.defaultEncoder_.GetByteCount (strPlayerId);
			nLength += sizeof (uint);
			nLength += sizeof (int);
			nLength += sizeof (byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, nReserveOrder);
			// Always zero, so readers of this output find no optional entries.
			byte optional = 0;
			StreamHelper.Save(stream, optional);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, nReserveOrder);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Returns false on the first failed read, and earlier fields already hold the values
			// read.
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nReserveOrder, bRequareByteOrder) == false) return false;
			byte optional = 0;
			if (StreamHelper.Load(stream, out optional, bRequareByteOrder) == false) return false;

			// Skips trailing optional entries: each info word's low three bits choose 1, 2, 4 or 8
			// bytes for types 0 to 3, or an int length plus that many bytes for type 4.
			for (uint ifor=0; ifor < optional; ++ifor)
			{
				ushort optional_info = 0;
				if (StreamHelper.Load(stream, out optional_info, bRequareByteOrder) == false) return false;

				ushort optional_type = (ushort)(optional_info & 0x0007);
				if (optional_type == 0) StreamHelper.Skip(stream, sizeof (byte));
				else if (optional_type == 0x0001) StreamHelper.Skip(stream, sizeof (short));
				else if (optional_type == 0x0002) StreamHelper.Skip(stream, sizeof (int));
				else if (optional_type == 0x0003) StreamHelper.Skip(stream, sizeof (long));
				else if (optional_type == 0x0004)
				{
					int optional_length = 0;
					if (StreamHelper.Load(stream, out optional_length, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, optional_length);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nReserveOrder, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonDoc = new JsonObjectCollection();
			// This fallback is unreachable here, since SaveJSON always returns true.
			if (!SaveJSON(jsonDoc)) return "{}";
			return jsonDoc.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue ("eResult", eResult));
			Json_root.Add(new JsonStringValue ("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue ("nRoomId", nRoomId));
			Json_root.Add(new JsonNumericValue ("nReserveOrder", nReserveOrder));
			return true;

		}

		public static uint msgid_ = 0x87168C99;
		public static string msgname_ = "Service::Room::ReserveSitDown_Ans";
	}
}
