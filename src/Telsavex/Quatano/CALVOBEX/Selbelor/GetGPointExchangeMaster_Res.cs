/*
 * Holds a sequence key, an error code and a nested GPointExchangeMasters object, and moves them to
 * and from a binary stream and JSON. Save and Load use one fixed order: seqKey, errorcode, the
 * nested object, then a one-byte option count. The WithoutOptional pair uses the same order
 * without the count byte. GetLength predicts the size Save writes, and ToString prints what
 * SaveJSON builds.
 */
using System.Net.Sockets;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// Gポイント交換マスターを返す
	/// </summary>
	public class GetGPointExchangeMaster_Res : IDarMsg
	{
		/// <summary>
		/// Public static and not readonly, so an assignment anywhere changes the id GetMessageId
		/// reports for every instance.
		/// </summary>
		public static uint msgid_ = 643874517;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGPointExchangeMaster_Res";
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
		/// Gポイント交換マスター
		/// </summary>
		public GPointExchangeMasters gPointExchangeMasters = new GPointExchangeMasters();

		public GetGPointExchangeMaster_Res()
		{
			Init();
		}

		/// <summary>
		/// 全メンバ変数の初期化
		/// </summary>
		public void Init()
		{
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
			gPointExchangeMasters.Clear();
		}

		/// <summary>
		/// MessageインスタンスをListで利用するために
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new GetGPointExchangeMaster_Res();
		}

		/// <summary>
		/// 長さの取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Counts 4 bytes each for seqKey and errorcode, the nested object's own length, then
			// one byte for the option count Save writes; a nested length of 10 gives 4 + 4 + 10 +
			// 1 = 19. SaveWithoutOptional leaves out that count byte.
			int length = 0;
			length += (int)(sizeof(uint));
			length += (int)(sizeof(uint));
			length += gPointExchangeMasters.GetLength();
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
			if(false == gPointExchangeMasters.Save(stream)) { return false; }

			// The count is always zero, so this side never attaches options.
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
			if(false == gPointExchangeMasters.Save(stream)) { return false; }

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
			// Out arguments are assigned even when a read returns false, so a failed Load can
			// leave earlier fields already overwritten.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == gPointExchangeMasters.Load(stream, bRequareByteOrder)) { return false; }

			byte option_count_1 = 0;
			if(false == StreamHelper.Load(stream, out option_count_1, bRequareByteOrder)) { return false; }
			for(uint i = 0; i < option_count_1; ++i)
			{
				ushort option_header = 0;
				if(false == StreamHelper.Load(stream, out option_header, bRequareByteOrder)) { return false; }
				// Only the low three bits select the kind: a header of 0x0012 gives 0x12 & 0x7 =
				// 2, so four bytes are skipped. Kinds 0 to 3 have fixed widths of 1, 2, 4 and 8
				// bytes.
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
					// Kind 4 is variable-sized: an int length is read first and that many bytes
					// are skipped.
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
			// Same order as Load but no option count afterwards, so it pairs with
			// SaveWithoutOptional; fed Save's output it leaves the count byte unread.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if(false == gPointExchangeMasters.Load(stream, bRequareByteOrder)) { return false; }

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
			// The numbers are added before the nested conversion, so a failure there leaves the
			// caller's root with seqKey and errorcode but no gPointExchangeMasters entry.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection Json_gPointExchangeMasters = new JsonObjectCollection("gPointExchangeMasters");
			if(!gPointExchangeMasters.SaveJSON(Json_gPointExchangeMasters))
			{
				return false;
			}
			Json_root.Add(Json_gPointExchangeMasters);
			return true;
		}
	}
}
