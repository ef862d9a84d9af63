/*
 * Defines a request message that carries a sequence key and a game id, and converts it to and from
 * a binary stream and JSON. Save writes seqKey, then gameId, then an optional-field count of zero.
 * Load reads the same layout and reads past any optional fields it finds. The WithoutOptional pair
 * reads and writes only the two fields. GetLength adds up the byte sizes of the fields Save
 * writes.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	// CALVOBEX::CasinoStar::GetJackPotWinningHistory_Req
	// クライアント → サーバー
	// キャスピン当選履歴の取得
	public class GetJackPotWinningHistory_Req : IDarMsg
	{
		public UInt32 seqKey; // シーケンスキー
		public String gameId;

		public GetJackPotWinningHistory_Req()
		{
			Init();
		}

		public static uint msgid_ = 791337190;

		public uint GetMessageId() { return msgid_; }

		public static string msgname_ = "CALVOBEX::CasinoStar::GetJackPotWinningHistory_Req";

		public string GetMessageName() { return msgname_; }

		// メンバー変数初期化
		public void Init()
		{
			seqKey = 0;
			gameId = string.Empty;
		}

		// メンバー変数クリア
		public void Clear()
		{
			seqKey = 0;
			gameId = string.Empty;
		}

		// 自身のインスタンスを生成する
		public IDarMsg NewInstance() { return new GetJackPotWinningHistory_Req(); }

		// 必須サイズ取得
		public int GetLength()
		{
			int len = 0;
			len += 4; // seqKey
			len += 4; // gameId
			// If the encoder gives 3 bytes for gameId, the total is 4+4+3+1 = 12.
			len += StreamHelper.defaultEncoder_.GetByteCount(gameId); // gameId
			len += 1; // optionalパラメーター数格納分
			return len;
		}
		// ストリームに保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameId);
			// オプションは今のところない
			byte num_optional = 0;
			StreamHelper.Save(stream, num_optional);
			return true;
		}
		// ストリームに保存（オプションデータを切り離し）
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// No count byte is written here, so Load would read the next byte in the stream as the
			// count; read this output with LoadWithoutOptional.
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameId);
			return true;
		}
		// ストリームから読み込み
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			byte num_optional = 0;
			if (!StreamHelper.Load(stream, out num_optional, bRequareByteOrder)) return false;
			// Optional fields are skipped, not stored; each one starts with a ushort header whose
			// low three bits give its size class.
			for (uint i = 0; i < num_optional; i++)
			{
				ushort nFST = 0;
				if (!StreamHelper.Load(stream, out nFST, bRequareByteOrder)) return false;
				// For example, header 0x0012 gives type 2, so 4 bytes are skipped; types 5 to 7
				// skip nothing.
				ushort type = (ushort)(nFST & 0x7);
                switch (type)
                {
					case 0x0: // 1byte
						StreamHelper.Skip(stream, 1);
						break;
					case 0x1: // 2byte
						StreamHelper.Skip(stream, 2);
						break;
					case 0x2: // 4byte
						StreamHelper.Skip(stream, 4);
						break;
					case 0x3: // 8byte
						StreamHelper.Skip(stream, 8);
						break;
					case 0x4: // データ型
						// Variable-size data is preceded by an int that gives its byte length.
						int nSize = 0;
						if (!StreamHelper.Load(stream, out nSize, bRequareByteOrder)) return false;
						StreamHelper.Skip(stream, nSize);
						break;
				}
            }
			return true;
		}
		// ストリームから読み込み（オプションデータを解析しない）
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Any optional count or data after the two fields is left unread in the stream.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			return true;
		}

		/// <summary>
		/// デバッグ用
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			JsonObjectCollection jc = new JsonObjectCollection();
			if (!SaveJSON(jc))
				return "{}";
			return jc.ToString();
		}

		// Jsonに変換
        public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The unsigned seqKey is widened to long for the JSON numeric value.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonStringValue("gameId", gameId));
			return true;
		}
	} // CALVOBEX::CasinoStar::GetJackPotWinningHistory_Req
}
