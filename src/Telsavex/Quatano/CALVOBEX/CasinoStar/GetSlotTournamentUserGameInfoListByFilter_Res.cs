/*
 * Converts a response that carries a sequence key, an error code, the user key, the start index,
 * the count and a nested result object to and from a binary record, and builds a debug JSON view
 * of it. Save, Load, their WithoutOptional forms, GetLength and SaveJSON all walk the fields in
 * the same order: seqKey, errorcode, userKey, startIndex, getCnt, result. Save and Load add a
 * trailing option count. The reader must call the Load that matches the writer's Save, because the
 * record does not mark whether the option byte is present.
 */
using System;
using System.IO;

using Telsavex.Quatano.Odin.SlotTournament;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
////////////////////////////////
/// GetSlotTournamentUserGameInfoListByFilter_Res
////////////////////////////////
	public class GetSlotTournamentUserGameInfoListByFilter_Res : IDarMsg
	{
		public static uint msgid_ = 0xF7178A36;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameInfoListByFilter_Res";

		public UInt32 seqKey;		/// シーケンスキー
		public UInt32 errorcode;		/// エラーコード  0.正常終了
		public UserKey userKey = new UserKey();		/// ユーザキー
		public Int32 startIndex;		/// 取得開始位置
		/// <summary>
		/// startIndex and getCnt are plain Int32 copies with no range checks here.
		/// </summary>
		public Int32 getCnt;		/// 取得件数
		/// <summary>
		/// The nested result decides its own binary layout and length; this class only calls its
		/// GetLength, Save, Load, Clear and SaveJSON at its fixed place in the order.
		/// </summary>
		public UserGameInfoListByFilterResult result = new UserGameInfoListByFilterResult();		/// 結果

		/// 構築
		public GetSlotTournamentUserGameInfoListByFilter_Res()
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
			// Init touches only the four scalar fields. Clear goes further and also clears userKey
			// and result.
			seqKey = 0;
			errorcode = 0;
			startIndex = 0;
			getCnt = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			startIndex = 0;
			getCnt = 0;
			result.Clear();
		}
		/// 新規作成
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentUserGameInfoListByFilter_Res();
		}

		/// 必要領域を取得
		public int GetLength()
		{
			// Gives the size of the Save output. For example, with a userKey length of 8 and a
			// result length of 20, the total is 4 + 4 + 8 + 4 + 4 + 20 + 1 = 45.
			int length = 0;
			length += 4;	// UInt32	seqKey
			length += 4;	// UInt32	errorcode
			length += userKey.GetLength();	// UserKey	userKey
			length += 4;	// Int32	startIndex
			length += 4;	// Int32	getCnt
			length += result.GetLength();	// UserGameInfoListByFilterResult	result
			// This byte counts the option-count byte written only by Save, not by
			// SaveWithoutOptional.
			length += 1; // オプション

			return length;
		}
		/// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			StreamHelper.Save(stream, errorcode);	// UInt32	errorcode
			// Only the nested objects report failure. The scalar writes go straight to
			// StreamHelper, and their results are not checked here.
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}
			StreamHelper.Save(stream, startIndex);	// Int32	startIndex
			StreamHelper.Save(stream, getCnt);	// Int32	getCnt
			// A false return here leaves every field before result already written to the stream.
			if (!result.Save(stream))	// UserGameInfoListByFilterResult	result
			{
				return false;
			}


			// オプション情報
			byte optionCount = 0;


			// オプション数を保存
			StreamHelper.Save(stream, optionCount);



			// The record ends with a zero option-count byte, which Load reads back before its skip
			// loop.
			return true;
		}
		/// 保存(オプション抜き)
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			StreamHelper.Save(stream, errorcode);	// UInt32	errorcode
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}
			StreamHelper.Save(stream, startIndex);	// Int32	startIndex
			StreamHelper.Save(stream, getCnt);	// Int32	getCnt
			if (!result.Save(stream))	// UserGameInfoListByFilterResult	result
			{
				return false;
			}
			return true;
		}
		/// 読込	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in the exact order Save wrote them. The first failed read returns
			// false, and the fields read before it keep their new values.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// UInt32	seqKey
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))	// UInt32	errorcode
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
			if (!result.Load(stream, bRequareByteOrder))	// UserGameInfoListByFilterResult	result
			{
				return false;
			}


			// オプション数
			byte optionCount = 0;
			// The option count is one byte, so the skip loop runs at most 255 times.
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

				// The low three bits of each option header, 0 to 7, give the payload width to
				// skip. The upper bits are not examined, and the option data is discarded.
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
					// A variable option begins with its Int32 length; that many bytes are then
					// skipped.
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
			// This form reads no option-count byte and so matches only SaveWithoutOptional output.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// UInt32	seqKey
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))	// UInt32	errorcode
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
			if (!result.Load(stream, bRequareByteOrder))	// UserGameInfoListByFilterResult	result
			{
				return false;
			}
			return true;
		}
		/// デバッグ用文字列の取得
		override public string ToString()
		{
			// Returns "{}" if userKey or result fails to write its JSON.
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
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));	// UInt32	errorcode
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
			{
				// result goes in as a named child object that its own SaveJSON fills.
				var json_child = new System.Net.Json.JsonObjectCollection("result");
				if (!result.SaveJSON(json_child))	// UserGameInfoListByFilterResult	result
				{
					return false;
				}
				Json_root.Add(json_child);
			}

			return true;
		}
	}
}
