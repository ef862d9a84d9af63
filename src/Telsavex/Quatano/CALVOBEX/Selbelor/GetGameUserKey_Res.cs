/*
 * Holds a sequence key, an error code and a nested UserKey, and writes and reads them as binary or
 * renders them as JSON. The stream methods come in pairs. Save goes with Load, and both add a
 * trailing option count; SaveWithoutOptional goes with LoadWithoutOptional, and both omit it.
 * Mixing the pairs shifts the stream by that one byte. JSON output nests the UserKey under its own
 * named collection.
 */
using System.Net.Sockets;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// ゲーム用UserKeyを返す
	/// </summary>
	public class GetGameUserKey_Res : IDarMsg
	{
		/// <summary>
		/// Public static and writable, so assigning it changes the id every instance reports
		/// through GetMessageId.
		/// </summary>
		public static uint msgid_ = 2665601854;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameUserKey_Res";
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
		/// ゲーム用UserKey
		/// </summary>
		public UserKey userKey = new UserKey();

		/// <summary>
		/// Field initializers have already created userKey before Init runs here.
		/// </summary>
		public GetGameUserKey_Res()
		{
			Init();
		}

		/// <summary>
		/// 全メンバ変数の初期化
		/// </summary>
		public void Init()
		{
			// Zeroes only the two numbers and leaves userKey as it is; Clear is the method that
			// also empties userKey.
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
			userKey.Clear();
		}

		/// <summary>
		/// MessageインスタンスをListで利用するために
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			// Builds a fresh, zeroed instance of the same type; none of this object's values are
			// copied.
			return new GetGameUserKey_Res();
		}

		/// <summary>
		/// 長さの取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Four bytes per uint, the UserKey's own length, and one byte for the option count; a
			// UserKey of length 8 gives 4 + 4 + 8 + 1 = 17.
			int length = 0;
			length += (int)(sizeof(uint));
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
			StreamHelper.Save(stream, errorcode);
			// If the UserKey fails to write, false is returned with seqKey and errorcode already
			// in the stream and no option count after them.
			if(false == userKey.Save(stream)) { return false; }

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
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == userKey.Load(stream, bRequareByteOrder)) { return false; }

			byte option_count_1 = 0;
			if(false == StreamHelper.Load(stream, out option_count_1, bRequareByteOrder)) { return false; }
			for(uint i = 0; i < option_count_1; ++i)
			{
				ushort option_header = 0;
				if(false == StreamHelper.Load(stream, out option_header, bRequareByteOrder)) { return false; }
				// The mask keeps the low three bits: a header of 0x000C gives kind 4, so an int
				// size is read and that many bytes are skipped.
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
			// Expects no option count after the UserKey, so it reads exactly what
			// SaveWithoutOptional writes.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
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

			// When SaveJSON fails, the partly filled root is discarded instead of printed.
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
