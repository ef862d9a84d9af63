/*
 * Defines the request message for a save-game exchange, carrying strPlayerId, strGameId and
 * eSaveType, with binary and JSON forms laid out the same way as the answer type. The enum is
 * written and read as an int, so its numeric value is what travels. Save pairs with Load (three
 * fields plus a zero optional count), and SaveWithoutOptional pairs with LoadWithoutOptional. Init
 * and Clear both reset to empty strings and BOTH.
 */
using System;
using System.Net.Json;
using System.IO;
using Telsavex;
using Telsavex.Quatano;
using Telsavex.Quatano.FBCommon.Room;

namespace Telsavex.Quatano.FBCommon.Room
{
	public class SaveGame_Req : IDarMsg
	{
		public SaveGame_Req()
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
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.eSaveType = Telsavex.Quatano.FBCommon.Room.SaveGameType.Type.BOTH;
		}

		// ユニークリソース解放
		public void Clear()
		{
			this.strPlayerId = string.Empty;
			this.strGameId = string.Empty;
			this.eSaveType = Telsavex.Quatano.FBCommon.Room.SaveGameType.Type.BOTH;
		}

		// メッセージインスタンスを作成
		public IDarMsg NewInstance()
		{
			return (new Telsavex.Quatano.FBCommon.Room.SaveGame_Req());
		}

		// メッセージ長取得
		public int GetLength()
		{
			int result = 0;
			// Each string adds four bytes plus its encoded byte count; for example, 3 and 5
			// encoded bytes give 4+3+4+5 before the enum and the count byte are added.
			result += sizeof(int);
			result += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);  //wstringは使えない(エンコーディングが固定されていないため)
			result += sizeof(int);
			result += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);  //wstringは使えない(エンコーディングが固定されていないため)
			result += sizeof(Telsavex.Quatano.FBCommon.Room.SaveGameType.Type);
			result += 1;  // optionalパラメータ の数（フィールドとして無いけど１バイト）
			return result;
		}

		// メッセージデータ保存
		public bool Save(System.IO.BinaryWriter stream)
		{
			// This order fixes the wire layout; Load reads strPlayerId, strGameId and the int in
			// the same order.
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			{
				// Cast to int so the enum is written through the int overload.
				int eVal = (int)this.eSaveType;
				StreamHelper.Save(stream, eVal);
			}
			// フィールドにoptional が無いので、メッセージに含まれるoptional パラメータ数は 0
			System.Byte anySize = 0;
			// A zero count tells Load there are no optional parameters to skip.
			StreamHelper.Save(stream, anySize);
			return(true);
		}

		// optionalパラメータ除く メッセージデータ保存
		// id で扱うときに使用
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			{
				int eVal = (int)this.eSaveType;
				StreamHelper.Save(stream, eVal);
			}
			return(true);
		}


		// メッセージデータ読み込み
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
			{
				return false;
			}
			{
				// Read as an int and then cast, so a value that matches no named member of the
				// enum is kept as it is.
				int nVal = 0;
				if (StreamHelper.Load(stream, out nVal, bRequareByteOrder) == false)
				{
					return false;
				}
				this.eSaveType = (Telsavex.Quatano.FBCommon.Room.SaveGameType.Type)nVal;
			}
			// load optional parameters
			// optionalパラメータの数 読み込み
			System.Byte anySize = 0;
			// If reading the count fails, Load returns false even though the three fields were
			// already stored.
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
				// Only the size bits of each 16-bit header matter here, since the values are
				// skipped rather than stored; the other bits are ignored.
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
					// Tag 4 is variable-size: a 4-byte count comes before the bytes to skip, so a
					// count of 10 moves past 10 more bytes.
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
			// Expects data with no trailing optional count, as written by SaveWithoutOptional.
			if (StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) == false)
			{
				return false;
			}
			{
				int nVal = 0;
				if (StreamHelper.Load(stream, out nVal, bRequareByteOrder) == false)
				{
					return false;
				}
				this.eSaveType = (Telsavex.Quatano.FBCommon.Room.SaveGameType.Type)nVal;
			}
			return(true);
		}

		// 文字列出力
		public override string ToString()
		{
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
			Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", this.strGameId));
			// Written as its int value, matching the binary form.
			Json_root.Add(new JsonNumericValue("eSaveType", (int)this.eSaveType));
			return(true);
		}

		/// <summary>
		/// Static identity returned by GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 0x0a0e4000;  //168706048
		public static string msgname_ = "FBCommon::Room::SaveGame_Req";  //"FBCommon::Room::SaveGame_Req"
		public string strPlayerId;
		public string strGameId;
		public Telsavex.Quatano.FBCommon.Room.SaveGameType.Type eSaveType;
	}
}
