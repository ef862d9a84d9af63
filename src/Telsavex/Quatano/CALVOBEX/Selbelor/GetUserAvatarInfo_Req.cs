/*
 * Holds a sequence key and a UserKeyEx and serializes them to a binary stream, reads them back, or
 * renders them as JSON. The layout is seqKey followed by the UserKeyEx. Save and Load also carry a
 * trailing one-byte option count, which the WithoutOptional methods leave out. The UserKeyEx
 * handles its own bytes and JSON through its Save, Load, GetLength and SaveJSON.
 */
using System.Net.Sockets;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// ユーザのアバター情報を取得する
	/// </summary>
	public class GetUserAvatarInfo_Req : IDarMsg
	{
		public static uint msgid_ = 577483984;
		public static string msgname_ = "CALVOBEX::Selbelor::GetUserAvatarInfo_Req";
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
		/// ユーザキー情報
		/// </summary>
		public UserKeyEx userKeyExs = new UserKeyEx();

		/// <summary>
		/// userKeyExs already exists from its field initializer when Init runs.
		/// </summary>
		public GetUserAvatarInfo_Req()
		{
			Init();
		}

		/// <summary>
		/// 全メンバ変数の初期化
		/// </summary>
		public void Init()
		{
			// Resets seqKey only; Clear is needed to empty userKeyExs as well.
			seqKey = 0;
		}

		/// <summary>
		/// Messageの消去
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKeyExs.Clear();
		}

		/// <summary>
		/// MessageインスタンスをListで利用するために
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			// Returns a new zeroed instance of the same type; this object's values are not copied.
			return new GetUserAvatarInfo_Req();
		}

		/// <summary>
		/// 長さの取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// 4 bytes for seqKey, the UserKeyEx's length, and 1 for the option count; a UserKeyEx
			// of length 6 gives 11.
			int length = 0;
			length += (int)(sizeof(uint));
			length += userKeyExs.GetLength();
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
			// If the UserKeyEx fails, false is returned after seqKey is written and before the
			// option count.
			if(false == userKeyExs.Save(stream)) { return false; }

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
			if(false == userKeyExs.Save(stream)) { return false; }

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
			if(false == userKeyExs.Load(stream, bRequareByteOrder)) { return false; }

			byte option_count_1 = 0;
			// A zero count, which is what Save writes, skips the loop entirely.
			if(false == StreamHelper.Load(stream, out option_count_1, bRequareByteOrder)) { return false; }
			for(uint i = 0; i < option_count_1; ++i)
			{
				ushort option_header = 0;
				if(false == StreamHelper.Load(stream, out option_header, bRequareByteOrder)) { return false; }
				// Kind is the low three bits; 0x0008 masks to 0, so one byte is skipped.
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
					// Variable-size options state their length as an int before their data.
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
			// Stops after the UserKeyEx without reading an option count, pairing with
			// SaveWithoutOptional.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == userKeyExs.Load(stream, bRequareByteOrder)) { return false; }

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
			// seqKey is added first, so if the UserKeyEx fails to convert, the caller's root keeps
			// seqKey without a userKeyExs entry.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKeyExs = new JsonObjectCollection("userKeyExs");
			if(!userKeyExs.SaveJSON(Json_userKeyExs))
			{
				return false;
			}
			Json_root.Add(Json_userKeyExs);
			return true;
		}
	}
}
