/*
 * Holds a sequence key, an error code and a GameUserAvatarEx, and converts them to and from a
 * binary stream and to JSON. Binary fields appear as seqKey, errorcode, then the GameUserAvatarEx.
 * Save and Load add a one-byte option count at the end, and the WithoutOptional pair leaves it
 * out. Load returns false at the first field, nested object or option header that fails to load,
 * and skips any options it finds without keeping them.
 */
using System.Net.Sockets;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// ユーザのアバター情報を返す
	/// </summary>
	public class GetUserAvatarInfo_Res : IDarMsg
	{
		/// <summary>
		/// Static and writable; changing it changes what GetMessageId returns for all instances.
		/// </summary>
		public static uint msgid_ = 1126619607;
		public static string msgname_ = "CALVOBEX::Selbelor::GetUserAvatarInfo_Res";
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
		/// ユーザアバター情報
		/// </summary>
		public GameUserAvatarEx gameUserAvatarExs = new GameUserAvatarEx();

		public GetUserAvatarInfo_Res()
		{
			Init();
		}

		/// <summary>
		/// 全メンバ変数の初期化
		/// </summary>
		public void Init()
		{
			// Does not touch gameUserAvatarExs; Clear also empties it.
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
			gameUserAvatarExs.Clear();
		}

		/// <summary>
		/// MessageインスタンスをListで利用するために
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new GetUserAvatarInfo_Res();
		}

		/// <summary>
		/// 長さの取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// 4 + 4 for the uints, the GameUserAvatarEx's length and 1 for the count byte; a
			// length of 16 gives 25.
			int length = 0;
			length += (int)(sizeof(uint));
			length += (int)(sizeof(uint));
			length += gameUserAvatarExs.GetLength();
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
			if(false == gameUserAvatarExs.Save(stream)) { return false; }

			// Always zero, so this side never sends options.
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
			if(false == gameUserAvatarExs.Save(stream)) { return false; }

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
			// Each out field is assigned even when its read returns false, so a failed Load can
			// leave some fields updated and others not.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == gameUserAvatarExs.Load(stream, bRequareByteOrder)) { return false; }

			byte option_count_1 = 0;
			if(false == StreamHelper.Load(stream, out option_count_1, bRequareByteOrder)) { return false; }
			for(uint i = 0; i < option_count_1; ++i)
			{
				ushort option_header = 0;
				if(false == StreamHelper.Load(stream, out option_header, bRequareByteOrder)) { return false; }
				// Only the low three bits count; a header of 0x0102 gives kind 2 and a four-byte
				// skip.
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
					// Kind 4 carries an int length that decides how many bytes to skip.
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
			// Same order as Load but no option count afterwards, so it reads what
			// SaveWithoutOptional writes.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == gameUserAvatarExs.Load(stream, bRequareByteOrder)) { return false; }

			return true;
		}

		/// <summary>
		/// Jsonとして文字列表現を出力
		/// </summary>
		/// <returns>失敗したら"{}"が帰る</returns>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			// If SaveJSON fails, the partly filled root is dropped rather than printed.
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
			// The GameUserAvatarEx is nested under its own name and joined to the root only after
			// converting; on failure the root keeps seqKey and errorcode.
			JsonObjectCollection Json_gameUserAvatarExs = new JsonObjectCollection("gameUserAvatarExs");
			if(!gameUserAvatarExs.SaveJSON(Json_gameUserAvatarExs))
			{
				return false;
			}
			Json_root.Add(Json_gameUserAvatarExs);
			return true;
		}
	}
}
