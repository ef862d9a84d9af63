/*
 * Converts a request that holds a sequence key, a user key, a start index and a count to and from
 * a binary record, and builds a debug JSON view of it. Save and Load handle the fields in one
 * fixed order (seqKey, userKey, startIndex, getCnt), followed by a one-byte option count. The
 * WithoutOptional pair uses the same order but has no option byte. GetLength adds up the same
 * pieces. Any change to the fields must therefore be made in GetLength, all four Save/Load methods
 * and SaveJSON together.
 */
using System;
using System.IO;

using Telsavex.Quatano.Odin.SlotTournament;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
////////////////////////////////
/// GetSlotTournamentUserGameInfoListByFilter_Req
////////////////////////////////
	public class GetSlotTournamentUserGameInfoListByFilter_Req : IDarMsg
	{
		public static uint msgid_ = 0xDFA255DF;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameInfoListByFilter_Req";

		public UInt32 seqKey;		/// シーケンスキー
		public UserKey userKey = new UserKey();		/// ユーザキー
		/// <summary>
		/// startIndex and getCnt are signed 4-byte values that this class never range-checks, so
		/// negative values go through Save and Load unchanged.
		/// </summary>
		public Int32 startIndex;		/// 取得開始位置
		public Int32 getCnt;		/// 取得件数

		/// 構築
		public GetSlotTournamentUserGameInfoListByFilter_Req()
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
			// Init resets only the scalar fields. When the constructor calls it, userKey has just
			// been created by its field initializer; Clear also clears userKey.
			seqKey = 0;
			startIndex = 0;
			getCnt = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			startIndex = 0;
			getCnt = 0;
		}
		/// 新規作成
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentUserGameInfoListByFilter_Req();
		}

		/// 必要領域を取得
		public int GetLength()
		{
			// Gives the byte count that Save writes. For example, if userKey.GetLength() returned
			// 8, the total would be 4 + 8 + 4 + 4 + 1 = 21.
			int length = 0;
			length += 4;	// UInt32	seqKey
			length += userKey.GetLength();	// UserKey	userKey
			length += 4;	// Int32	startIndex
			length += 4;	// Int32	getCnt
			// This byte is the option count that Save writes. SaveWithoutOptional leaves it out,
			// so its output is one byte shorter than this figure.
			length += 1; // オプション

			return length;
		}
		/// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			// If the nested save fails, the method returns false here, and the 4 bytes of seqKey
			// already written stay in the stream.
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}
			StreamHelper.Save(stream, startIndex);	// Int32	startIndex
			StreamHelper.Save(stream, getCnt);	// Int32	getCnt


			// オプション情報
			byte optionCount = 0;


			// オプション数を保存
			StreamHelper.Save(stream, optionCount);



			// The record now ends with a zero option-count byte, so Load on the receiving side
			// finds no options to skip.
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
			StreamHelper.Save(stream, startIndex);	// Int32	startIndex
			StreamHelper.Save(stream, getCnt);	// Int32	getCnt
			return true;
		}
		/// 読込	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in exactly the order Save wrote them. Any failed read returns false
			// at once, and the fields read before it keep their new values.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// UInt32	seqKey
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))	// UserKey	userKey
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out startIndex, bRequareByteOrder))	// Int32	startIndex
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder))	// Int32	getCnt
			{
				return false;
			}


			// オプション数
			byte optionCount = 0;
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

				// Only the low three bits of the header choose how many payload bytes follow; for
				// example, a header of 0x001A masks to 2. Option contents are skipped over and
				// never stored.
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
					// A variable-width option carries its own Int32 byte length, which is read
					// first and then skipped.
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
			// Reads the same fields as Load but expects no option-count byte, so it matches only
			// SaveWithoutOptional output.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// UInt32	seqKey
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))	// UserKey	userKey
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out startIndex, bRequareByteOrder))	// Int32	startIndex
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder))	// Int32	getCnt
			{
				return false;
			}
			return true;
		}
		/// デバッグ用文字列の取得
		override public string ToString()
		{
			// Returns "{}" when SaveJSON fails, which happens only if userKey.SaveJSON returns
			// false.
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
			Json_root.Add(new System.Net.Json.JsonNumericValue("startIndex", startIndex));	// Int32	startIndex
			Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", getCnt));	// Int32	getCnt

			return true;
		}
	}
}
