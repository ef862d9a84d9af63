/*
 * Holds a minimum and maximum bet amount as a fixed-size binary message with a JSON form. Save
 * writes Min then Max as 64-bit values, followed by a zero optional-count byte. Load reads them in
 * that order before reading past any optional entries. The WithoutOptional pair handles just the
 * two amounts.
 */
using System.Net.Json;



namespace Telsavex.Quatano.Odin.HostManager
{
	public class BetInfo : IDarMsg
	{
		public  BetInfo()
		{
			Init();
		}
		public  static uint msgid_ = 824704219;
		public  static string msgname_ = "Odin::HostManager::BetInfo";
 		public long Min;	// 최소 배팅금액
		/// <summary>
		/// Nothing in this class checks that Max is at least Min; both are stored as given.
		/// </summary>
		public long Max;	// 최대 배팅금액
 
		//-- Functions
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void Init()
		{
			Min = 0;
			Max = 0;
		}
		public void Clear()
		{
			Min = 0;
			Max = 0;
		}
		public IDarMsg NewInstance()
		{
			return new BetInfo();
		}
		public int GetLength()
		{
			// The size never depends on field values: 17 bytes for Save (8+8+1) and 16 for
			// SaveWithoutOptional.
			int len = 0;
				len += 8;// Min
				len += 8;// Max
				len += 1; // optional byte
			return len;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, Min);
			StreamHelper.Save(stream, Max);
			byte nOptionalNum=0;
			StreamHelper.Save(stream, nOptionalNum);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, Min);
			StreamHelper.Save(stream, Max);
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out Min, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out Max, bRequareByteOrder) == false) return false;
			byte nOptionalNum=0;
			if (StreamHelper.Load(stream, out nOptionalNum, bRequareByteOrder) == false) return false;
			// With a count of 0, as Save writes it, the loop does not run and Load ends right
			// after Max.
			for (uint i=0; i<nOptionalNum; i++)
			{
				ushort nOptional=0;
				if (StreamHelper.Load(stream, out nOptional, bRequareByteOrder) == false) return false;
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
					// An OT_VAR entry's size comes from the stream itself and is read before the
					// skip.
					int nTSize=0;
					if (StreamHelper.Load(stream, out nTSize, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, nTSize);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out Min, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out Max, bRequareByteOrder) == false) return false;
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
				
				// Both amounts go into JSON as strings of their decimal digits, not as JSON
				// numbers.
				Json_root.Add(new JsonStringValue("Min", Min.ToString()));
				
				Json_root.Add(new JsonStringValue("Max", Max.ToString()));
				
			return true;
		}

	}
};
