/*
 * Converts a response that carries a sequence key, an error code, the user key and a nested
 * bonus-info object to and from a binary record, and builds a debug JSON view of it. Every
 * serializer walks the fields in one order: seqKey, errorcode, userKey, specialBonusInfo. Save and
 * Load add a trailing option-count byte, which the WithoutOptional pair leaves out. GetLength
 * sizes the Save form, so field changes must be made in all of these methods together.
 */
using System;
using System.IO;

using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
////////////////////////////////
/// GetSpecialBonusInfo_Res
////////////////////////////////
	public class GetSpecialBonusInfo_Res : IDarMsg
	{
		public static uint msgid_ = 0x11B99A72;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSpecialBonusInfo_Res";

		public UInt32 seqKey;		/// シーケンスキー
		public UInt32 errorcode;		/// エラーコード  0.正常終了
		public UserKey userKey = new UserKey();		/// ユーザキー
		/// <summary>
		/// The nested bonus object decides its own binary layout and length; this class only places
		/// it last among the fields.
		/// </summary>
		public SpecialBonusInfo specialBonusInfo = new SpecialBonusInfo();		/// スペシャルボーナス情報

		/// 構築
		public GetSpecialBonusInfo_Res()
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
			// Init resets the two scalars only. Clear also clears userKey and specialBonusInfo.
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			specialBonusInfo.Clear();
		}
		/// 新規作成
		public IDarMsg NewInstance()
		{
			return new GetSpecialBonusInfo_Res();
		}

		/// 必要領域を取得
		public int GetLength()
		{
			// For example, a userKey length of 8 and a specialBonusInfo length of 16 give 4 + 4 +
			// 8 + 16 + 1 = 33 bytes.
			int length = 0;
			length += 4;	// UInt32	seqKey
			length += 4;	// UInt32	errorcode
			length += userKey.GetLength();	// UserKey	userKey
			length += specialBonusInfo.GetLength();	// SpecialBonusInfo	specialBonusInfo
			// This is the option-count byte that Save writes and SaveWithoutOptional does not.
			length += 1; // オプション

			return length;
		}
		/// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// UInt32	seqKey
			StreamHelper.Save(stream, errorcode);	// UInt32	errorcode
			// Only the nested saves can fail. A false return leaves the fields written before it
			// in the stream.
			if (!userKey.Save(stream))	// UserKey	userKey
			{
				return false;
			}
			if (!specialBonusInfo.Save(stream))	// SpecialBonusInfo	specialBonusInfo
			{
				return false;
			}


			// オプション情報
			byte optionCount = 0;


			// オプション数を保存
			StreamHelper.Save(stream, optionCount);



			// The stream ends with a zero option-count byte, so Load sees no options.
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
			if (!specialBonusInfo.Save(stream))	// SpecialBonusInfo	specialBonusInfo
			{
				return false;
			}
			return true;
		}
		/// 読込	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in Save's order. The first failed read returns false, and the fields
			// read before it keep their new values.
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
			if (!specialBonusInfo.Load(stream, bRequareByteOrder))	// SpecialBonusInfo	specialBonusInfo
			{
				return false;
			}


			// オプション数
			byte optionCount = 0;
			// The option count is one byte, so the loop below runs at most 255 times.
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

				// The low three bits of each header select the skip width; the upper bits and the
				// option data are not used.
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
					// A variable option is preceded by an Int32 length, and that many bytes are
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
			// This form reads no option-count byte, so it must be paired with SaveWithoutOptional.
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
			if (!specialBonusInfo.Load(stream, bRequareByteOrder))	// SpecialBonusInfo	specialBonusInfo
			{
				return false;
			}
			return true;
		}
		/// デバッグ用文字列の取得
		override public string ToString()
		{
			// Returns "{}" if either userKey or specialBonusInfo fails to write its JSON.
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
				// specialBonusInfo goes in as a named child object that its own SaveJSON fills.
				var json_child = new System.Net.Json.JsonObjectCollection("specialBonusInfo");
				if (!specialBonusInfo.SaveJSON(json_child))	// SpecialBonusInfo	specialBonusInfo
				{
					return false;
				}
				Json_root.Add(json_child);
			}

			return true;
		}
	}
}
