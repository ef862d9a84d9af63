/*
 * Encodes a response made of a sequence key, an error code and a nested mission info list, in that
 * order, as a binary message with identifier msgid_, and renders the same fields as JSON for
 * ToString. Save and Load add a trailing optional-element count, written as zero and skipped
 * element by element on read, while SaveWithoutOptional and LoadWithoutOptional leave it out and
 * must be paired with each other. GetLength returns the size of Save's output, counting the nested
 * list through its own GetLength.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
	/// <summary>「ミッションの取得」メッセージのレスポンスドキュメント</summary>
	public class GetMission_Res : IDarMsg
	{
		/// <summary>シーケンスキー。request/responseの対応づけに使用</summary>
		public uint seqKey;

		/// <summary>エラーコード。詳細はForwarderを参照。</summary>
		public uint errorcode;

		/// <summary>ミッション情報リスト</summary>
		public MissionInfoList missionInfoList = new MissionInfoList();

		/*****************************************************/
		/** Constructor/Destructor/Operator
		/*****************************************************/

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public GetMission_Res()
		{
			// Init zeros seqKey and errorcode; missionInfoList is emptied only by Clear.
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
			errorcode = 0;
		}

		/// <summary>
		/// クリア処理
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			missionInfoList.Clear();
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new GetMission_Res();
		}

		/// <summary>
		/// データサイズを取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// Adds 4 for seqKey, 4 for errorcode, the list's own length and 1 count byte: with a
			// list of N bytes the total is N + 9.
			int _byteSize = 0;

			_byteSize += 4;	// シーケンスキー。request/responseの対応づけに使用
			_byteSize += 4;	// エラーコード。詳細はForwarderを参照。
			_byteSize += missionInfoList.GetLength();	// ミッション情報リスト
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
			// This order is the wire layout shared with both Load methods and GetLength.
			StreamHelper.Save(stream, seqKey);	// シーケンスキー。request/responseの対応づけに使用
			StreamHelper.Save(stream, errorcode);	// エラーコード。詳細はForwarderを参照。
			// If the nested list fails to write, false is returned and no count byte follows.
			if (!missionInfoList.Save(stream))	// ミッション情報リスト
				return false;
			// Zero optional elements are emitted, so the reader's skip loop does nothing.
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
			StreamHelper.Save(stream, seqKey);	// シーケンスキー。request/responseの対応づけに使用
			StreamHelper.Save(stream, errorcode);	// エラーコード。詳細はForwarderを参照。
			if (!missionInfoList.Save(stream))	// ミッション情報リスト
				return false;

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
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。request/responseの対応づけに使用
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))	// エラーコード。詳細はForwarderを参照。
				return false;
			if (!missionInfoList.Load(stream, bRequareByteOrder))	// ミッション情報リスト
				return false;

			byte _cnt = 0;
			if (!StreamHelper.Load(stream, out _cnt, bRequareByteOrder))
				return false;
			for (uint index = 0; index < _cnt; ++index)
			{
				ushort _type;
				if (!StreamHelper.Load(stream, out _type, bRequareByteOrder))
					return false;

				// The tag's low three bits choose the skip width: 1, 2, 4 or 8 bytes, or an int
				// length followed by that many string bytes.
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
			// Matches SaveWithoutOptional: the same three fields, with no trailing count byte.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。request/responseの対応づけに使用
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))	// エラーコード。詳細はForwarderを参照。
				return false;
			if (!missionInfoList.Load(stream, bRequareByteOrder))	// ミッション情報リスト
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
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));	// シーケンスキー。request/responseの対応づけに使用
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));	// エラーコード。詳細はForwarderを参照。
			// The nested list renders into its own object named missionInfoList; if that fails,
			// false propagates and ToString returns "{}".
			JsonObjectCollection _missionInfoList = new JsonObjectCollection("missionInfoList");
			if (!missionInfoList.SaveJSON(_missionInfoList))	// ミッション情報リスト
				return false;
			Json_root.Add(_missionInfoList);
			return true;
		}

		/*****************************************************/
		/** Member variables
		/*****************************************************/

		/// <summary>メッセージID</summary>
		public static uint msgid_ = 0x8819d505;

		/// <summary>メッセージ名</summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::GetMission_Res";
	}
}
