/*
 * Holds a response message with a sequence key, an error code and a string value, and has the same
 * binary and JSON handling as the request form with errorCode added. Save and Load use the order
 * seqKey, errorCode, value, and the full forms add an optional-field count byte after value.
 * GetLength must change together with Save whenever a field is added, or the size it reports will
 * not match the bytes written.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SetUserGraphicQuality_Res : IDarMsg
	{
		public uint seqKey; // シーケンスキー
		public uint errorCode; // エラーコード
		public string value;

		// メッセージID
		public static uint msgid_ = 1392862793;
		/// <summary>
		/// GetMessageName returns this shared static string, so it is the same for every instance.
		/// </summary>
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUserGraphicQuality_Res";

		// コンストラクタ
		public SetUserGraphicQuality_Res()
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
			errorCode = 0;
			// Init and Clear set the same defaults, so a new field needs a reset in both places.
			value = string.Empty;
		}

		// 値をクリア
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			value = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new SetUserGraphicQuality_Res();
		}

		// データ長取得
		public int GetLength()
		{
			int nLength = 0;

			// 項目毎に足していく

			nLength += sizeof(uint); // seqKey
			nLength += sizeof(uint); // errorCode
			// The string is counted as a 4-byte length plus its encoded bytes, so with an empty
			// value the total is 4 + 4 + 4 + 0 + 1 = 13 bytes.
			nLength += sizeof(uint); // value バイト長
			nLength += StreamHelper.defaultEncoder_.GetByteCount(value); // value 本体
			nLength += 1; // オプションフィールド数

			return nLength;
		}

		// 保存
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			StreamHelper.Save(stream, value);

			// オプションフィールド数を0にする
			byte optionalFieldCount_ = 0;
			// Writing a count of zero means a reader using Load finds no optional fields to skip.
			StreamHelper.Save(stream, optionalFieldCount_);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			StreamHelper.Save(stream, value);

			return true;
		}

		// 読み込み
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			// errorCode is read only after seqKey has loaded, since the binary layout has no field
			// markers and order alone places each value.
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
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
				// The flag is masked to its low three bits to pick how many payload bytes to skip.
				// An array reads an int byte length first, and a kind that matches none of these
				// branches consumes only its flag.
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

		/// <summary>
		/// Reads the three fields with no count byte after them, so it matches data written by
		/// SaveWithoutOptional only.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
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
			// The uint fields are widened to long before they go into numeric JSON entries.
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", (long)errorCode)); // エラーコード
			Json_root.Add(new System.Net.Json.JsonStringValue("value", value));

			return true;
		}
	}
}
