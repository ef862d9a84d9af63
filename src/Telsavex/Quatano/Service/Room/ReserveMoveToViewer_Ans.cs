/*
 * Carries a result code, a player id and a reserve flag, and moves them between a binary stream
 * and a JSON collection. Save and Load use one fixed field order closed by an optional-entry count
 * byte; the WithoutOptional pair leaves that byte out, and GetLength sizes the Save form.
 */
namespace Telsavex.Quatano.Service.Room
{
	using Telsavex.Quatano.Service;
	using System.Net.Json;
	using System.IO;

	public class ReserveMoveToViewer_Ans : IDarMsg
	{
		public int	eResult;
		public string	strPlayerId;
		public bool	bReserve;

		public ReserveMoveToViewer_Ans()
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
			bReserve = false;
		}

		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			bReserve = false;
		}

		public IDarMsg NewInstance()
		{
			return (new ReserveMoveToViewer_Ans());
		}

		public int GetLength()
		{
			// Budgets an int-sized slot for eResult, an int-sized slot before the player id's
			// encoded bytes, and one byte each for bReserve and the optional count, so a 5-byte id
			// gives 4+4+5+1+1 = 15.
			int nLength=0;
			nLength += sizeof (int);
			nLength += sizeof (int);
			nLength += StreamHelper.defaultEncoder_.GetByteCount (strPlayerId);
			nLength += sizeof (bool);
			nLength += sizeof (byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, bReserve);
			// The count is always zero, so nothing written here carries optional entries.
			byte optional = 0;
			StreamHelper.Save(stream, optional);
			return true;
		}

		/// <summary>
		/// Pair only with LoadWithoutOptional: a plain Load would take the following byte as an
		/// optional count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, bReserve);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read stops the load at its first failure, and fields read before it keep their
			// new values.
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out bReserve, bRequareByteOrder) == false) return false;
			byte optional = 0;
			if (StreamHelper.Load(stream, out optional, bRequareByteOrder) == false) return false;

			for (uint ifor=0; ifor < optional; ++ifor)
			{
				ushort optional_info = 0;
				if (StreamHelper.Load(stream, out optional_info, bRequareByteOrder) == false) return false;

				// Unread entries are skipped by the low three bits of the info word: types 0 to 3
				// skip 1, 2, 4 or 8 bytes, and type 4 reads an int length and skips that many.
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
			Json_root.Add(new JsonNumericValue ("eResult", eResult));
			Json_root.Add(new JsonStringValue ("strPlayerId", strPlayerId));
			Json_root.Add(new JsonBooleanValue ("bReserve", (bool)bReserve));
			return true;

		}

		public static uint msgid_ = 0xFB418558;
		public static string msgname_ = "Service::Room::ReserveMoveToViewer_Ans";
	}
}
