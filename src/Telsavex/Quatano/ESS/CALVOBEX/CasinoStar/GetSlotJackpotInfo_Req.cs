namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{

	// 슬롯 잭팟 정보 요청[S->CALVOBEX]
	public class GetSlotJackpotInfo_Req : IDarMsg
	{
		public uint seqKey;
		
		////////////////////////////////////////////////
		// 아래는 IDarMsg 인터페이스
		public GetSlotJackpotInfo_Req()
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
			this.seqKey = (uint)0;
		}

		public void Clear()
		{
			this.seqKey = (uint)0;
		}

		public IDarMsg NewInstance()
		{
			return new GetSlotJackpotInfo_Req();
		}

		public int GetLength()
		{
			int length = 0;
			// Matches Save: 4 bytes for seqKey plus 1 byte for the optional count, 5 in all;
			// SaveWithoutOptional writes only the 4.
			length += 4; // seqKey

			length += 1; //optional count

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			// A zero count is always written so that Load finds the count byte right after seqKey.
			System.Byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// No count byte follows, so this output must be read with LoadWithoutOptional, not
			// Load.
			StreamHelper.Save(stream, this.seqKey);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
				return false;

			System.Byte optCount = 0;
			if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder))
				return false;

			for (uint opti = 0; opti < optCount; ++opti)
			{
				System.UInt16 header = 0;
				if (!StreamHelper.Load(stream, out header, bRequareByteOrder))
					return false;
			
				// The low three bits of each optional header give the value type. This message
				// defines no optional fields, so every one is read past, and only the listed types
				// move the stream.
				System.UInt16 type = (System.UInt16)(header & 0x7);

				if (type == (System.UInt16)DT.INT8) //  8 bit integer
					StreamHelper.Skip(stream, 1);
				else if (type == (System.UInt16)DT.INT16) //  16 bit integer
					StreamHelper.Skip(stream, 2);
				else if (type == (System.UInt16)DT.INT32) //  32 bit integer
					StreamHelper.Skip(stream, 4);
				else if (type == (System.UInt16)DT.INT64) //  64 bit integer
					StreamHelper.Skip(stream, 8);
				else if (type == (System.UInt16)DT.BYTES) //  length-prefixed bytes
				{
					System.Int32 Length = 0;
					if (!StreamHelper.Load(stream, out Length, bRequareByteOrder))
						return false;
					// The number of bytes skipped comes from the stream itself.
					StreamHelper.Skip(stream, Length);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
				return false;
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if (!this.SaveJSON(root)) return "{}";
			return root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)this.seqKey));
			return true;
		}
		////////////////////////////////////////////////
	

		public static uint msgid_ = 223664057;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSlotJackpotInfo_Req";
	}

}
