/*
 * Represents a request of a uint seqKey and a productId string and moves it between a binary
 * stream and a JSON object. Save puts the two fields and then a zero mask byte on the stream. Load
 * reads the fields and then skips every optional section the mask counts, letting input with
 * unknown sections still load. SaveWithoutOptional and LoadWithoutOptional handle only the two
 * fields with no mask byte and must be paired with each other. The static msgid_ and msgname_ name
 * the message type.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

	/// <summary>

	/// 型定義GDS::CasinoStar::GetProductMasterInfo_Req

	/// </summary>

	public class GetProductMasterInfo_Req : IDarMsg
	{
		public uint 		seqKey;						// //Cookie 
		public string 		productId;					// //ProductId 
		public GetProductMasterInfo_Req()
		{
			// Starting from Init means productId is an empty string, never null, before any load.
			Init();
		}

		/// <summary>

		/// メッセージのグローバルID

		/// </summary>

		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// メッセージ名

		/// </summary>

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey 		= 0;
			productId 		= string.Empty;
		}

		public void Clear()
		{
			seqKey =0;
			productId = string.Empty;
		}

		/// <summary>
		/// Gives a new object of this type with reset fields, for callers that know the message
		/// only through IDarMsg.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetProductMasterInfo_Req();
		}

		/// <summary>///メッセージのバイナリ正味長さ取得/
		/// </summary>
		/// <returns>The length.</returns>
		public int GetLength()
		{
			// Counts 4 bytes for seqKey, then 4 for the string length, the encoded productId bytes
			// and 1 for the terminator; in a one-byte-per-character encoding "P1" gives 4 + 4 + 2
			// + 1 = 11.
			int Length	= 0;
		    // seqKey //Cookie
			Length += sizeof(uint);
		    // productId //ProductId
			Length += 4;				// strlen
			Length += StreamHelper.defaultEncoder_.GetByteCount(productId);
			Length += 1;				// \0
			return Length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
		    // seqKey //Cookie
			StreamHelper.Save(stream, seqKey);
		    // productId //ProductId
			StreamHelper.Save(stream, productId);
            // オプショナルフィールドには、ORマスクが指定されます。
            byte mask = (byte)(0x0);
			// Writing zero here makes Load read no optional sections after the fields.
			StreamHelper.Save(stream, mask);
			return true;
		}

		/// <summary>///ネットワークバイトオーダーで出力する。オプショナル要素なし/
		/// </summary>
		/// <returns><c>true</c>, if save was noptionaled, <c>false</c> otherwise.</returns>
		/// <param name="stream">Stream.</param>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
		    // seqKey //Cookie
			StreamHelper.Save(stream, seqKey);
		    // productId //ProductId
			StreamHelper.Save(stream, productId);
			return true;
		}

		/// <summary>
		/// Any failed read returns false at once, and fields read earlier keep their newly loaded
		/// values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    // seqKey //Cookie
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
		    // productId //ProductId
			if(!StreamHelper.Load(stream, out productId, bRequareByteOrder))
			{
				return false;
			}
            // オプショナルフィールドには、ORマスクが指定されます。
			byte ____mask = 0;
			if(!StreamHelper.Load(stream, out ____mask, bRequareByteOrder))
			{
				return false;
			}
			// Each of the mask-counted sections, 0 to 255 of them, begins with a ushort header
			// that is read and used only to find how far to skip.
			for (uint ____index = 0; ____index < ____mask; ++____index)
			{
				ushort ____section = 0;
				if(!StreamHelper.Load(stream, out ____section, bRequareByteOrder))
				{
					return false;
				}
				// Types 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, type 4 skips the number of bytes
				// given by a following int, and types 5 to 7 skip nothing; a header of 0x0013
				// gives 0x0013 & 7 = 3, so 8 bytes are skipped.
				ushort ____sectiontype = (ushort)(____section & 7);
				if (____sectiontype == 0)			{ StreamHelper.Skip(stream, 1); }
				else if (____sectiontype == 1)		{ StreamHelper.Skip(stream, 2); }
				else if (____sectiontype == 2)		{ StreamHelper.Skip(stream, 4); }
				else if (____sectiontype == 3)		{ StreamHelper.Skip(stream, 8); }
				else if (____sectiontype == 4)
				{
					int ____strlen = 0;
					if(!StreamHelper.Load(stream, out ____strlen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, ____strlen);
				}
			}
			return true;
		}

		/// <summary>///ネットワークバイトオーダーで入力する。オプショナル要素なし/
		/// </summary>
		/// <returns><c>true</c>, if load was noptionaled, <c>false</c> otherwise.</returns>
		/// <param name="stream">Stream.</param>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		    // seqKey //Cookie
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
		    // productId //ProductId
			if(!StreamHelper.Load(stream, out productId, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		/// <summary>///人間しか判読できないデバッグ用の出力/
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			// SaveJSON as shown always returns true, so the collection text with both fields is
			// what comes back.
			if(!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
		    // seqKey //Cookie
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
		    // productId //ProductId
			Json_root.Add(new System.Net.Json.JsonStringValue("productId", productId));
			return true;
		}

		// 型定義値
		public static uint msgid_ = 0x3b49d56e;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetProductMasterInfo_Req";
	}
}
