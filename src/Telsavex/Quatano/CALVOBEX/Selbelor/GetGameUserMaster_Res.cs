/*
 * Holds a sequence key, an error code and a GameUserMaster from Odin.UserManager, and converts
 * them to and from a binary stream and to JSON. Binary output is seqKey, errorcode and the
 * GameUserMaster in that order. Save and Load add a one-byte option count after them, which the
 * WithoutOptional variants omit. Load reads past options written by a peer by skipping them. The
 * nested part is handled by the GameUserMaster's own Save, Load, GetLength, Clear and SaveJSON.
 */
using System.Net.Sockets;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// ゲームマスターを返す
	/// </summary>
	public class GetGameUserMaster_Res : IDarMsg
	{
		/// <summary>
		/// Writable static, so an assignment changes the id that GetMessageId returns for every
		/// instance.
		/// </summary>
		public static uint msgid_ = 642398020;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameUserMaster_Res";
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
		/// エラーコード(エラーコードは、CALVOBEX/include/error_code.hを参照)
		/// </summary>
		public uint errorcode;

		/// <summary>
		/// ゲームマスター
		/// </summary>
		public Odin.UserManager.GameUserMaster gameUserMaster = new Odin.UserManager.GameUserMaster();

		public GetGameUserMaster_Res()
		{
			Init();
		}

		/// <summary>
		/// 全メンバ変数の初期化
		/// </summary>
		public void Init()
		{
			// Leaves gameUserMaster untouched; only Clear empties it.
			seqKey = 0;
			errorcode = 0;
		}

		/// <summary>
		/// Messageの消去
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			gameUserMaster.Clear();
		}

		/// <summary>
		/// MessageインスタンスをListで利用するために
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new GetGameUserMaster_Res();
		}

		/// <summary>
		/// 長さの取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Adds 4 + 4 for the two uints, the GameUserMaster's length and 1 for the option count
			// byte; with a length of 20 the result is 29.
			int length = 0;
			length += (int)(sizeof(uint));
			length += (int)(sizeof(uint));
			length += gameUserMaster.GetLength();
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
			StreamHelper.Save(stream, errorcode);
			// On a false return the two uints are already written and the option count is not.
			if(false == gameUserMaster.Save(stream)) { return false; }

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
			StreamHelper.Save(stream, errorcode);
			if(false == gameUserMaster.Save(stream)) { return false; }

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
			// The read order must match Save's write order, or every later field is read from the
			// wrong offset.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == gameUserMaster.Load(stream, bRequareByteOrder)) { return false; }

			byte option_count_1 = 0;
			if(false == StreamHelper.Load(stream, out option_count_1, bRequareByteOrder)) { return false; }
			for(uint i = 0; i < option_count_1; ++i)
			{
				ushort option_header = 0;
				if(false == StreamHelper.Load(stream, out option_header, bRequareByteOrder)) { return false; }
				// Bits above the low three are ignored here; 0x00F9 & 0x7 is 1, so two bytes are
				// skipped.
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
					// Kind 4 reads an int length first, then skips that many bytes.
					int option_size = 0;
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
			// Reads no option count, so it matches SaveWithoutOptional and not Save.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == gameUserMaster.Load(stream, bRequareByteOrder)) { return false; }

			return true;
		}

		/// <summary>
		/// Jsonとして文字列表現を出力
		/// </summary>
		/// <returns>失敗したら"{}"が帰る</returns>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			// A failed conversion yields the fixed text and the partly built root is dropped.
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
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			// The GameUserMaster gets its own named collection, attached to the root only once its
			// conversion succeeds; on failure the caller's root already holds seqKey and
			// errorcode.
			JsonObjectCollection Json_gameUserMaster = new JsonObjectCollection("gameUserMaster");
			if(!gameUserMaster.SaveJSON(Json_gameUserMaster))
			{
				return false;
			}
			Json_root.Add(Json_gameUserMaster);
			return true;
		}
	}
}
