/*
 * Serializes a request holding only seqKey to binary through StreamHelper and to JSON for
 * ToString. Save writes seqKey and then a zero count byte. Load reads seqKey and then skips the
 * tagged trailing entries the count announces. The WithoutOptional methods omit that count byte on
 * both sides.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetJackpotInfo_Req : IDarMsg
	{
		public static uint msgid_ = 651949004;

		public static string msgname_ = "CALVOBEX::CasinoStar::GetJackpotInfo_Req";

		public uint seqKey;

		public GetJackpotInfo_Req()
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
		}

		public void Clear()
		{
			seqKey = 0u;
		}

		public IDarMsg NewInstance()
		{
			return new GetJackpotInfo_Req();
		}

		/// <summary>
		/// Adds 4 bytes for seqKey and 1 for the count byte that Save writes, giving 5.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			byte b = 0;
			StreamHelper.Save(stream, b);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			byte b = 0;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			// Tag low bits 0 to 3 skip 1, 2, 4 or 8 bytes; 4 reads an int and skips that many;
			// other tags skip nothing.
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

		/// <summary>
		/// Expects the stream to hold only seqKey, as written by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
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
			return true;
		}
	}
}
