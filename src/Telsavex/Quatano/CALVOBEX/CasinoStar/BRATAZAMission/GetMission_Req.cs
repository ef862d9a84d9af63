/*
 * Encodes a request made of a sequence key, a user key and an int mission type, in that fixed
 * order, as a binary message with identifier msgid_, and renders the same fields as JSON for
 * ToString. Save and Load add a trailing optional-element count, written as zero and skipped
 * element by element on read. SaveWithoutOptional and LoadWithoutOptional omit that byte and must
 * be paired with each other. GetLength returns the size of Save's output.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
	/// <summary>「ミッションの取得」メッセージ</summary>
	public class GetMission_Req : IDarMsg
	{
		/// <summary>シーケンスキー。レスポンスライダが記載されて戻ってくる</summary>
		public uint seqKey;

		/// <summary>ユーザーキー</summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>ミッション種別</summary>
		public int missionType;

		/*****************************************************/
		/** Constructor/Destructor/Operator
		/*****************************************************/

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public GetMission_Req()
		{
			// Init zeros seqKey and missionType only; userKey is reset only by Clear.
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
			missionType = 0;
		}

		/// <summary>
		/// クリア処理
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			missionType = 0;
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new GetMission_Req();
		}

		/// <summary>
		/// データサイズを取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Adds 4 for seqKey, the user key's length, 4 for missionType and 1 count byte: with a
			// user key of K bytes the total is K + 9.
			int _byteSize = 0;

			_byteSize += 4;	// シーケンスキー。レスポンスライダが記載されて戻ってくる
			_byteSize += userKey.GetLength();	// ユーザーキー
			_byteSize += 4;	// ミッション種別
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
			// The write order is the wire layout; both Load methods and GetLength must follow any
			// change made here.
			StreamHelper.Save(stream, seqKey);	// シーケンスキー。レスポンスライダが記載されて戻ってくる
			if (!userKey.Save(stream))	// ユーザーキー
				return false;
			StreamHelper.Save(stream, missionType);	// ミッション種別
			// Zero optional elements are emitted, so a reader has nothing to skip.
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
			StreamHelper.Save(stream, missionType);	// ミッション種別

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
			// Each read returns false at the first failure, leaving earlier fields loaded and
			// later ones unchanged.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。レスポンスライダが記載されて戻ってくる
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))	// ユーザーキー
				return false;
			if (!StreamHelper.Load(stream, out missionType, bRequareByteOrder))	// ミッション種別
				return false;

			byte _cnt = 0;
			if (!StreamHelper.Load(stream, out _cnt, bRequareByteOrder))
				return false;
			for (uint index = 0; index < _cnt; ++index)
			{
				ushort _type;
				if (!StreamHelper.Load(stream, out _type, bRequareByteOrder))
					return false;

				// The tag's low three bits pick the payload width to skip; a string reads an int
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
			// Same field order as Load, but without the trailing count byte.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。レスポンスライダが記載されて戻ってくる
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))	// ユーザーキー
				return false;
			if (!StreamHelper.Load(stream, out missionType, bRequareByteOrder))	// ミッション種別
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
			// missionType is an int and goes in as a JSON number, e.g. 3 stays 3.
			Json_root.Add(new JsonNumericValue("missionType", missionType));	// ミッション種別
			return true;
		}

		/*****************************************************/
		/** Member variables
		/*****************************************************/

		/// <summary>メッセージID</summary>
		public static uint msgid_ = 0x75092d8c;

		/// <summary>メッセージ名</summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::GetMission_Req";
	}
}
