/*
 * Holds a sequence key and a UserKey and serializes them to a binary stream, reads them back, or
 * renders them as JSON. There is no error code field, so the binary layout is just seqKey followed
 * by the UserKey. The Save and Load pair adds a one-byte option count after them. The
 * WithoutOptional methods share the layout but leave out that count byte.
 */
using System.Net.Sockets;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// ゲームマスターを要求する
	/// </summary>
	public class GetGameUserMaster_Req : IDarMsg
	{
		public static uint msgid_ = 3876949465;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameUserMaster_Req";
		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// シーケンスキー
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// プレイヤーを一意に特定するためのキー
		/// </summary>
		public UserKey userKey = new UserKey();

		public GetGameUserMaster_Req()
		{
			Init();
		}

		/// <summary>
		/// 全メンバ変数の初期化
		/// </summary>
		public void Init()
		{
			// Only seqKey is reset; userKey is left as is, while Clear empties both.
			seqKey = 0;
		}

		/// <summary>
		/// Messageの消去
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		/// <summary>
		/// MessageインスタンスをListで利用するために
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new GetGameUserMaster_Req();
		}

		/// <summary>
		/// 長さの取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// sizeof(uint) for seqKey, the UserKey's length, and one byte for the option count; a
			// UserKey of length 12 gives 4 + 12 + 1 = 17.
			int length = 0;
			length += (int)(sizeof(uint));
			length += userKey.GetLength();
			++length;
			return length;
		}

		/// <summary>
		/// 出力(バイトストリーム)
		/// </summary>
		/// <param name="stream">出力バッファ</param>
		/// <returns>失敗したらfalseが帰る</returns>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) { return false; }

			// The count is always zero, so options are never sent from here and a peer's Load loop
			// runs no times.
			byte option_count = 0;
			StreamHelper.Save(stream, option_count);
			return true;
		}

		/// <summary>
		/// オプション抜きで出力(バイトストリーム)
		/// </summary>
		/// <param name="stream">出力バッファ</param>
		/// <returns>失敗したらfalseが帰る</returns>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream)) { return false; }

			return true;
		}

		/// <summary>
		/// 入力(バイトストリーム)
		/// </summary>
		/// <param name="stream">入力バッファ</param>
		/// <param name="bRequareByteOrder">バイトオーダーの並べ替えを要求するか</param>
		/// <returns>失敗したらfalseが帰る</returns>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			// A failure in the UserKey returns false with seqKey already overwritten, since the
			// earlier out argument was assigned.
			if(false == userKey.Load(stream, bRequareByteOrder)) { return false; }

			byte option_count_1 = 0;
			if(false == StreamHelper.Load(stream, out option_count_1, bRequareByteOrder)) { return false; }
			// The count is a byte, so at most 255 options follow; each is skipped and none is
			// kept.
			for(uint i = 0; i < option_count_1; ++i)
			{
				ushort option_header = 0;
				if(false == StreamHelper.Load(stream, out option_header, bRequareByteOrder)) { return false; }
				// Kinds 0 to 3 skip fixed widths of 1, 2, 4 and 8 bytes; a header of 0x0003
				// selects 8.
				ushort option_kind = (ushort)(option_header & 0x0007);
				if(option_kind == 0x0000)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(option_kind == 0x0001)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(option_kind == 0x0002)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(option_kind == 0x0003)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(option_kind == 0x0004)
				{
					int option_size = 0;
					// The size is read as an int before skipping, so a kind-4 option carries its
					// own length.
					if(false == StreamHelper.Load(stream, out option_size, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, option_size);
				}
			}
			return true;
		}

		/// <summary>
		/// オプション抜きで入力(バイトストリーム)
		/// </summary>
		/// <param name="stream">入力バッファ</param>
		/// <param name="bRequareByteOrder">バイトオーダーの並べ替えを要求するか</param>
		/// <returns>失敗したらfalseが帰る</returns>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads seqKey and the UserKey only, matching SaveWithoutOptional byte for byte.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == userKey.Load(stream, bRequareByteOrder)) { return false; }

			return true;
		}

		/// <summary>
		/// Jsonとして文字列表現を出力
		/// </summary>
		/// <returns>失敗したら"{}"が帰る</returns>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if(!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Jsonに変換
		/// </summary>
		/// <param name="Json_root">Jsonに入れるためのルートオブジェクト</param>
		/// <returns>失敗したらfalseが帰る</returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey is added before the UserKey is converted, so a failure there leaves the
			// caller's root holding seqKey alone.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			return true;
		}
	}
}
