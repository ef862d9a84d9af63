/*
 * Holds a request made of a uint seqKey and a productId string, and converts it to and from a
 * binary stream and a JSON object. Save writes the two fields followed by a zero mask byte. Load
 * reads the same fields, then reads and skips any optional sections the mask announces, so input
 * carrying sections this class does not define still loads. The WithoutOptional pair reads and
 * writes only the two fields with no mask byte, so writer and reader must use the same pair. The
 * static msgid_ and msgname_ identify the message type.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

	/// <summary>

	/// 型定義GDS::CasinoStar::GetProductItemRelationInfo_Req

	/// </summary>

	public class GetProductItemRelationInfo_Req : IDarMsg
	{
		public uint 		seqKey;						// //Cookie 
		public string 		productId;					// //ProductId 
		public GetProductItemRelationInfo_Req()
		{
			// Leaves productId as an empty string rather than null, so GetLength and Save have a
			// value to encode straight after construction.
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
		/// Returns a fresh, reset object of this type, so code holding only an IDarMsg can create
		/// another message of the same kind.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetProductItemRelationInfo_Req();
		}

		/// <summary>///メッセージのバイナリ正味長さ取得/
		/// </summary>
		/// <returns>The length.</returns>
		public int GetLength()
		{
			// Adds 4 bytes for seqKey, a 4-byte length prefix, the encoded bytes of productId and
			// one terminator byte; with a one-byte-per-character encoding, "AB" gives 4 + 4 + 2 +
			// 1 = 11.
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
			// A zero mask tells Load that no optional sections follow, so its skip loop runs no
			// times.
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
		/// Returns false as soon as a read fails; fields read before that point keep the values
		/// just loaded.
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
			// The mask byte is used as a count of optional sections, from 0 to 255, and each
			// section starts with a ushort header.
			for (uint ____index = 0; ____index < ____mask; ++____index)
			{
				ushort ____section = 0;
				if(!StreamHelper.Load(stream, out ____section, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits choose how much to skip: types 0 to 3 skip 1, 2, 4 or 8
				// bytes, type 4 reads an int length and skips that many bytes, and types 5 to 7
				// skip nothing; a header of 0x000A gives 0x000A & 7 = 2, so 4 bytes are skipped.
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
			// SaveJSON as shown always returns true, so the result is the collection text holding
			// seqKey and productId.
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
		public static uint msgid_ = 0xbedb5e0f;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetProductItemRelationInfo_Req";
	}
}
