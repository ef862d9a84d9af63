/*
 * Encodes a response made of a sequence key, an error code, a nested mission info, a mission id, a
 * reward item id string and a reward item count, written and read in that order, as a binary
 * message with identifier msgid_. The string is sized in GetLength as a 4-byte length plus its
 * bytes under StreamHelper.defaultEncoder_, the same encoder used for the count. Save and Load
 * carry a trailing optional-element count, written as zero and skipped on read, while the
 * WithoutOptional pair omits it. SaveJSON renders every field for ToString.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission
{
	/// <summary>「ミッション報酬を受け取る」メッセージのレスポンスドキュメント</summary>
	public class AcceptMissionPrizeInfo_res : IDarMsg
	{
		/// <summary>シーケンスキー。request/responseの対応づけに使用</summary>
		public uint seqKey;

		/// <summary>エラーコード。詳細はForwarderを参照。</summary>
		public uint errorcode;

		/// <summary>ミッション情報</summary>
		public MissionInfo missionInfo = new MissionInfo();

		/// <summary>ミッションID</summary>
		public long missionId;

		/// <summary>プライズアイテムID</summary>
		public string rewardItemId;

		/// <summary>プライズアイテム数</summary>
		public long rewardItemCount;

		/*****************************************************/
		/** Constructor/Destructor/Operator
		/*****************************************************/

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public AcceptMissionPrizeInfo_res()
		{
			// Init gives rewardItemId an empty string rather than null, which GetByteCount in
			// GetLength would reject; missionInfo is left as constructed.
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
			missionId = 0;
			rewardItemId = string.Empty;
			rewardItemCount = 0;
		}

		/// <summary>
		/// クリア処理
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			missionInfo.Clear();
			missionId = 0;
			rewardItemId = string.Empty;
			rewardItemCount = 0;
		}

		/// <summary>
		/// インスタンスを生成する
		/// </summary>
		/// <returns></returns>
		public IDarMsg NewInstance()
		{
			return new AcceptMissionPrizeInfo_res();
		}

		/// <summary>
		/// データサイズを取得
		/// </summary>
		/// <returns></returns>
		public int GetLength()
		{
			// For a mission info of M bytes and an id that encodes to 5 bytes: 4 + 4 + M + 8 + 4 +
			// 5 + 8 + 1 = M + 34.
			int _byteSize = 0;

			_byteSize += 4;	// シーケンスキー。request/responseの対応づけに使用
			_byteSize += 4;	// エラーコード。詳細はForwarderを参照。
			_byteSize += missionInfo.GetLength();	// ミッション情報
			_byteSize += 8;	// ミッションID
			// The 4-byte length prefix is counted even when the id is empty, so an empty id adds 4
			// bytes in total.
			_byteSize += sizeof(int);	// プライズアイテムIDの文字列バイト長
			_byteSize += StreamHelper.defaultEncoder_.GetByteCount(rewardItemId);	// プライズアイテムID
			_byteSize += 8;	// プライズアイテム数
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
			// If the nested mission info fails, false is returned before the id, the string and
			// the count are written.
			if (!missionInfo.Save(stream))	// ミッション情報
				return false;
			StreamHelper.Save(stream, missionId);	// ミッションID
			StreamHelper.Save(stream, rewardItemId);	// プライズアイテムID
			StreamHelper.Save(stream, rewardItemCount);	// プライズアイテム数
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
			if (!missionInfo.Save(stream))	// ミッション情報
				return false;
			StreamHelper.Save(stream, missionId);	// ミッションID
			StreamHelper.Save(stream, rewardItemId);	// プライズアイテムID
			StreamHelper.Save(stream, rewardItemCount);	// プライズアイテム数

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
			if (!missionInfo.Load(stream, bRequareByteOrder))	// ミッション情報
				return false;
			if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))	// ミッションID
				return false;
			// The reward id is read through its length prefix, matching how Save wrote it.
			if (!StreamHelper.Load(stream, out rewardItemId, bRequareByteOrder))	// プライズアイテムID
				return false;
			if (!StreamHelper.Load(stream, out rewardItemCount, bRequareByteOrder))	// プライズアイテム数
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
			// Matches SaveWithoutOptional: the same fields, with no trailing count byte.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))	// シーケンスキー。request/responseの対応づけに使用
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))	// エラーコード。詳細はForwarderを参照。
				return false;
			if (!missionInfo.Load(stream, bRequareByteOrder))	// ミッション情報
				return false;
			if (!StreamHelper.Load(stream, out missionId, bRequareByteOrder))	// ミッションID
				return false;
			if (!StreamHelper.Load(stream, out rewardItemId, bRequareByteOrder))	// プライズアイテムID
				return false;
			if (!StreamHelper.Load(stream, out rewardItemCount, bRequareByteOrder))	// プライズアイテム数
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
			// A failed nested render yields "{}" instead of partial output.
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
			JsonObjectCollection _missionInfo = new JsonObjectCollection("missionInfo");
			if (!missionInfo.SaveJSON(_missionInfo))	// ミッション情報
				return false;
			Json_root.Add(_missionInfo);
			// The two long fields are emitted as decimal strings, e.g. a reward count of 1500
			// becomes "1500"; seqKey and errorcode go in as JSON numbers.
			Json_root.Add(new JsonStringValue("missionId", missionId.ToString()));	// ミッションID
			Json_root.Add(new JsonStringValue("rewardItemId", rewardItemId));	// プライズアイテムID
			Json_root.Add(new JsonStringValue("rewardItemCount", rewardItemCount.ToString()));	// プライズアイテム数
			return true;
		}

		/*****************************************************/
		/** Member variables
		/*****************************************************/

		/// <summary>メッセージID</summary>
		public static uint msgid_ = 0xe7cce0fe;

		/// <summary>メッセージ名</summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::BRATAZAMission::AcceptMissionPrizeInfo_res";
	}
}
