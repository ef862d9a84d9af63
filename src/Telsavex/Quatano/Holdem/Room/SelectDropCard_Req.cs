/*
 * Packs a player id, a game id and a drop-card index into a binary message and can render them as
 * JSON. Save emits the fields in declared order, followed by a zero count byte for optional
 * entries. Load reads the same order, then consumes and discards any optional entries, so the
 * stream ends up past the whole message. SaveWithoutOptional and LoadWithoutOptional omit the
 * count byte, so output from one pair misaligns when read by the other. NewInstance returns an
 * empty message of this type through the IDarMsg interface.
 */
using System.Net.Json;



namespace Telsavex.Quatano.Holdem.Room
{
	public class SelectDropCard_Req : IDarMsg
	{
		public  SelectDropCard_Req()
		{
			Init();
		}
		public  static uint msgid_ = 3511064149;
		public  static string msgname_ = "Holdem::Room::SelectDropCard_Req";
 		public string strPlayerId;	// 배팅할 플레이어 아이디
		public string strGameId;	// 배팅할 게임 아이디
		/// <summary>
		/// Stored exactly as read, with no check against the 0 to 4 values its comment lists.
		/// </summary>
		public uint nDropCardId;	// 뽑아낼 카드 아이디 ( 0번 / 1번 / 2번 / 3번 / 4번 ) 
 
		//-- Functions
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nDropCardId = 0;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nDropCardId = 0;
		}
		public IDarMsg NewInstance()
		{
			return new SelectDropCard_Req();
		}
		public int GetLength()
		{
			// For ids of 2 and 6 encoded bytes the total is 4+2+4+6+4+1 = 21, since each string
			// costs 4 bytes plus its byte count under StreamHelper's default encoder.
			int len = 0;
				len += 4;
				len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId) ;
				len += 4;
				len += StreamHelper.defaultEncoder_.GetByteCount(strGameId) ;
				len += 4;// nDropCardId
				len += 1; // optional byte
			return len;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nDropCardId);
			byte nOptionalNum=0;
			StreamHelper.Save(stream, nOptionalNum);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nDropCardId);
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// A failed read returns false at once; fields already read keep their new values and
			// later ones keep their old ones.
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nDropCardId, bRequareByteOrder) == false) return false;
			byte nOptionalNum=0;
			if (StreamHelper.Load(stream, out nOptionalNum, bRequareByteOrder) == false) return false;
			for (uint i=0; i<nOptionalNum; i++)
			{
				ushort nOptional=0;
				if (StreamHelper.Load(stream, out nOptional, bRequareByteOrder) == false) return false;
				// The mask keeps bits 0 to 2. For an OT_VAR entry, a further int gives how many
				// bytes to skip.
				ushort nType=(ushort)(nOptional & 0x0007);
				if (nType == (ushort)(OptionalType.OT_BYTE))
					StreamHelper.Skip(stream, sizeof(byte));
				else if (nType == (ushort)(OptionalType.OT_WORD))
					StreamHelper.Skip(stream, sizeof(ushort));
				else if (nType == (ushort)(OptionalType.OT_DWORD))
					StreamHelper.Skip(stream, sizeof(uint));
				else if (nType == (ushort)(OptionalType.OT_DOUBLE))
					StreamHelper.Skip(stream, sizeof(double));
				else if (nType == (ushort)(OptionalType.OT_VAR))
				{
					int nTSize=0;
					if (StreamHelper.Load(stream, out nTSize, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, nTSize);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nDropCardId, bRequareByteOrder) == false) return false;
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection json_msg = new JsonObjectCollection();
			// SaveJSON in this class always returns true, so the fallback of {} is not reached
			// from here.
			if (SaveJSON(json_msg) == false) return "{}";
			return json_msg.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
				
				Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
				
				Json_root.Add(new JsonStringValue("strGameId", strGameId));
				
				Json_root.Add(new JsonNumericValue("nDropCardId", nDropCardId));
				
			return true;
		}

	}
};
