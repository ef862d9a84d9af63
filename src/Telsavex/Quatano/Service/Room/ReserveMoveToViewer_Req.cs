/*
 * Carries a player id, a game id and a reserve flag, serialising them to a binary stream in that
 * order and to a JSON collection for ToString. Save appends an optional-entry count byte that Load
 * reads and uses to skip any trailing entries; SaveWithoutOptional and LoadWithoutOptional omit it
 * and must be used together.
 */
namespace Telsavex.Quatano.Service.Room
{
	using Telsavex.Quatano.Service;
	using System.Net.Json;
	using System.IO;

	public class ReserveMoveToViewer_Req : IDarMsg
	{
		public string	strPlayerId;
		public string	strGameId;
		public bool	bReserve;

		public ReserveMoveToViewer_Req()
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
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			bReserve = false;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			bReserve = false;
		}

		public IDarMsg NewInstance()
		{
			return (new ReserveMoveToViewer_Req());
		}

		public int GetLength()
		{
			// Each string is budgeted as an int-sized slot plus its encoded byte count, so ids of
			// 3 and 6 bytes give 4+3+4+6+1+1 = 19.
			int nLength=0;
			nLength += sizeof (int);
			nLength += StreamHelper.defaultEncoder_.GetByteCount (strPlayerId);
			nLength += sizeof (int);
			nLength += StreamHelper.defaultEncoder_.GetByteCount (strGameId);
			nLength += sizeof (bool);
			nLength += sizeof (byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, bReserve);
			// With a count of zero this type never emits optional entries, though Load accepts
			// them from elsewhere.
			byte optional = 0;
			StreamHelper.Save(stream, optional);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, bReserve);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// A failed read returns false at once, leaving later fields as they were.
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out bReserve, bRequareByteOrder) == false) return false;
			byte optional = 0;
			if (StreamHelper.Load(stream, out optional, bRequareByteOrder) == false) return false;

			// The loop runs at most 255 times, since the count is a byte, and each pass consumes
			// one ushort info word and then its payload.
			for (uint ifor=0; ifor < optional; ++ifor)
			{
				ushort optional_info = 0;
				if (StreamHelper.Load(stream, out optional_info, bRequareByteOrder) == false) return false;

				// Masking with 0x0007 keeps the type: 0 to 3 skip fixed sizes of 1, 2, 4 and 8
				// bytes, and 4 means an int length followed by that many bytes.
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
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out bReserve, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonDoc = new JsonObjectCollection();
			// SaveJSON here always returns true, so the "{}" fallback is not reached.
			if (!SaveJSON(jsonDoc)) return "{}";
			return jsonDoc.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue ("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue ("strGameId", strGameId));
			Json_root.Add(new JsonBooleanValue ("bReserve", (bool)bReserve));
			return true;

		}

		public static uint msgid_ = 0x18CA6681;
		public static string msgname_ = "Service::Room::ReserveMoveToViewer_Req";
	}
}
