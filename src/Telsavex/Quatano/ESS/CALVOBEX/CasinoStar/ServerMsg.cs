/*
 * Serialises four messages to and from a binary stream and renders them as JSON. Two carry a
 * sequence key and a user key, and the other two add an error code and reply fields. Each Save
 * writes the fixed fields in a set order, then a one-byte count of optional parameters. Each
 * optional parameter starts with a ushort mark whose upper bits give a position and whose lowest
 * three bits give a type code. Load reads the same order back and skips marks it does not
 * recognise by their type code. GetLength predicts the bytes Save writes, the WithoutOptional pair
 * omits the whole optional section, and SaveJSON backs ToString.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
using Telsavex.Quatano.CALVOBEX.CasinoStar;



namespace  Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// ゲーム個人ランキング情報取得
	/// </summary>
	public class GetGameUserListByRanking_Req : IDarMsg
	{
		/// <summary>
		/// The constructor runs Init so scalars and strings start at zero or empty; userKey and
		/// targetUserKeyList come from their field initialisers, not from Init.
		/// </summary>
		public GetGameUserListByRanking_Req()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Init resets only scalar and string fields; unlike Clear it leaves userKey and
		/// targetUserKeyList untouched, so on a reused instance their old contents remain.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			requestType = 0;

		}

		/// <summary>
		/// Clear resets everything Init does and also empties the nested key objects. A reused
		/// instance needs this before Load, because Load only overwrites the fields it actually
		/// reads.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;

			userKey.Clear();
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
			requestType = 0;

		}

		/// <summary>
		/// Lets a caller holding only the IDarMsg interface obtain a blank message of the same type
		/// to Load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetGameUserListByRanking_Req();
		}

		/// <summary>
		/// Sums the bytes Save writes, in the same order. It does not match SaveWithoutOptional,
		/// which writes none of the seven optional-section bytes counted at the end here.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += System.Runtime.InteropServices.Marshal.SizeOf(seqKey);

			length += userKey.GetLength();

			// Each string is counted as a four-byte length prefix (the SizeOf an int byte count)
			// plus its encoded bytes; a category the encoder turns into 5 bytes adds 4 + 5 = 9.
			length += System.Runtime.InteropServices.Marshal.SizeOf(StreamHelper.defaultEncoder_.GetByteCount(category));
			length += StreamHelper.defaultEncoder_.GetByteCount(category);
			length += System.Runtime.InteropServices.Marshal.SizeOf(StreamHelper.defaultEncoder_.GetByteCount(period));
			length += StreamHelper.defaultEncoder_.GetByteCount(period);
			length += System.Runtime.InteropServices.Marshal.SizeOf(StreamHelper.defaultEncoder_.GetByteCount(type));
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += System.Runtime.InteropServices.Marshal.SizeOf(startRankIndex);
			length += System.Runtime.InteropServices.Marshal.SizeOf(getCnt);

			length += targetUserKeyList.GetLength();

			// These three terms mirror the optional section Save writes: one byte for the count,
			// two for the ushort mark and four for the int requestType, so 7 bytes always follow
			// targetUserKeyList.
			byte optionalParamCount = 1;
			length += System.Runtime.InteropServices.Marshal.SizeOf(optionalParamCount);

			length += System.Runtime.InteropServices.Marshal.SizeOf((ushort)0);

			length += System.Runtime.InteropServices.Marshal.SizeOf(requestType);

			return length;
		}

		/// <summary>
		/// Writes fields in declaration order and stops at the first nested object that reports
		/// failure, so a false result leaves a partial message already in the stream.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, category);
			StreamHelper.Save(stream, period);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			// One optional parameter follows. The mark 0x4b02 is 19202, and shifting it right by
			// three gives 2400, the position Load checks for. Its low three bits are 2.
			// requestType is written straight after the mark.
			byte optionalParamCount = 1;
			StreamHelper.Save(stream, optionalParamCount);
			ushort optionalMark = 0x4b02;
			StreamHelper.Save(stream, optionalMark);
			StreamHelper.Save(stream, requestType);

			return true;
		}

		/// <summary>
		/// Writes the same fixed fields as Save but no count byte at all. Its output pairs with
		/// LoadWithoutOptional; Load would try to read a count byte that is not there.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, category);
			StreamHelper.Save(stream, period);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads fields in the order Save writes them and returns false at the first failed read,
		/// with earlier fields already overwritten. requestType keeps its previous value if no mark
		/// for position 2400 arrives.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out category, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out period, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			// The count is a byte, so at most 255 optional parameters are read.
			byte optionalParamCount = 0;
			if (StreamHelper.Load(stream, out optionalParamCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < optionalParamCount; i++)
			{
				ushort optionalMark = 0;
				if (StreamHelper.Load(stream, out optionalMark, bRequareByteOrder) == false)
				{
					return false;
				}
				// The mark splits into a position in the upper thirteen bits and a type code in
				// the low three; 0x4b02 gives position 2400 and type 2. Inside this loop, type
				// names this local type code, which hides the string field of the same name.
				ushort pos = (ushort)(optionalMark >> 3);
				ushort type = (ushort)(optionalMark & 0x07);
				// Position 2400 is the only one this request recognises. Its value goes into
				// requestType, and the loop moves to the next mark without consulting the type
				// code.
				if(pos==2400){
					if (StreamHelper.Load(stream, out requestType, bRequareByteOrder) == false)
					{
						return false;
					}
					continue;
				}		
				// 知らないパラメータは飛ばす	
				if (type == (ushort)ParamType.PT_Byte) {
					StreamHelper.Skip(stream, 1);
				} else if (type == (ushort)ParamType.PT_Short) {
					StreamHelper.Skip(stream, 2);
				} else if (type == (ushort)ParamType.PT_Int) {
					StreamHelper.Skip(stream, 4);
				} else if (type == (ushort)ParamType.PT_Long) {
					StreamHelper.Skip(stream, 8);
				} else if (type == (ushort)ParamType.PT_String ) {
					// Fixed-size types skip 1, 2, 4 or 8 bytes. A string-typed value is read as an
					// int length, and then that many bytes are skipped, so the next iteration
					// starts on the following mark.
					int size = 0;
					if (StreamHelper.Load (stream, out size, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip (stream, size);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads only the fixed fields and stops before where the count byte would be; requestType
		/// is left as it was.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out category, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out period, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" if any nested part fails in SaveJSON, discarding whatever members had
		/// already been added.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Appends one member per field to the caller's collection and nests userKey and
		/// targetUserKeyList as named objects. If a nested SaveJSON fails it returns false, and
		/// members added before that stay in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue( "seqKey", seqKey) );

			JsonObjectCollection j_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(j_userKey) == false)
			{
				return false;
			}
			Json_root.Add( j_userKey );

			Json_root.Add(new JsonStringValue( "category", category ) );
			Json_root.Add(new JsonStringValue( "period", period ) );
			Json_root.Add(new JsonStringValue( "type", type ) );
			Json_root.Add(new JsonNumericValue( "startRankIndex", startRankIndex) );
			Json_root.Add(new JsonNumericValue( "getCnt", getCnt) );
			JsonObjectCollection j_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if (targetUserKeyList.SaveJSON(j_targetUserKeyList) == false)
			{
				return false;
			}
			Json_root.Add( j_targetUserKeyList );

			// requestType travels as an optional parameter on the wire, but the JSON always
			// includes it at its current value.
			Json_root.Add(new JsonNumericValue( "requestType", requestType) );

			return true;
		}
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public string category;
		public string period;
		public string type;
		public int startRankIndex;
		public int getCnt;
		public UserKeyList targetUserKeyList = new UserKeyList();
		public int requestType;

		/// <summary>
		/// Both values are static, so GetMessageId and GetMessageName return the same results for
		/// every instance of this class.
		/// </summary>
		public static uint msgid_ = 2879639323;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserListByRanking_Req";
	}

	/// <summary>
	/// Holds the ranking request's fields plus errorCode, totUserCnt and a two-parameter optional
	/// section holding requestType and gameUserRankList.
	/// </summary>
	public class GetGameUserListByRanking_Res : IDarMsg
	{
		public GetGameUserListByRanking_Res()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Leaves userKey, targetUserKeyList and gameUserRankList as the field initialisers created
		/// them; only Clear empties them.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			totUserCnt = 0;
			requestType = 0;

		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;

			userKey.Clear();
			category = string.Empty;
			period = string.Empty;
			type = string.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
			totUserCnt = 0;
			requestType = 0;
			gameUserRankList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetGameUserListByRanking_Res();
		}

		/// <summary>
		/// Follows Save. After totUserCnt come 1 count byte, then 2 + 4 for the requestType mark
		/// and value, then 2 for the list mark, 4 for its uint size prefix and the list's own
		/// length. If gameUserRankList.GetLength() is 20, the optional section adds 1 + 6 + 2 + 4 +
		/// 20 = 33 bytes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += System.Runtime.InteropServices.Marshal.SizeOf(seqKey);
			length += System.Runtime.InteropServices.Marshal.SizeOf(errorCode);

			length += userKey.GetLength();

			length += System.Runtime.InteropServices.Marshal.SizeOf(StreamHelper.defaultEncoder_.GetByteCount(category));
			length += StreamHelper.defaultEncoder_.GetByteCount(category);
			length += System.Runtime.InteropServices.Marshal.SizeOf(StreamHelper.defaultEncoder_.GetByteCount(period));
			length += StreamHelper.defaultEncoder_.GetByteCount(period);
			length += System.Runtime.InteropServices.Marshal.SizeOf(StreamHelper.defaultEncoder_.GetByteCount(type));
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += System.Runtime.InteropServices.Marshal.SizeOf(startRankIndex);
			length += System.Runtime.InteropServices.Marshal.SizeOf(getCnt);

			length += targetUserKeyList.GetLength();
			length += System.Runtime.InteropServices.Marshal.SizeOf(totUserCnt);

			byte optionalParamCount = 2;
			length += System.Runtime.InteropServices.Marshal.SizeOf(optionalParamCount);

			length += System.Runtime.InteropServices.Marshal.SizeOf((ushort)0);

			length += System.Runtime.InteropServices.Marshal.SizeOf(requestType);

			length += System.Runtime.InteropServices.Marshal.SizeOf((ushort)0);
			// SizeOf is taken on the uint only for its width, 4 bytes; the list length inside it
			// does not change this term.
			length += System.Runtime.InteropServices.Marshal.SizeOf((uint)gameUserRankList.GetLength());
			length += gameUserRankList.GetLength();

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{

			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorCode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, category);
			StreamHelper.Save(stream, period);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, totUserCnt);
			// Two optional parameters follow. 0x4b02 again gives position 2400 for requestType.
			// 49588 shifted right by three gives 6198 with low bits 4, the position Load maps to
			// gameUserRankList.
			byte optionalParamCount = 2;
			StreamHelper.Save(stream, optionalParamCount);
			ushort optionalMark = 0x4b02;
			StreamHelper.Save(stream, optionalMark);
			StreamHelper.Save(stream, requestType);
			ushort s_gameUserRankList = 49588;
			StreamHelper.Save(stream, s_gameUserRankList);
			// The uint written before the list is the list's own GetLength, the same figure this
			// class's GetLength adds for the list body.
			uint gameUserRankListSize = (uint)gameUserRankList.GetLength();
			StreamHelper.Save(stream, gameUserRankListSize);
			if (gameUserRankList.Save(stream) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the fixed fields through totUserCnt only; requestType and gameUserRankList do not
		/// appear in this form.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{

			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorCode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, category);
			StreamHelper.Save(stream, period);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, totUserCnt);

			return true;
		}

		/// <summary>
		/// Reads in Save's order and returns false at the first failed read, with earlier fields
		/// already overwritten. An optional parameter that is not present leaves its field at its
		/// previous value.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out category, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out period, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out totUserCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			byte optionalParamCount = 0;
			if (StreamHelper.Load(stream, out optionalParamCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < optionalParamCount; i++)
			{
				ushort optionalMark = 0;
				if (StreamHelper.Load(stream, out optionalMark, bRequareByteOrder) == false)
				{
					return false;
				}
				// Position 2400 fills requestType and 6198 fills gameUserRankList; any other
				// position falls to default and is skipped according to its type code. Inside this
				// loop, type is the local type code, which hides the string field.
				ushort pos = (ushort)(optionalMark >> 3);
				ushort type = (ushort)(optionalMark & 0x07);
				switch(pos){
					case 2400:
					if (StreamHelper.Load(stream, out requestType, bRequareByteOrder) == false)
					{
						return false;
					}
					break;
					case 6198:
					// The uint size prefix written by Save is consumed first, and then
					// gameUserRankList reads its content from the bytes that follow.
					uint gameUserRankListSize = 0;
					if (StreamHelper.Load(stream, out gameUserRankListSize, bRequareByteOrder) == false)
					{
						return false;
					}
					if (gameUserRankList.Load(stream, bRequareByteOrder) == false)
					{
						return false;
					}
					break;
					default:
					// 知らないパラメータは飛ばす
					if (type == (ushort)ParamType.PT_Byte) {
						StreamHelper.Skip(stream, 1);
						} else if (type == (ushort)ParamType.PT_Short) {
						StreamHelper.Skip(stream, 2);
						} else if (type == (ushort)ParamType.PT_Int) {
						StreamHelper.Skip(stream, 4);
						} else if (type == (ushort)ParamType.PT_Long) {
						StreamHelper.Skip(stream, 8);
						} else if (type == (ushort)ParamType.PT_String ) {
						int size = 0;
						if (StreamHelper.Load (stream, out size, bRequareByteOrder) == false) {
							return false;
						}
						StreamHelper.Skip (stream, size);
					}
					break;
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the fixed fields through totUserCnt and stops there; requestType and
		/// gameUserRankList keep their previous contents.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out category, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out period, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out totUserCnt, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" if SaveJSON fails on any nested object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// The JSON order puts totUserCnt, requestType and then the nested gameUserRankList object
		/// last. A failure in any nested SaveJSON returns false after the earlier members have been
		/// added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue( "seqKey", seqKey) );
			Json_root.Add(new JsonNumericValue( "errorCode", errorCode) );

			JsonObjectCollection j_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(j_userKey) == false)
			{
				return false;
			}
			Json_root.Add( j_userKey );

			Json_root.Add(new JsonStringValue( "category", category ) );
			Json_root.Add(new JsonStringValue( "period", period ) );
			Json_root.Add(new JsonStringValue( "type", type ) );
			Json_root.Add(new JsonNumericValue( "startRankIndex", startRankIndex) );
			Json_root.Add(new JsonNumericValue( "getCnt", getCnt) );
			JsonObjectCollection j_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if (targetUserKeyList.SaveJSON(j_targetUserKeyList) == false)
			{
				return false;
			}
			Json_root.Add( j_targetUserKeyList );

			Json_root.Add(new JsonNumericValue( "totUserCnt", totUserCnt) );

			Json_root.Add(new JsonNumericValue( "requestType", requestType) );

			JsonObjectCollection j_gameUserRankList = new JsonObjectCollection("gameUserRankList");
			if( gameUserRankList.SaveJSON( j_gameUserRankList ) == false)
			{
				return false;
			}
			Json_root.Add( j_gameUserRankList );


			return true;
		}
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public string category;
		public string period;
		public string type;
		public int startRankIndex;
		public int getCnt;
		public UserKeyList targetUserKeyList = new UserKeyList();
		public int totUserCnt;
		public int requestType;
		public UserRankInfoList gameUserRankList = new UserRankInfoList();

		/// <summary>
		/// Static like the request's, so every instance reports the same id and name.
		/// </summary>
		public static uint msgid_ = 2818716362;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserListByRanking_Res";
	}

	/// <summary>
	/// ゲームマスターデータ情報取得
	/// </summary>
	public class GetGameUserMaster_Req : IDarMsg
	{
		/// <summary>
		/// Init only zeroes seqKey; userKey comes from its field initialiser and is emptied only by
		/// Clear.
		/// </summary>
		public GetGameUserMaster_Req()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;

		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetGameUserMaster_Req();
		}

		/// <summary>
		/// Counts 4 bytes for seqKey, userKey's own length and 1 byte for the count of zero; if
		/// userKey.GetLength() is 12 the total is 17.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += System.Runtime.InteropServices.Marshal.SizeOf(seqKey);
			length += userKey.GetLength();

			byte optionalParamCount = 0;
			length += System.Runtime.InteropServices.Marshal.SizeOf(optionalParamCount);

			return length;
		}

		/// <summary>
		/// Writes seqKey, userKey and a count of zero, so no marks follow in this message.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			byte optionalParamCount = 0;
			StreamHelper.Save(stream, optionalParamCount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Save never writes optional parameters here, yet Load still accepts a nonzero count and
		/// skips every parameter, because no position is recognised.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			byte optionalParamCount = 0;
			if (StreamHelper.Load(stream, out optionalParamCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < optionalParamCount; i++)
			{
				ushort optionalMark = 0;
				if (StreamHelper.Load(stream, out optionalMark, bRequareByteOrder) == false)
				{
					return false;
				}
				// Only the low three bits are extracted, since every parameter is skipped by type
				// and its position is never examined.
				ushort type = (ushort)(optionalMark & 0x07);
				// 知らないパラメータは飛ばす
				if (type == (ushort)ParamType.PT_Byte) {
					StreamHelper.Skip(stream, 1);
				} else if (type == (ushort)ParamType.PT_Short) {
					StreamHelper.Skip(stream, 2);
				} else if (type == (ushort)ParamType.PT_Int) {
					StreamHelper.Skip(stream, 4);
				} else if (type == (ushort)ParamType.PT_Long) {
					StreamHelper.Skip(stream, 8);
				} else if (type == (ushort)ParamType.PT_String ) {
					int size = 0;
					if (StreamHelper.Load (stream, out size, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip (stream, size);
				}
			}

			return true;
		}
		/// <summary>
		/// Reads seqKey and userKey only, with no count byte expected.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Emits seqKey and a nested userKey object; false means userKey failed and seqKey was
		/// already added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue( "seqKey", seqKey) );

			JsonObjectCollection j_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(j_userKey) == false)
			{
				return false;
			}
			Json_root.Add( j_userKey );


			return true;
		}
		public uint seqKey;
		public UserKey userKey = new UserKey();

		public static uint msgid_ = 986841915;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserMaster_Req";
	}

	/// <summary>
	/// A reply carrying seqKey, errorCode and a nested GameUserMaster, with an optional section
	/// that Save always writes as empty.
	/// </summary>
	public class GetGameUserMaster_Res : IDarMsg
	{
		public GetGameUserMaster_Res()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Leaves gameUserMaster as the field initialiser created it; Clear is what empties it.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;

		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			gameUserMaster.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetGameUserMaster_Res();
		}

		/// <summary>
		/// Counts 4 bytes each for seqKey and errorCode, then gameUserMaster's own length and 1
		/// byte for the zero count; with a 30-byte gameUserMaster the total is 39.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += System.Runtime.InteropServices.Marshal.SizeOf(seqKey);
			length += System.Runtime.InteropServices.Marshal.SizeOf(errorCode);
			length += gameUserMaster.GetLength();

			byte optionalParamCount = 0;
			length += System.Runtime.InteropServices.Marshal.SizeOf(optionalParamCount);

			return length;
		}

		/// <summary>
		/// Writes seqKey, errorCode and gameUserMaster, then a count of zero. It returns false,
		/// with a partial message written, if gameUserMaster fails.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorCode);

			if (gameUserMaster.Save(stream) == false)
			{
				return false;
			}
			byte optionalParamCount = 0;
			StreamHelper.Save(stream, optionalParamCount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorCode);

			if (gameUserMaster.Save(stream) == false)
			{
				return false;
			}

			return true;

		}

		/// <summary>
		/// Reads the three fixed parts in Save's order and then skips any optional parameters by
		/// type code, since this reply recognises no position.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (gameUserMaster.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			byte optionalParamCount = 0;
			if (StreamHelper.Load(stream, out optionalParamCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < optionalParamCount; i++)
			{
				ushort optionalMark = 0;
				if (StreamHelper.Load(stream, out optionalMark, bRequareByteOrder) == false)
				{
					return false;
				}
				// As in the master request, only the type code is needed, because every optional
				// parameter here is skipped.
				ushort type = (ushort)(optionalMark & 0x07);
				// 知らないパラメータは飛ばす
				if (type == (ushort)ParamType.PT_Byte) {
					StreamHelper.Skip(stream, 1);
				} else if (type == (ushort)ParamType.PT_Short) {
					StreamHelper.Skip(stream, 2);
				} else if (type == (ushort)ParamType.PT_Int) {
					StreamHelper.Skip(stream, 4);
				} else if (type == (ushort)ParamType.PT_Long) {
					StreamHelper.Skip(stream, 8);
				} else if (type == (ushort)ParamType.PT_String ) {
					int size = 0;
					if (StreamHelper.Load (stream, out size, bRequareByteOrder) == false) {
						return false;
					}
					StreamHelper.Skip (stream, size);
				}
			}

			return true;
		}
		/// <summary>
		/// Reads seqKey, errorCode and gameUserMaster, with no count byte expected after them.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (gameUserMaster.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false) {
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Emits seqKey and errorCode, then gameUserMaster as a named nested object; a failure
		/// there returns false after the two numbers were added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue( "seqKey", seqKey) );
			Json_root.Add(new JsonNumericValue( "errorCode", errorCode) );

			JsonObjectCollection j_gameUserMaster = new JsonObjectCollection("gameUserMaster");
			if( gameUserMaster.SaveJSON( j_gameUserMaster ) == false)
			{
				return false;
			}
			Json_root.Add( j_gameUserMaster );


			return true;
		}
		public uint seqKey;
		public uint errorCode;
		public GameUserMaster gameUserMaster = new GameUserMaster();

		public static uint msgid_ = 1846688063;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetGameUserMaster_Res";
	}
}
