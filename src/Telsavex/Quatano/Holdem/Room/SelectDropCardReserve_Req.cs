/*
 * Carries a player id, a game id and a drop-card index as one binary message, with a JSON form for
 * ToString. Save writes the three fields in declared order and then a zero optional-count byte.
 * Load reads them back in the same order, then reads past whatever optional entries the sender
 * appended. The WithoutOptional pair drops that count byte entirely, so both ends must agree on
 * which pair they use. GetLength predicts the size of Save's output.
 */
using System.Net.Json;



namespace Telsavex.Quatano.Holdem.Room
{
	public class SelectDropCardReserve_Req : IDarMsg
	{
		public  SelectDropCardReserve_Req()
		{
			Init();
		}
		public  static uint msgid_ = 2829871729;
		public  static string msgname_ = "Holdem::Room::SelectDropCardReserve_Req";
 		public string strPlayerId;	// 배팅할 플레이어 아이디
		public string strGameId;	// 배팅할 게임 아이디
		/// <summary>
		/// Load accepts any uint here; nothing in this class holds it to the 0 to 4 range listed
		/// beside it.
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
			return new SelectDropCardReserve_Req();
		}
		public int GetLength()
		{
			// Each string counts 4 bytes plus its encoded size, so ids of 3 and 5 encoded bytes
			// give 4+3+4+5+4+1 = 21.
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
			// This class sends no optional entries, so the count is zero, but the byte is still
			// written because Load expects it.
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
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nDropCardId, bRequareByteOrder) == false) return false;
			byte nOptionalNum=0;
			if (StreamHelper.Load(stream, out nOptionalNum, bRequareByteOrder) == false) return false;
			// The count is a byte, so at most 255 entries are read past, and each one opens with a
			// ushort header.
			for (uint i=0; i<nOptionalNum; i++)
			{
				ushort nOptional=0;
				if (StreamHelper.Load(stream, out nOptional, bRequareByteOrder) == false) return false;
				// Only the low three bits pick the entry kind, so a header of 0x0013 gives 3; a
				// kind that matches no branch skips nothing beyond the header.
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
