/*
 * Serializes a request made of seqKey and udid for the IDarMsg layer, to binary through
 * StreamHelper and to JSON for ToString. Save writes both fields and then a zero count byte, and
 * GetLength counts exactly those bytes, so the two must change together. Load reads the fields,
 * then skips as many tagged trailing entries as the count says. The WithoutOptional pair handles
 * only the two fields, with no count byte.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetGuestGameUserKey_Req : IDarMsg
	{
		public static uint msgid_ = 1075693271;

		public static string msgname_ = "CALVOBEX::CasinoStar::GetGuestGameUserKey_Req";

		public uint seqKey;

		public string udid;

		public GetGuestGameUserKey_Req()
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
			seqKey = 0u;
			udid = string.Empty;
		}

		public void Clear()
		{
			seqKey = 0u;
			udid = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new GetGuestGameUserKey_Req();
		}

		/// <summary>
		/// Sums 4 bytes for seqKey, 4 more plus the encoder's byte count for udid, and 1 for the
		/// count byte; if udid encodes to 3 bytes the result is 4+4+3+1=12.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += StreamHelper.defaultEncoder_.GetByteCount(udid);
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, udid);
			// A count of zero tells the reader that no tagged entries follow the fields.
			byte b = 0;
			StreamHelper.Save(stream, b);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, udid);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out udid, bRequareByteOrder))
			{
				return false;
			}
			byte b = 0;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			// Each entry starts with a ushort whose low 3 bits give its size: 0, 1, 2 and 3 skip
			// 1, 2, 4 and 8 bytes, and 4 reads an int length and skips that many bytes; tags 5 to
			// 7 skip nothing.
			for (uint num = 0u; num < b; num++)
			{
				ushort dataOut = 0;
				if (!StreamHelper.Load(stream, out dataOut, bRequareByteOrder))
				{
					return false;
				}
				ushort num2 = (ushort)(dataOut & 7);
				switch (num2)
				{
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
				{
					int dataOut2 = 0;
					if (!StreamHelper.Load(stream, out dataOut2, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, dataOut2);
					break;
				}
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out udid, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			return SaveJSON(jsonObjectCollection) ? jsonObjectCollection.ToString() : "{}";
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonStringValue("udid", udid));
			return true;
		}
	}
}
