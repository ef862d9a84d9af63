/*
 * Converts a response that carries a sequence key, an error code, the user key, a list of 64-bit
 * identifiers and a nested user-info list object to and from a binary record, and builds a debug
 * JSON view of it. The identifier list is written as an Int32 element count followed by one 8-byte
 * value per element, and Load reads it back in the same shape. GetLength, both Save forms and both
 * Load forms walk the fields in one fixed order. Save and Load add a trailing option-count byte,
 * which the WithoutOptional forms leave out.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Telsavex.Quatano.Odin.SlotTournament;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
////////////////////////////////
/// GetSlotTournamentUserGameInfoList_Res
////////////////////////////////
	public class GetSlotTournamentUserGameInfoList_Res : IDarMsg
	{
		public static uint msgid_ = 0xA5311630;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameInfoList_Res";

		public UInt32 seqKey;		/// シーケンスキー
		public UInt32 errorcode;		/// エラーコード  0.正常終了
		public UserKey userKey = new UserKey();		/// ユーザキー
		/// <summary>
		/// Each element takes 8 bytes on the wire, and element order is kept from Save to Load.
		/// </summary>
		public List<Int64> gameUidList = new List<Int64>();		/// 参加しているゲームのユニークリスト
		public GameUserInfoList userInfoList = new GameUserInfoList();		/// ユーザ情報

		/// 構築
		public GetSlotTournamentUserGameInfoList_Res()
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
			// Init empties gameUidList as well as resetting the two scalars. Clear also clears
			// userKey and userInfoList.
			seqKey = 0;
			errorcode = 0;
			gameUidList.Clear();
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			gameUidList.Clear();
			userInfoList.Clear();
		}
		/// 新規作成
		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentUserGameInfoList_Res();
		}

		/// 必要領域を取得
		public int GetLength()
		{
			// Counts the bytes of the Save output. For example, with three identifiers the list
			// part is 4 + 3 * 8 = 28 bytes, so a userKey length of 8 and a userInfoList length of
			// 10 give 4 + 4 + 8 + 28 + 10 + 1 = 55.
			int length = 0;
			length += 4;	// UInt32	seqKey
			length += 4;	// UInt32	errorcode
			length += userKey.GetLength();	// UserKey	userKey
			// This reserves the Int32 count that comes before the list elements.
			length += sizeof(Int32);	// サイズ情報
			length += gameUidList.Count * 8;	// List<Int64>	gameUidList
			length += userInfoList.GetLength();	// GameUserInfoList	userInfoList
			length += 1; // オプション

			return length;
		}
		/// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			StreamHelper.Save(stream, errorcode);	// UInt32	errorcode
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}
			// The count goes first so that Load knows how many 8-byte values to read. An empty
			// list writes just the 4-byte zero.
			StreamHelper.Save(stream, gameUidList.Count);	// 配列のサイズ
			for(int i=0; i<gameUidList.Count; ++i)
			{
				StreamHelper.Save(stream, gameUidList[i]);	// Int64	gameUidList
			}
			// Nested failures return false at once, and the bytes already written stay in the
			// stream.
			if (!userInfoList.Save(stream))	// GameUserInfoList	userInfoList
			{
				return false;
			}


			// オプション情報
			byte optionCount = 0;


			// オプション数を保存
			StreamHelper.Save(stream, optionCount);



			// The stream now ends with a zero option-count byte, which is the final 1 in
			// GetLength.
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
			StreamHelper.Save(stream, gameUidList.Count);	// 配列のサイズ
			for(int i=0; i<gameUidList.Count; ++i)
			{
				StreamHelper.Save(stream, gameUidList[i]);	// Int64	gameUidList
			}
			if (!userInfoList.Save(stream))	// GameUserInfoList	userInfoList
			{
				return false;
			}
			return true;
		}
		/// 読込	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Load must follow Save's field order exactly. Each failed read returns false, and the
			// fields read before it keep their new values.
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
			{
				// The count is read as a signed Int32. A zero or negative value leaves the loop
				// body unrun, so no elements are read.
				int count = 0;
				if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				{
					return false;
				}
				for (int i = 0; i < count; ++i)
				{
					Int64 val = 0;
					// If the stream ends partway through the list, the method returns false and
					// keeps the elements already added.
					if (!StreamHelper.Load(stream, out val, bRequareByteOrder))	// Int64	gameUidList
					{
						return false;
					}
					gameUidList.Add(val);
				}
			}
			if (!userInfoList.Load(stream, bRequareByteOrder))	// GameUserInfoList	userInfoList
			{
				return false;
			}


			// オプション数
			byte optionCount = 0;
			// The one-byte option count limits the skip loop to 255 passes.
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

				// Only the low three bits of the header select the payload width to skip; the
				// option data itself is not kept.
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
					// A variable-width option supplies its own Int32 length, and that many bytes
					// are then skipped.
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
			{
				// The list is decoded the same way as in Load: a signed Int32 count, then that
				// many Int64 reads.
				int count = 0;
				if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				{
					return false;
				}
				for (int i = 0; i < count; ++i)
				{
					Int64 val = 0;
					if (!StreamHelper.Load(stream, out val, bRequareByteOrder))	// Int64	gameUidList
					{
						return false;
					}
					gameUidList.Add(val);
				}
			}
			if (!userInfoList.Load(stream, bRequareByteOrder))	// GameUserInfoList	userInfoList
			{
				return false;
			}
			return true;
		}
		/// デバッグ用文字列の取得
		override public string ToString()
		{
			// Returns "{}" when userKey or userInfoList fails to produce its JSON.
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
			{
				// Each identifier goes into the JSON array as a string made by Int64.ToString, not
				// as a number.
				var json_child = new System.Net.Json.JsonArrayCollection("gameUidList");
				for(int i=0; i<gameUidList.Count; ++i)
				{
					json_child.Add(new System.Net.Json.JsonStringValue(gameUidList[i].ToString()));	// Int64	gameUidList
				}
				Json_root.Add(json_child);
			}
			{
				var json_child = new System.Net.Json.JsonObjectCollection("userInfoList");
				if (!userInfoList.SaveJSON(json_child))	// GameUserInfoList	userInfoList
				{
					return false;
				}
				Json_root.Add(json_child);
			}

			return true;
		}
	}
}
