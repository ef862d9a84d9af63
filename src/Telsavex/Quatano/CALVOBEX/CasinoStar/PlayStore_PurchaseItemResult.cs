/*
 * Carries a message with no fields of its own: its whole binary body is one optional-field count,
 * which Save always writes as zero. Load reads that count and skips each optional entry it
 * announces, so data with extra trailing fields can still be read. GetLength agrees with Save at
 * one byte. ToString yields the JSON built by SaveJSON, which adds nothing.
 */
using Telsavex.Quatano.CALVOBEX;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class PlayStore_PurchaseItemResult : IDarMsg
	{
		public static uint msgid_ = 3825490213;
		public static string msgname_ = "CALVOBEX::CasinoStar::PlayStore_PurchaseItemResult";

		public PlayStore_PurchaseItemResult()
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
		}

		public void Clear()
		{
		}

		public IDarMsg NewInstance()
		{
			return new PlayStore_PurchaseItemResult();
		}

		/// <summary>
		/// Only the one-byte optional count is counted, so the result is always 1.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			
			length++;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			byte optional_num = 0;
			StreamHelper.Save(stream, optional_num);

			return true;
		}

        /// <summary>
        /// Writes nothing, because without the optional count this message has no bytes; it pairs
        /// with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            return true;
        }

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			byte optional_num;
			if (!StreamHelper.Load(stream, out optional_num, bRequareByteOrder)) return false;
			// Each optional entry starts with a ushort tag whose low three bits give the width of
			// the value that follows; for example, tag 0x0012 masks to 2 and skips 4 bytes. Tags 5
			// to 7 skip nothing after the tag.
			for (uint i = 0; i < optional_num; i++)
			{
				ushort tmp = 0;
				if (!StreamHelper.Load(stream, out tmp, bRequareByteOrder)) return false;
				ushort actualtype = (ushort)(tmp & (uint)0x07);
				if (actualtype == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (actualtype == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (actualtype == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (actualtype == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (actualtype == 4)
				{
					int size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            return true;
        }

		public override string ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(Json_root))
				return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{

			return true;
		}
	}
} // namespace CALVOBEX::CasinoStar
