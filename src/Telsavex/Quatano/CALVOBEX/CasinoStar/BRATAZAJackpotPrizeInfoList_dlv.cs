/*
 * Carries a jackpot prize-info list and a list of 64-bit uids as one binary message with
 * identifier msgid_, and can also render both as JSON for ToString. Save writes the nested list,
 * then a 4-byte count with 8 bytes per uid, then one zero byte as the optional-element count. Load
 * reads the same order and walks past any optional elements it finds. The WithoutOptional pair
 * leaves that trailing byte out on both sides, so each writer must be paired with its matching
 * reader. GetLength predicts the size of Save's output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>「jackpot賞取得リスト(差分)を通せんぼまとめ専用のサーバから配信する（サーバ間でのみでやり取りする専用のプロトコル）」メッセージ</summary>
	public class BRATAZAJackpotPrizeInfoList_dlv : IDarMsg
	{
		/// <summary>JACKPOT賞取得リスト(差分)</summary>
		public JackpotPrizeInfoList jackpotPrizeInfoList = new JackpotPrizeInfoList();

		/// <summary>jackpot差分対象になった人のuid一覧（死んだ人も含む）</summary>
		public List<long> exclusiveUidList = new List<long>();

		/*****************************************************/
		/** Constructor/Destructor/Operator
		/*****************************************************/

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public BRATAZAJackpotPrizeInfoList_dlv()
		{
			// Field initializers have already built both collections, so the constructor only runs
			// Init to empty the uid list.
			Init();
		}

		/*****************************************************/
		/** Property
		/*****************************************************/

		/// <summary>
		/// メッセージIDを取得
		/// </summary>
		/// <returns></returns>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// メッセージ名を取得
		/// </summary>
		/// <returns></returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/*****************************************************/
		/** Method
		/*****************************************************/

		/// <summary>
		/// 初期化処理
		/// </summary>
		public void Init()
		{
			// Init leaves jackpotPrizeInfoList untouched; Clear is the call that resets both
			// members.
			exclusiveUidList.Clear();
		}

		/// <summary>
		/// クリア処理
		/// </summary>
		public void Clear()
		{
			// Call this before reusing an instance for Load, because Load adds uids to whatever
			// the list already holds.
			jackpotPrizeInfoList.Clear();
			exclusiveUidList.Clear();
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			// Gives a caller that only holds an IDarMsg a blank object of this exact type to load
			// a received message into.
			return new BRATAZAJackpotPrizeInfoList_dlv();
		}

		/// <summary>
		/// データサイズを取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Mirrors Save field by field: with a prize list of L bytes and 3 uids the total is L
			// + 4 + 3 * 8 + 1 = L + 29.
			int _byteSize = 0;

			_byteSize += jackpotPrizeInfoList.GetLength();	// jackpot賞取得リスト(差分)
			_byteSize += 4;	// 要素数
			_byteSize += exclusiveUidList.Count * 8;	// jackpot差分対象になった人のuid一覧（死んだ人も含む）
			// This is the trailing count byte written by Save, so SaveWithoutOptional output is
			// one byte shorter than this value.
			_byteSize++;	// オプショナル要素数
			return _byteSize;
		}

		/// <summary>
		/// serialize用関数
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public bool Save(BinaryWriter stream)
		{
			// The nested list goes first; if it fails, false is returned and the uid section is
			// never written.
			if (!jackpotPrizeInfoList.Save(stream))	// jackpot賞取得リスト(差分)
				return false;
			// The count precedes the elements so Load knows how many 8-byte values follow.
			StreamHelper.Save(stream, exclusiveUidList.Count);
			for (int i = 0; i < exclusiveUidList.Count; ++i)	// jackpot差分対象になった人のuid一覧（死んだ人も含む）
				StreamHelper.Save(stream, exclusiveUidList[i]);
			// No optional elements are produced, so a reader's skip loop runs zero times for this
			// output.
			byte _cnt = 0;
			StreamHelper.Save(stream, _cnt);

			return true;
		}

		/// <summary>
		/// serialize用関数(オプショナルデータ除外)
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!jackpotPrizeInfoList.Save(stream))	// jackpot賞取得リスト(差分)
				return false;
			StreamHelper.Save(stream, exclusiveUidList.Count);
			for (int i = 0; i < exclusiveUidList.Count; ++i)	// jackpot差分対象になった人のuid一覧（死んだ人も含む）
				StreamHelper.Save(stream, exclusiveUidList[i]);

			return true;
		}

		/// <summary>
		/// deserialize用関数
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="bRequareByteOrder"></param>
		/// <returns></returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// The read order must match Save exactly; each step returns false at the first
			// failure, leaving earlier members already loaded.
			if (!jackpotPrizeInfoList.Load(stream, bRequareByteOrder))	// jackpot賞取得リスト(差分)
				return false;
			// A count of 0 reads no uids; the loaded values are appended after any uids already
			// present.
			int _exclusiveUidList_cnt= 0;
			if (!StreamHelper.Load(stream, out _exclusiveUidList_cnt, bRequareByteOrder))
				return false;
			for (int i = 0; i < _exclusiveUidList_cnt; ++i)
			{
				long _exclusiveUidList_i = 0;	// jackpot差分対象になった人のuid一覧（死んだ人も含む）
				if (!StreamHelper.Load(stream, out _exclusiveUidList_i, bRequareByteOrder))
					return false;
				exclusiveUidList.Add(_exclusiveUidList_i);
			}

			// Trailing section: a byte count, then for each element a ushort type tag followed by
			// its payload.
			byte _cnt = 0;
			if (!StreamHelper.Load(stream, out _cnt, bRequareByteOrder))
				return false;
			for (uint index = 0; index < _cnt; ++index)
			{
				ushort _type;
				if (!StreamHelper.Load(stream, out _type, bRequareByteOrder))
					return false;

				// The low three bits of the tag choose how far to skip: 1 byte, 2, 4 or 8, or for
				// a string an int length then that many bytes. The values are discarded because
				// this message keeps no optional fields.
				ushort _flag = (ushort)(_type & 0x0007);
				if (_flag == (ushort)OptionalDataType.Byte)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (_flag == (ushort)OptionalDataType.Short)
				{
					StreamHelper.Skip(stream, sizeof(ushort));
				}
				else if (_flag == (ushort)OptionalDataType.Int)
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if (_flag == (ushort)OptionalDataType.Long)
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if (_flag == (ushort)OptionalDataType.String)
				{
					// For example, a length of 6 read here makes the next call skip 6 bytes of
					// string data.
					int _size;
					if (!StreamHelper.Load(stream, out _size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, _size);
				}
			}
			return true;
		}

		/// <summary>
		/// deserialize用関数(オプショナルデータ除外)
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="bRequareByteOrder"></param>
		/// <returns></returns>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads the SaveWithoutOptional layout, with no trailing count byte; used on Save
			// output it would leave that byte unread.
			if (!jackpotPrizeInfoList.Load(stream, bRequareByteOrder))	// jackpot賞取得リスト(差分)
				return false;
			int _exclusiveUidList_cnt= 0;
			if (!StreamHelper.Load(stream, out _exclusiveUidList_cnt, bRequareByteOrder))
				return false;
			for (int i = 0; i < _exclusiveUidList_cnt; ++i)
			{
				long _exclusiveUidList_i = 0;	// jackpot差分対象になった人のuid一覧（死んだ人も含む）
				if (!StreamHelper.Load(stream, out _exclusiveUidList_i, bRequareByteOrder))
					return false;
				exclusiveUidList.Add(_exclusiveUidList_i);
			}

			return true;
		}

		/// <summary>
		/// 文字列を返す
		/// </summary>
		/// <returns></returns>
		public override string ToString() 
		{
			JsonObjectCollection _collection = new JsonObjectCollection();
			// If any nested part fails to render, the result is "{}" rather than a partial object.
			if (!SaveJSON(_collection)) return("{}");
			return _collection.ToString();
		}

		/// <summary>
		/// JSON出力用関数
		/// </summary>
		/// <param name="Json_root"></param>
		/// <returns></returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection _jackpotPrizeInfoList = new JsonObjectCollection("jackpotPrizeInfoList");
			if (!jackpotPrizeInfoList.SaveJSON(_jackpotPrizeInfoList))	// jackpot賞取得リスト(差分)
				return false;
			Json_root.Add(_jackpotPrizeInfoList);
			// Each uid becomes a JSON string of its decimal digits, e.g. 42 becomes "42", inside
			// an array named exclusiveUidList.
			JsonArrayCollection _exclusiveUidList = new JsonArrayCollection("exclusiveUidList");
			for (int i = 0; i < exclusiveUidList.Count; ++i)	// jackpot差分対象になった人のuid一覧（死んだ人も含む）
				_exclusiveUidList.Add(new JsonStringValue(exclusiveUidList[i].ToString()));
			Json_root.Add(_exclusiveUidList);
			return true;
		}

		/*****************************************************/
		/** Member variables
		/*****************************************************/

		/// <summary>メッセージID</summary>
		public static uint msgid_ = 0x193bb619;

		/// <summary>メッセージ名</summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAJackpotPrizeInfoList_dlv";
	}
}
