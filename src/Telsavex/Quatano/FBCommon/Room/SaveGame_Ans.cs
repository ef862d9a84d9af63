/*
 * Defines the answer message for a save-game exchange as three fields, eResult, strPlayerId and
 * nResult, that can be written to or read from a binary stream and rendered as JSON. Save and Load
 * handle the full form, which ends with a one-byte count of optional parameters. The
 * WithoutOptional variants handle only the three fields, so each must be paired with the other.
 * GetLength predicts the byte size of the full form, and ToString builds its text through
 * SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;
using Telsavex;
using Telsavex.Quatano;

namespace Telsavex.Quatano.FBCommon.Room
{
	public class SaveGame_Ans : IDarMsg
	{
		public SaveGame_Ans()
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

		// メンバ変数初期化
		public void Init()
		{
			this.eResult = 0;
			this.strPlayerId = string.Empty;
			this.nResult = 0;
		}

		// ユニークリソース解放
		public void Clear()
		{
			this.eResult = 0;
			this.strPlayerId = string.Empty;
			this.nResult = 0;
		}

		// メッセージインスタンスを作成
		public IDarMsg NewInstance()
		{
			// Lets code that holds only an IDarMsg obtain a new, reset message of this type.
			return (new FBCommon.Room.SaveGame_Ans());
		}

		// メッセージ長取得
		public int GetLength()
		{
			int result = 0;
			result += sizeof(int);  //eResult
			// Four bytes are counted alongside the string's encoded bytes; for example, if the
			// encoder gives 6 bytes for strPlayerId, the total is 4+4+6+4+1 = 19.
			result += sizeof(int);
			result += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);  //wstringは使えない(エンコーディングが固定されていないため)
			result += sizeof(int);  //nResult
			result += 1;  // optionalパラメータ の数（フィールドとして無いけど１バイト）
			return result;
		}

		// メッセージデータ保存
		public bool Save(System.IO.BinaryWriter stream)
		{
			// Write order here must match the read order in Load and LoadWithoutOptional.
			StreamHelper.Save(stream, this.eResult);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.nResult);
			// フィールドにoptional が無いので、メッセージに含まれるoptional パラメータ数は 0
			System.Byte anySize = 0;
			StreamHelper.Save(stream, anySize);
			return(true);
		}

		// optionalパラメータ除く メッセージデータ保存
		// id で扱うときに使用
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.eResult);
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.nResult);
			return(true);
		}


		// メッセージデータ読み込み
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read stops the load at the first failure and returns false; fields read earlier
			// keep their new values.
			if (StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out this.nResult, bRequareByteOrder) == false)
			{
				return false;
			}
			// load optional parameters
			// optionalパラメータの数 読み込み
			System.Byte anySize = 0;
			if (StreamHelper.Load(stream, out anySize, bRequareByteOrder) == false)
			{
				return false;
			}
			// optionalパラメータ分読み込みを行い、読み捨てる( この時リトルエンディアンか否かのチェック不要 )
			for (uint ii = 0; ii < anySize; ii++)
			{
				// optionalパラメータ メモリブロック環境毎の情報
				System.UInt16 aMemInfo = 0;
				if (StreamHelper.Load(stream, out aMemInfo, bRequareByteOrder) == false)
				{
					return false;
				}
				// optionalパラメータ サイズ情報ビット抜き出し
				System.UInt16 memTag = (ushort)(aMemInfo & 0x07);
				// The low three bits choose how much to skip: tags 0 to 3 skip 1, 2, 4 or 8 bytes,
				// tag 4 reads an Int32 count and skips that many bytes, and tags 5 to 7 skip
				// nothing; for example, 0x0012 gives tag 2 and skips 4 bytes.
				if (memTag == 0)
				{
					StreamHelper.Skip(stream, sizeof(System.Byte));
				}
				else if (memTag == 1)
				{
					StreamHelper.Skip(stream, sizeof(System.UInt16));
				}
				else if (memTag == 2)
				{
					StreamHelper.Skip(stream, sizeof(System.UInt32));
				}
				else if (memTag == 3)
				{
					StreamHelper.Skip(stream, sizeof(System.UInt64));
				}
				else if (memTag == 4)
				{
					System.Int32 anyBytes = 0;
					if (StreamHelper.Load(stream, out anyBytes, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, anyBytes);
				}
			}
			return(true);
		}

		// メッセージデータ読み込み(optionalあり、読み捨てなし)
		// id で扱うときに使用
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads the same three fields as Load but no optional count, so it only fits data
			// written by SaveWithoutOptional.
			if (StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out this.nResult, bRequareByteOrder) == false)
			{
				return false;
			}
			return(true);
		}

		// 文字列出力
		public override string ToString()
		{
			// The text holds the same field set that SaveJSON writes.
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (SaveJSON(jsonRoot) == false)
			{
				return "{}";
			}
			return jsonRoot.ToString();
		}

		// JSONデータ保存
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", this.eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add(new JsonNumericValue("nResult", this.nResult));
			return(true);
		}

		public static uint msgid_ = 0xfeda368c;  //4275713676
		public static string msgname_ = "FBCommon::Room::SaveGame_Ans";  //"FBCommon::Room::SaveGame_Ans"
		public int eResult;
		public string strPlayerId;
		public int nResult;
	}
}
