/*
 * Holds a request message with a sequence key and a string value, and converts it to and from a
 * binary stream and JSON. Save writes the fields in declaration order through StreamHelper, then
 * adds a zero optional-field count. Load reads them back in the same order and steps over any
 * optional fields a sender added. The WithoutOptional pair leaves out that count byte, so each
 * writer must be matched with its own reader.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SetUserGraphicQuality_Req : IDarMsg
	{
		public uint seqKey; // シーケンスキー
		public string value;

		// メッセージID
		public static uint msgid_ = 1693822913;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUserGraphicQuality_Req";

		// コンストラクタ
		public SetUserGraphicQuality_Req()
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

		// 設定値初期化
		public void Init()
		{
			seqKey = 0;
			// value starts as an empty string rather than null, which gives GetLength and Save a
			// string to measure and write.
			value = string.Empty;
		}

		// 値をクリア
		public void Clear()
		{
			seqKey = 0;
			value = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new SetUserGraphicQuality_Req();
		}

		// データ長取得
		public int GetLength()
		{
			int nLength = 0;

			// 項目毎に足していく

			nLength += sizeof(uint); // seqKey
			// A 4-byte length prefix is counted ahead of the encoded text, so an empty value gives
			// 4 + 4 + 0 + 1 = 9 bytes.
			nLength += sizeof(uint); // value バイト長
			nLength += StreamHelper.defaultEncoder_.GetByteCount(value); // value 本体
			// Only Save writes this count byte, so SaveWithoutOptional produces one byte fewer
			// than this total.
			nLength += 1; // オプションフィールド数

			return nLength;
		}

		// 保存
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, value);

			// オプションフィールド数を0にする
			byte optionalFieldCount_ = 0;
			StreamHelper.Save(stream, optionalFieldCount_);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, value);

			return true;
		}

		// 読み込み
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				// When a read fails, the method returns at once, and fields read before the
				// failure keep their new values.
				return false;
			}

			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
			{
				return false;
			}

			byte optionalFieldCount_ = 0;
			if (!StreamHelper.Load(stream, out optionalFieldCount_, bRequareByteOrder))
			{
				return false;
			}

			for (uint i = 0; i < optionalFieldCount_; i++)
			{
				ushort flag = 0;
				if (!StreamHelper.Load(stream, out flag, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of each flag pick the payload kind. Fixed kinds skip 1, 2, 4
				// or 8 bytes, an array reads an int length and skips that many bytes, and a kind
				// that matches none of these skips nothing before the next flag.
				ushort type = (ushort)(flag & 0x07);

				if (type == (ushort)eOptionalFieldType.Byte)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (type == (ushort)eOptionalFieldType.UShort)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (type == (ushort)eOptionalFieldType.UInt)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (type == (ushort)eOptionalFieldType.ULong)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (type == (ushort)eOptionalFieldType.Array)
				{
					int arrayLengeh = 0;
					if (!StreamHelper.Load(stream, out arrayLengeh, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, arrayLengeh);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		// JSON形式に変換し文字列で返す
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(json))
			{
				return "{}";
			}
			return json.ToString();

		}

		// JSON形式でオブジェクトに書き込む
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey)); // シーケンスキー
			// seqKey is widened to long so every uint value fits the numeric JSON entry.
			Json_root.Add(new System.Net.Json.JsonStringValue("value", value));

			return true;
		}
	}
}
