/*
 * Defines a request and response message pair as IDarMsg types that carry a sequence key, a
 * UserKey, a code and a medal kind; the response adds an error code and an AchievementRewardInfo
 * block. Save writes the fields in a fixed order and then a one-byte optional-data count, which is
 * always zero. Load reads the same order, then reads and discards any optional entries that
 * follow. The WithoutOptional variants leave out that count byte entirely, so data written by one
 * variant must be read by the matching one. GetLength gives the byte size that Save produces.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// 実績報酬受け取り啓発
	/// </summary>
	public class AcceptAchievementReward_Req : IDarMsg
	{
		public static uint msgid_ = 0x55c12b10;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptAchievementReward_Req";
		public uint seqKey;
		/// <summary>
		/// Created once with the message. Only Clear resets it, because Init touches the scalar
		/// fields alone.
		/// </summary>
		public UserKey userKey = new UserKey();
		public int code;
		public int medalKind;

		public AcceptAchievementReward_Req() => Init();
		public uint GetMessageId() => msgid_;
		public string GetMessageName() => msgname_;
		/// <summary>
		/// Resets only the value fields. The constructor runs after the field initializers, so
		/// userKey in a new instance is whatever the UserKey constructor leaves.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			code = 0;
			medalKind = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			code = 0;
			medalKind = 0;
		}
		public IDarMsg NewInstance()
		{
			return new AcceptAchievementReward_Req();
		}
		/// <summary>
		/// Example: if userKey.GetLength() returns 8, the total is 4+8+4+4+1 = 21. This matches
		/// Save; SaveWithoutOptional writes one byte fewer.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;
			iLength += 4;//seqKey
			iLength += userKey.GetLength();//userKey
			iLength += 4;//code
			iLength += 4;//medalKind
			// Counts the optional-data count byte that Save writes after the fixed fields.
			++iLength;	//NO USE

			return iLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);//seqKey
			// If the nested save fails, the method returns false, and the bytes already written
			// stay in the stream.
			if ( !userKey.Save(stream) ) return false;
			StreamHelper.Save(stream, code);//code
			StreamHelper.Save(stream, medalKind);//medalKind
			//オプションデータ保存
			byte bCnt = 0;
			// The count is always zero, so no optional entries are written, yet Load still accepts
			// entries sent by a peer.
			StreamHelper.Save(stream, bCnt);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);//seqKey
			if ( !userKey.Save(stream) ) return false;
			StreamHelper.Save(stream, code);//code
			StreamHelper.Save(stream, medalKind);//medalKind

			return true;
		}

		/// <summary>
		/// The byte-order flag is passed unchanged to every read, including the nested UserKey
		/// load.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;//seqKey
			if ( !userKey.Load(stream, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out code, bRequareByteOrder) ) return false;//code
			if ( !StreamHelper.Load(stream, out medalKind, bRequareByteOrder) ) return false;//medalKind
			//オプションデータの数
			byte bCnt = 0;
			if ( !StreamHelper.Load(stream, out bCnt, bRequareByteOrder) ) return false;
			for ( uint i = 0; i < bCnt; ++i)
			{
				//オプションデータ識別子
				ushort opID = 0;
				if ( !StreamHelper.Load(stream, out opID, bRequareByteOrder) ) return false;
				// The low three bits of the identifier choose how many bytes follow. Example: opID
				// 0x0012 gives 0x12 & 7 = 2, so 4 bytes are skipped.
				ushort type = (ushort)(opID & 7);	//型バイト
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4)
				{	//データ配列
					int len = 0;
					if ( !StreamHelper.Load(stream, out len, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads the fixed fields only. Pair it with SaveWithoutOptional, because data from Save
		/// would leave its count byte unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;//seqKey
			if ( !userKey.Load(stream, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out code, bRequareByteOrder) ) return false;//code
			if ( !StreamHelper.Load(stream, out medalKind, bRequareByteOrder) ) return false;//medalKind

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			// If any nested SaveJSON fails, the partly filled collection is dropped and an empty
			// object is returned.
			if ( !SaveJSON(json_root) ) return "{}";
			return json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The unsigned key is widened to long, so values above int range stay positive in the
			// JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if ( !userKey.SaveJSON(Json_userKey) ) return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonNumericValue("code", (long)code));
			Json_root.Add(new JsonNumericValue("medalKind", (long)medalKind));

			return true;
		}
	}
	/// <summary>
	/// Mirrors the request, with errorCode placed after seqKey and rewardInfo after medalKind. The
	/// wire order is seqKey, errorCode, userKey, code, medalKind, rewardInfo, then the count byte.
	/// </summary>
	public class AcceptAchievementReward_Res : IDarMsg
	{
		public static uint msgid_ = 0x2f33dd2e;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptAchievementReward_Res";
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public int code;
		public int medalKind;
		public AchievementRewardInfo rewardInfo = new AchievementRewardInfo();

		public AcceptAchievementReward_Res() => Init();
		public uint GetMessageId() => msgid_;
		public string GetMessageName() => msgname_;
		/// <summary>
		/// As in the request, Init does not reset userKey or rewardInfo; Clear does.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			code = 0;
			medalKind = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			code = 0;
			medalKind = 0;
			rewardInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new AcceptAchievementReward_Res();
		}
		/// <summary>
		/// Example: with userKey 8 bytes and rewardInfo 12 bytes, the total is 4+4+8+4+4+12+1 = 37.
		/// </summary>
		public int GetLength()
		{
			int iLength = 0;
			iLength += 4;//seqKey
			iLength += 4;//errorCode
			iLength += userKey.GetLength();//userKey
			iLength += 4;//code
			iLength += 4;//medalKind
			iLength += rewardInfo.GetLength();//rewardInfo
			++iLength;	//NO USE

			return iLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);//seqKey
			StreamHelper.Save(stream, errorCode);//errorCode
			if ( !userKey.Save(stream) ) return false;
			StreamHelper.Save(stream, code);//code
			StreamHelper.Save(stream, medalKind);//medalKind
			// A failing rewardInfo save returns false before the count byte is written.
			if ( !rewardInfo.Save(stream) ) return false;
			//オプションデータ保存
			byte bCnt = 0;
			StreamHelper.Save(stream, bCnt);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);//seqKey
			StreamHelper.Save(stream, errorCode);//errorCode
			if ( !userKey.Save(stream) ) return false;
			StreamHelper.Save(stream, code);//code
			StreamHelper.Save(stream, medalKind);//medalKind
			if ( !rewardInfo.Save(stream) ) return false;

			return true;
		}

		/// <summary>
		/// Reads must follow Save's field order exactly, because no field tags exist apart from the
		/// optional section.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;//seqKey
			if ( !StreamHelper.Load(stream, out errorCode, bRequareByteOrder) ) return false;//errorCode
			if ( !userKey.Load(stream, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out code, bRequareByteOrder) ) return false;//code
			if ( !StreamHelper.Load(stream, out medalKind, bRequareByteOrder) ) return false;//medalKind
			if ( !rewardInfo.Load(stream, bRequareByteOrder) ) return false;
			//オプションデータの数
			byte bCnt = 0;
			if ( !StreamHelper.Load(stream, out bCnt, bRequareByteOrder) ) return false;
			// Optional entries are skipped by the same three-bit type rule as in the request.
			for ( uint i = 0; i < bCnt; ++i)
			{
				//オプションデータ識別子
				ushort opID = 0;
				if ( !StreamHelper.Load(stream, out opID, bRequareByteOrder) ) return false;
				ushort type = (ushort)(opID & 7);	//型バイト
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4)
				{	//データ配列
					int len = 0;
					if ( !StreamHelper.Load(stream, out len, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;//seqKey
			if ( !StreamHelper.Load(stream, out errorCode, bRequareByteOrder) ) return false;//errorCode
			if ( !userKey.Load(stream, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out code, bRequareByteOrder) ) return false;//code
			if ( !StreamHelper.Load(stream, out medalKind, bRequareByteOrder) ) return false;//medalKind
			if ( !rewardInfo.Load(stream, bRequareByteOrder) ) return false;

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if ( !SaveJSON(json_root) ) return "{}";
			return json_root.ToString();
		}
		/// <summary>
		/// On failure, Json_root may already hold the earlier entries. ToString discards them, but
		/// other callers receive the partial collection.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if ( !userKey.SaveJSON(Json_userKey) ) return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonNumericValue("code", (long)code));
			Json_root.Add(new JsonNumericValue("medalKind", (long)medalKind));
			JsonObjectCollection Json_rewardInfo = new JsonObjectCollection("rewardInfo");
			if ( !rewardInfo.SaveJSON(Json_rewardInfo) ) return false;
			Json_root.Add(Json_rewardInfo);

			return true;
		}
	}
}
