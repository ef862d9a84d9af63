/*
 * Holds a delivery message made of two 64-bit identifiers, with binary and JSON conversion like
 * the other message types. Its size is fixed because it has no string field. The full Save and
 * Load forms add an optional-field count byte after the two IDs, and the WithoutOptional forms
 * leave it out.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SlotTournamentEndGameUser_Delivery : IDarMsg
	{
		public long gameUid; // ゲーム UID
		public long uid; // 選手 UID

		// メッセージID
		public static uint msgid_ = 1193525767;
		/// <summary>
		/// GetMessageName returns this static string, and GetMessageId returns the id above it, so
		/// neither depends on instance state.
		/// </summary>
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SlotTournamentEndGameUser_Delivery";

		// コンストラクタ
		public SlotTournamentEndGameUser_Delivery()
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
			gameUid = 0;
			uid = 0;
		}

		// 値をクリア
		public void Clear()
		{
			gameUid = 0;
			uid = 0;
		}

		public IDarMsg NewInstance()
		{
			// Returns a fresh object of the same concrete type with fields reset by Init, for
			// callers that hold only an IDarMsg.
			return new SlotTournamentEndGameUser_Delivery();
		}

		// データ長取得
		public int GetLength()
		{
			int nLength = 0;

			// 項目毎に足していく

			nLength += sizeof(long); // gameUid
			nLength += sizeof(long); // uid
			// The size is always 8 + 8 + 1 = 17 bytes, and SaveWithoutOptional writes 16 of them.
			nLength += 1; // オプションフィールド数

			return nLength;
		}

		// 保存
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, uid);

			// オプションフィールド数を0にする
			byte optionalFieldCount_ = 0;
			StreamHelper.Save(stream, optionalFieldCount_);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, uid);

			return true;
		}

		// 読み込み
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
			{
				return false;
			}

			// uid is read only once gameUid has loaded. On failure the method stops, and gameUid
			// keeps the value already read.
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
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
				// Only the low three flag bits choose the payload size to skip. Array payloads
				// carry their own int byte length, read just before they are skipped.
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
			if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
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
			// The long identifiers go out as JSON strings through ToString rather than as numeric
			// values, so their full digits appear as text.
			Json_root.Add(new System.Net.Json.JsonStringValue("gameUid", gameUid.ToString())); // ゲーム UID
			Json_root.Add(new System.Net.Json.JsonStringValue("uid", uid.ToString())); // 選手 UID

			return true;
		}
	}
}
