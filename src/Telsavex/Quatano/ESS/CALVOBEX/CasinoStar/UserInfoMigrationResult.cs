/*
 * Defines a message that carries no fields of its own. Save writes a single field count of zero,
 * and GetLength reports that one byte. Load reads a field count and then skips each field's bytes
 * by type, so data from a sender that includes fields is consumed without being kept. SaveJSON
 * adds no entries, so ToString renders an empty collection.
 */
using System;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class UserInfoMigrationResult : IDarMsg
    {
        /// <summary>
        /// Returned by GetMessageId for every instance, since the field is static.
        /// </summary>
        public static uint msgid_ = 537720729;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UserInfoMigrationResult";
        ///  会員IDマイグレーション

		public UserInfoMigrationResult()
		{
			Init();
		}
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/*!
		 * @brief	初期化
		 */
		public void Init()
		{
		}

		/*!
		 * @brief	クリア
		 */
		public void Clear()
		{
		}

		/*!
		 * @brief	メッセージの複製
		 */
		public IDarMsg NewInstance()
		{
			UserInfoMigrationResult res = new UserInfoMigrationResult();
			return res;
		}

		/*!
		 * @brief	要求：データのサイズを得る
		 * @retval	データのサイズ
		 */
		public int GetLength()
		{
			int total_length = 0;
			// This one byte is the field-count byte that Save writes; with no fields it is the
			// whole length.
			total_length += 1;
			return total_length;
		}

		/*!
		 * @brief	データの保存
		 * @param	stream	・IN	データ保存先
		 * @retval	boolean
		 */
		public bool Save(System.IO.BinaryWriter stream)
		{
			// Zero fields, so the count byte is the only data written.
			Byte field_num = 0;

			StreamHelper.Save(stream, field_num);
			return true;
		}

		/*!
		 * @brief	OPTIONALを除くデータの保存（必須フィールドのデータのみ保存する）
		 * @param	stream	・IN	データ保存先
		 * @retval	boolean
		 */
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			return true;
		}

		/*!
		 * @brief	要求：データの読み込み
		 * @param	stream	・IN	データ読み込み先
		 * @retval	boolean
		 */
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
	        Byte field_num;
	        // A failed read of the count returns false before any field is skipped.
	        if (!StreamHelper.Load(stream, out field_num, bRequareByteOrder))
	        {
	            return false;
	        }

	        // Each field starts with a 16-bit header; only its low three bits are used, to choose
	        // the number of bytes to skip.
	        for (uint i = 0; i < field_num; ++i)
	        {
	            UInt16 buf;
				if (!StreamHelper.Load(stream, out buf, bRequareByteOrder))
				{
					return false;
				}

	            UInt16 field_type = (UInt16)(buf & 0x07);
	            if (field_type == (UInt16)FieldType.BOOL_VALUE)
	            {
	                // Fixed-size kinds skip 1, 2, 4 or 8 bytes. A type matching none of the five
	                // branches skips nothing, so the next header is read right after.
	                StreamHelper.Skip(stream, 1);
	            }
	            else if (field_type == (UInt16)FieldType.SHORT_VALUE)
	            {
	                StreamHelper.Skip(stream, 2);
	            }
	            else if (field_type == (UInt16)FieldType.INT_VALUE)
	            {
	                StreamHelper.Skip(stream, 4);
	            }
	            else if (field_type == (UInt16)FieldType.LONG_VALUE)
	            {
	                StreamHelper.Skip(stream, 8);
	            }
	            else if (field_type == (UInt16)FieldType.VAR_VALUE)
	            {
	                int field_length;
	                // Variable-length fields store an int length before their bytes, and that many
	                // bytes are then skipped.
	                if (!StreamHelper.Load(stream, out field_length, bRequareByteOrder))
						return false;

	                StreamHelper.Skip(stream, field_length);
	            }
	        }

			return true;
		}

		/*!
		 * @brief	OPTINALを除くデータの読み込み
		 * @param	stream	・IN	データ読み込み先
		 * @retval	boolean
		 */
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			return true;
		}

		/*!
		 * @brief	JSON 文字列に変換する
		 * @retval	JSON 文字列
		 */
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection();
			if (SaveJSON(collection) != true)
			{
				// エラーになることはない
				return "{}";
			}

			return collection.ToString();
		}

		/*!
		 * @brief	JSON 形式でメッセージデータを保存する
		 * @retval	boolean
		 */
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			return true;
		}
	}
}
