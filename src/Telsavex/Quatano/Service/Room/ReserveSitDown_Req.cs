/*
 * Carries a player id, a game id, a room id and a reserve flag, writing them to a binary stream in
 * that order and to a JSON collection for ToString. Save and Load add a trailing optional-entry
 * count, which Load uses to step past entries it has no fields for; the WithoutOptional pair
 * leaves it out. The static msgid_ and msgname_ fields supply the message id and name.
 */
namespace Telsavex.Quatano.Service.Room
{
	using Telsavex.Quatano.Service;
	using System.Net.Json;
	using System.IO;

	public class ReserveSitDown_Req : IDarMsg
	{
		public string	strPlayerId;
		public string	strGameId;
		public uint	nRoomId;
		public bool	bReserve;

		public ReserveSitDown_Req()
		{
			// Init and Clear give identical defaults: empty strings, room 0 and false.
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
			nRoomId = 0;
			bReserve = false;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = 0;
			bReserve = false;
		}

		public IDarMsg NewInstance()
		{
			return (new ReserveSitDown_Req());
		}

		public int GetLength()
		{
			// Two strings of 3 and 5 encoded bytes give 4+3+4+5, plus 4 for nRoomId, 1 for
			// bReserve and 1 for the count, for 22 in all.
			int nLength=0;
			nLength += sizeof (int);
			nLength += StreamHelper.defaultEncoder_.GetByteCount (strPlayerId);
			nLength += sizeof (int);
			nLength += StreamHelper.defaultEncoder_.GetByteCount (strGameId);
			nLength += sizeof (uint);
			nLength += sizeof (bool);
			nLength += sizeof (byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, bReserve);
			// Written as zero, so output from here has no optional entries.
			byte optional = 0;
			StreamHelper.Save(stream, optional);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Must be read back with LoadWithoutOptional, since this form has no count byte for
			// Load to find.
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nRoomId);
			StreamHelper.Save(stream, bReserve);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Stops at the first failed read and returns false, leaving unread fields unchanged.
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out bReserve, bRequareByteOrder) == false) return false;
			byte optional = 0;
			if (StreamHelper.Load(stream, out optional, bRequareByteOrder) == false) return false;

			for (uint ifor=0; ifor < optional; ++ifor)
			{
				ushort optional_info = 0;
				if (StreamHelper.Load(stream, out optional_info, bRequareByteOrder) == false) return false;

				// The low three bits select the skip: 1, 2, 4 or 8 bytes for types 0 to 3, or for
				// type 4 an int length followed by that many bytes.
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
			if (StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out bReserve, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonDoc = new JsonObjectCollection();
			if (!SaveJSON(jsonDoc)) return "{}";
			return jsonDoc.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Keys match the field names, so ToString shows the same names as the class.
			Json_root.Add(new JsonStringValue ("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue ("strGameId", strGameId));
			Json_root.Add(new JsonNumericValue ("nRoomId", nRoomId));
			Json_root.Add(new JsonBooleanValue ("bReserve", (bool)bReserve));
			return true;

		}

		public static uint msgid_ = 0xD3350136;
		public static string msgname_ = "Service::Room::ReserveSitDown_Req";
	}
}
