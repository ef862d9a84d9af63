/*
 * Encodes a request made of a sequence key, a user key and a 64-bit mission id, in that fixed
 * order, as a binary message with identifier msgid_, and renders the same fields as JSON for
 * ToString. Save and Load add a trailing optional-element count, written as zero and skipped
 * element by element on read. SaveWithoutOptional and LoadWithoutOptional omit that byte, so
 * output from one pair can only be read by the matching reader. GetLength gives the size of Save's
 * output.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
	/// <summary>「ミッション報酬を受け取る」メッセージ</summary>
	public class AcceptMissionPrizeInfo_req : IDarMsg
	{
		/// <summary>シーケンスキー。レスポンスライダが記載されて戻ってくる</summary>
		public uint seqKey;

		/// <summary>ユーザーキー</summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>ミッションID</summary>
		public long missionId;

		/*****************************************************/
		/** Constructor/Destructor/Operator
		/*****************************************************/

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public AcceptMissionPrizeInfo_req()
		{
			// Init zeros the two scalars only; userKey stays as constructed until Clear resets it.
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
			seqKey = 0;
			missionId = 0;
		}

		/// <summary>
		/// クリア処理
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			missionId = 0;
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new AcceptMissionPrizeInfo_req();
		}

		/// <summary>
		/// データサイズを取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Adds 4 for seqKey, the user key's own length, 8 for missionId and 1 count byte: with
			// a user key of K bytes the total is K + 13.
			int _byteSize = 0;

			_byteSize += 4;	// シーケンスキー。レスポンスライダが記載されて戻ってくる
			_byteSize += userKey.GetLength();	// ユーザーキー
			_byteSize += 8;	// ミッションID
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
			// The write order is the wire layout; Load, LoadWithoutOptional and GetLength follow
			// the same order, so a change here must be made in all of them.
			StreamHelper.Save(stream, seqKey);	// シーケンスキー。レスポンスライダが記載されて戻ってくる
			// If the user key cannot be written, false is returned and missionId is not written.
			if (!userKey.Save(stream))	// ユーザーキー
				return false;
			StreamHelper.Save(stream, missionId);	// ミッションID
			// Zero optional elements are emitted, so readers find an empty trailing section.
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
			StreamHelper.Save(stream, seqKey);	// シーケンスキー。レスポンスライダが記載されて戻ってくる
			if (!userKey.Save(stream))	// ユーザーキー
				return false;
			StreamHelper.Save(stream, missionId);	// ミッションID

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
			// Each read returns false at the first failure; fields read before it keep their new
			// values, later ones keep their old ones.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。レスポンスライダが記載されて戻ってくる
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))	// ユーザーキー
				return false;
			if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))	// ミッションID
				return false;

			byte _cnt = 0;
			if (!StreamHelper.Load(stream, out _cnt, bRequareByteOrder))
				return false;
			for (uint index = 0; index < _cnt; ++index)
			{
				ushort _type;
				if (!StreamHelper.Load(stream, out _type, bRequareByteOrder))
					return false;

				// The tag's low three bits pick the payload width to skip; a string reads its int
				// length and then skips that many bytes.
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
			// Same field order as Load, but no trailing count byte is read.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。レスポンスライダが記載されて戻ってくる
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))	// ユーザーキー
				return false;
			if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))	// ミッションID
				return false;

			return true;
		}

		/// <summary>
		/// 文字列を返す
		/// </summary>
		/// <returns></returns>
		public override string ToString() 
		{
			JsonObjectCollection _collection = new JsonObjectCollection();
			// A failed nested render yields "{}".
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
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));	// シーケンスキー。レスポンスライダが記載されて戻ってくる
			JsonObjectCollection _userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(_userKey))	// ユーザーキー
				return false;
			Json_root.Add(_userKey);
			// missionId is emitted as a JSON string of its decimal digits, e.g. 7 becomes "7",
			// while seqKey goes in as a JSON number.
			Json_root.Add(new JsonStringValue("missionId", missionId.ToString()));	// ミッションID
			return true;
		}

		/*****************************************************/
		/** Member variables
		/*****************************************************/

		/// <summary>メッセージID</summary>
		public static uint msgid_ = 0x8928a622;

		/// <summary>メッセージ名</summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::AcceptMissionPrizeInfo_req";
	}
}
