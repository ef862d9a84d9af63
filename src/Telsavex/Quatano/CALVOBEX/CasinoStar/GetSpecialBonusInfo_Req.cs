/*
 * Converts a request that holds only a sequence key and a user key to and from a binary record,
 * and builds a debug JSON view of it. Save writes seqKey, then userKey, then a zero option-count
 * byte. SaveWithoutOptional writes the same two fields without that byte, and each Load form
 * expects the matching layout. GetLength reports the size of the Save output.
 */
using System;
using System.IO;

using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
////////////////////////////////
/// GetSpecialBonusInfo_Req
////////////////////////////////
	public class GetSpecialBonusInfo_Req : IDarMsg
	{
		public static uint msgid_ = 0x9E158E9F;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSpecialBonusInfo_Req";

		public UInt32 seqKey;		/// シーケンスキー
		/// <summary>
		/// The user key decides its own encoding. This class calls its Save, Load, GetLength, Clear
		/// and SaveJSON in that field position.
		/// </summary>
		public UserKey userKey = new UserKey();		/// ユーザキー

		/// 構築
		public GetSpecialBonusInfo_Req()
		{
			Init();
		}

		/// メッセージIDを取得
		public UInt32 GetMessageId()
		{ 
			return msgid_; 
		}

		/// Message名の取得
		public string GetMessageName()
		{
			return msgname_;
		}

		/// 初期化
		public void Init()
		{
			// Init resets only seqKey. Clear also clears userKey.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}
		/// 新規作成
		public IDarMsg NewInstance()
		{
			return new GetSpecialBonusInfo_Req();
		}

		/// 必要領域を取得
		public int GetLength()
		{
			// For example, a userKey length of 8 gives 4 + 8 + 1 = 13 bytes, where the 1 is the
			// option-count byte that only Save writes.
			int length = 0;
			length += 4;	// UInt32	seqKey
			length += userKey.GetLength();	// UserKey	userKey
			length += 1; // オプション

			return length;
		}
		/// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			// A failed nested save returns false with the 4 bytes of seqKey already in the stream.
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}


			// オプション情報
			byte optionCount = 0;


			// オプション数を保存
			StreamHelper.Save(stream, optionCount);



			// The record ends with a zero option-count byte, which Load reads before its skip
			// loop.
			return true;
		}
		/// 保存(オプション抜き)
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}
			return true;
		}
		/// 読込	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read back in Save's order, and the first failed read returns false.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// UInt32	seqKey
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))	// UserKey	userKey
			{
				return false;
			}


			// オプション数
			byte optionCount = 0;
			// A one-byte count, so at most 255 options are skipped below.
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
			{
				return false;
			}

			// オプション部
			for (UInt32 i = 0; i < optionCount; ++i)
			{
				ushort optionHead = 0;
				if (!StreamHelper.Load(stream, out optionHead, bRequareByteOrder))
				{
					return false;
				}

				// The low three bits of the header give the payload width. Option contents are
				// skipped and not kept.
				ushort type = (ushort)(optionHead & 0x07);
				if (type == (int)OptionHead.OPTION_BIT_1)
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				else if (type == (int)OptionHead.OPTION_BIT_2)
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				else if (type == (int)OptionHead.OPTION_BIT_4)
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				else if (type == (int)OptionHead.OPTION_BIT_8)
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				else if (type == (int)OptionHead.OPTION_BIT_VAR)
				{
					// A variable-width option is preceded by an Int32 byte length, which tells the
					// skip how far to go.
					int length = 0;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
					continue;
				}
			}

			return true;
		}
		/// 読込(オプション抜き)
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// This form matches only SaveWithoutOptional output, because it reads no option-count
			// byte.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// UInt32	seqKey
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))	// UserKey	userKey
			{
				return false;
			}
			return true;
		}
		/// デバッグ用文字列の取得
		override public string ToString()
		{
			// Returns "{}" when userKey fails to write its JSON.
			System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(json_root))
			{
				return "{}";
			}
			return json_root.ToString();
		}
		/// デバッグ用JSONの保存
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));	// UInt32	seqKey
			{
				var json_child = new System.Net.Json.JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(json_child))	// UserKey	userKey
				{
					return false;
				}
				Json_root.Add(json_child);
			}

			return true;
		}
	}
}
