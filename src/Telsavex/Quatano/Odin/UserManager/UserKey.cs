/*
 * Defines two binary messages, each carrying a numeric message id and name, that write and read
 * their fields through StreamHelper and can be dumped as JSON. Each message writes its required
 * fields in a fixed order, then a one-byte count of optional fields, each optional field prefixed
 * by a ushort tag that holds the field number shifted left by 3 with the wire type in the low
 * three bits. Load reads back in the same order; on the optional part it matches tags by field
 * number and skips unknown fields by their wire type. Save pairs with Load, and
 * SaveWithoutOptional pairs with LoadWithoutOptional, because the latter pair omits the count byte
 * entirely.
 */
using System;
using System.IO;
using System.Net.Json;

// messageid
// 4211065412 :: Odin::UserManager::UserKey
// 1287470134 :: Odin::UserManager::UserLoginInfo

namespace Telsavex.Quatano.Odin.UserManager
{
	// T__USERKEY_3025289252_C = 4211065412 <Odin::UserManager::UserKey>
	public class UserKey : IDarMsg
	{
		/// <summary>
		/// Id and name returned by GetMessageId and GetMessageName, shared by every instance.
		/// </summary>
		static public uint msgid_ = 4211065412u;
		static public string msgname_ = "Odin::UserManager::UserKey";

		public long uid;
		/// <summary>
		/// Optional field number 7732 on the wire; only Save and Load touch it, the WithoutOptional
		/// pair never does.
		/// </summary>
		public string clientIP;//7732

		public UserKey(){
			Init();
		}

		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }

		public void Init()
		{//초기화 함수
			uid = 0L;
			clientIP = string.Empty;
		}

		/// <summary>
		/// Same resets as Init, so a reused instance returns to the freshly constructed state.
		/// </summary>
		public void Clear()
		{//변수 초기화 함수
			uid = 0L;
			clientIP = string.Empty;
		}

		/// <summary>
		/// Gives a default instance of the same concrete type, so code holding only an IDarMsg can
		/// create an empty message to Load into.
		/// </summary>
		public IDarMsg NewInstance(){
			return new UserKey();
		}

		/// <summary>
		/// Sum mirrors Save byte for byte: for a clientIP that encodes to 7 bytes the result is
		/// 8+1+2+4+4+7 = 26.
		/// </summary>
		public int GetLength()
		{	//패킷안의 값들의 합해진 길이. 예상되는 길이. 헤더는 꺼내고 이 함수로 길이 구해서 그만큼 비교함.
			int nLength = 0;
			//본 패킷 길이 측정

			nLength += 8; // uid
			// One byte for the optional-field count, then the two-byte tag and the four-byte
			// content length of clientIP.
			nLength += 1;
			nLength += 2;
			nLength += 4;
			// Four bytes ahead of the string bytes, matching the 4 counted before each string in
			// UserLoginInfo.GetLength.
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount( clientIP ); // clientIP
			return nLength;
		}

		public bool Save(System.IO.BinaryWriter stream){
			// 기본항목을 먼저 다 때려넣는다.
			StreamHelper.Save(stream, uid); // uid

			// 옵셔널 필드
			{
				byte nOptionalCount = 1;
				StreamHelper.Save(stream, nOptionalCount);
				
				// Content length covers the string bytes plus the 4 counted ahead of them in
				// GetLength, so a reader that does not know field 7732 can skip the whole field
				// with this length.
				uint nOptionalContentLength = (uint)(StreamHelper.defaultEncoder_.GetByteCount( clientIP ) + 4);
				// 7732 * 8 = 61856, plus wire type 4 in the low three bits gives 61860.
				ushort nOption_clientIP = 61860; // 7732 << 3 | WireType.VariantString
				StreamHelper.Save(stream, nOption_clientIP);
				StreamHelper.Save(stream, nOptionalContentLength); // <7732><4><clientIP>
				StreamHelper.Save(stream, clientIP); // clientIP
			}
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
			// 기본항목을 먼저 다 때려넣는다.
			StreamHelper.Save(stream, uid); // uid

			return true;
		}

		/// <summary>
		/// Returns false as soon as any StreamHelper.Load fails, leaving the fields read so far
		/// already assigned.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out uid, bRequareByteOrder) ) return false; // uid

			// 옵셔널 필드 읽기
			byte nOptionalFieldCount = 0;
			if( !StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder) ) return false;
			for(uint idx = 0; idx < nOptionalFieldCount; idx++ ){
				UInt16 nFieldNumber = 0;
				if( !StreamHelper.Load(stream, out nFieldNumber, bRequareByteOrder) ) return false;
				// Splits the tag: 61860 >> 3 = 7732 and 61860 & 7 = 4.
				UInt16 fieldNumber = (UInt16)(nFieldNumber >> 3);
				UInt16 nWireType = (UInt16)(nFieldNumber & 0x07);

				if( fieldNumber == 7732 ){
					UInt32 nOptionalContentLength = 0;
					// The content length is read only to advance past it; clientIP is then read by
					// StreamHelper itself.
					if( !StreamHelper.Load(stream, out nOptionalContentLength, bRequareByteOrder) ) return false;
					if( !StreamHelper.Load(stream, out clientIP, bRequareByteOrder) ) return false; // clientIP
					continue;
				} // 여기까지 --인식필드

				// --인식하지 못한 필드 처리
				if( nWireType == (UInt16)WireType.Variant8bit ){
					StreamHelper.Skip(stream, 1);
				}
				else if( nWireType == (UInt16)WireType.Variant16bit ){
					StreamHelper.Skip(stream, 2);
				}
				else if( nWireType == (UInt16)WireType.Variant32bit ){
					StreamHelper.Skip(stream, 4);
				}
				else if( nWireType == (UInt16)WireType.Variant64bit ){
					StreamHelper.Skip(stream, 8);
				}
				else if( nWireType == (UInt16)WireType.VariantString ){
					int nStringLength = 0;
					if( !StreamHelper.Load(stream, out nStringLength, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, nStringLength);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads only uid, so it must be used on data written by SaveWithoutOptional, which has no
		/// count byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out uid, bRequareByteOrder) ) return false; // uid

			return true;
		}

		/// <summary>
		/// Falls back to "{}" if SaveJSON reports failure; otherwise the collection's own text.
		/// </summary>
		public override string ToString(){
			JsonObjectCollection collection = new JsonObjectCollection();
			if( SaveJSON(collection) == false ) return "{}";
			return collection.ToString();
		}

		/// <summary>
		/// uid is added as a string, so the 64-bit value appears as text rather than as a JSON
		/// number.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root){
			// @optimization :: json
			Json_root.Add( new JsonStringValue("uid", uid.ToString()) );
			Json_root.Add( new JsonStringValue("clientIP", clientIP) );

			return true;
		}
	} // class UserKey

	// T__USERLOGININFO_3025289252_C = 1287470134 <Odin::UserManager::UserLoginInfo>
	public class UserLoginInfo : IDarMsg
	{
		static public uint msgid_ = 1287470134u;
		static public string msgname_ = "Odin::UserManager::UserLoginInfo";

		public long uid;
		/// <summary>
		/// Required fields uid through mrsGroupSubKey are always written, in declaration order.
		/// </summary>
		public bool isLogin;
		public int sessionKey;
		public string mrsGroupKey;
		public string mrsGroupSubKey;
		/// <summary>
		/// Optional fields 726, 791 and 6619 are written only by Save and read only by Load.
		/// </summary>
		public long lastLoginTime;//726
		public long lastLogoutTime;//791
		public int marketType;//6619

		public UserLoginInfo(){
			Init();
		}

		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }

		public void Init()
		{//초기화 함수
			uid = 0L;
			isLogin = false;
			sessionKey = 0;
			mrsGroupKey = string.Empty;
			mrsGroupSubKey = string.Empty;
			lastLoginTime = 0L;
			lastLogoutTime = 0L;
			marketType = 0;
		}

		public void Clear()
		{//변수 초기화 함수
			uid = 0L;
			isLogin = false;
			sessionKey = 0;
			mrsGroupKey = string.Empty;
			mrsGroupSubKey = string.Empty;
			lastLoginTime = 0L;
			lastLogoutTime = 0L;
			marketType = 0;
		}

		public IDarMsg NewInstance(){
			return new UserLoginInfo();
		}

		/// <summary>
		/// Required part is 8+1+4+4+4 = 21 plus both string byte counts, optional part is
		/// 1+2+8+2+8+2+4 = 27, so two empty strings give 48.
		/// </summary>
		public int GetLength()
		{	//패킷안의 값들의 합해진 길이. 예상되는 길이. 헤더는 꺼내고 이 함수로 길이 구해서 그만큼 비교함.
			int nLength = 0;
			//본 패킷 길이 측정

			nLength += 8; // uid
			nLength += 1; // isLogin
			nLength += 4; // sessionKey
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount( mrsGroupKey ); // mrsGroupKey
			nLength += 4;
			nLength += StreamHelper.defaultEncoder_.GetByteCount( mrsGroupSubKey ); // mrsGroupSubKey
			nLength += 1;
			nLength += 2;
			nLength += 8;
			nLength += 2;
			nLength += 8;
			nLength += 2;
			nLength += 4;
			return nLength;
		}

		public bool Save(System.IO.BinaryWriter stream){
			// 기본항목을 먼저 다 때려넣는다.
			StreamHelper.Save(stream, uid); // uid
			StreamHelper.Save(stream, isLogin); // isLogin
			StreamHelper.Save(stream, sessionKey); // sessionKey
			StreamHelper.Save(stream, mrsGroupKey); // mrsGroupKey
			StreamHelper.Save(stream, mrsGroupSubKey); // mrsGroupSubKey

			// 옵셔널 필드
			{
				// Count must equal the number of tagged fields written below, or Load will read
				// too many or too few tags.
				byte nOptionalCount = 3;
				StreamHelper.Save(stream, nOptionalCount);
				
				// 726 * 8 = 5808 plus wire type 3 gives 5811; 791 * 8 + 3 gives 6331.
				ushort nOption_lastLoginTime = 5811; // 726 << 3 | WireType.Variant64bit
				StreamHelper.Save(stream, nOption_lastLoginTime);
				StreamHelper.Save(stream, lastLoginTime); // lastLoginTime

				ushort nOption_lastLogoutTime = 6331; // 791 << 3 | WireType.Variant64bit
				StreamHelper.Save(stream, nOption_lastLogoutTime);
				StreamHelper.Save(stream, lastLogoutTime); // lastLogoutTime

				// 6619 * 8 = 52952 plus wire type 2 gives 52954; field numbers up to 8191 still
				// fit in a ushort tag.
				ushort nOption_marketType = 52954; // 6619 << 3 | WireType.Variant32bit
				StreamHelper.Save(stream, nOption_marketType);
				StreamHelper.Save(stream, marketType); // marketType
			}
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
			// 기본항목을 먼저 다 때려넣는다.
			StreamHelper.Save(stream, uid); // uid
			StreamHelper.Save(stream, isLogin); // isLogin
			StreamHelper.Save(stream, sessionKey); // sessionKey
			StreamHelper.Save(stream, mrsGroupKey); // mrsGroupKey
			StreamHelper.Save(stream, mrsGroupSubKey); // mrsGroupSubKey

			return true;
		}

		/// <summary>
		/// Required fields are read in the same order Save writes them; any failure returns false
		/// immediately.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out uid, bRequareByteOrder) ) return false; // uid
			if( !StreamHelper.Load(stream, out isLogin, bRequareByteOrder) ) return false; // isLogin
			if( !StreamHelper.Load(stream, out sessionKey, bRequareByteOrder) ) return false; // sessionKey
			if( !StreamHelper.Load(stream, out mrsGroupKey, bRequareByteOrder) ) return false; // mrsGroupKey
			if( !StreamHelper.Load(stream, out mrsGroupSubKey, bRequareByteOrder) ) return false; // mrsGroupSubKey

			// 옵셔널 필드 읽기
			byte nOptionalFieldCount = 0;
			if( !StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder) ) return false;
			for(uint idx = 0; idx < nOptionalFieldCount; idx++ ){
				UInt16 nFieldNumber = 0;
				if( !StreamHelper.Load(stream, out nFieldNumber, bRequareByteOrder) ) return false;
				UInt16 fieldNumber = (UInt16)(nFieldNumber >> 3);
				UInt16 nWireType = (UInt16)(nFieldNumber & 0x07);

				// Known fields are read at their C# type's width regardless of the wire type in
				// the tag.
				switch( fieldNumber ){
				case 726: if( !StreamHelper.Load(stream, out lastLoginTime, bRequareByteOrder) ) return false; break;
				case 791: if( !StreamHelper.Load(stream, out lastLogoutTime, bRequareByteOrder) ) return false; break;
				case 6619: if( !StreamHelper.Load(stream, out marketType, bRequareByteOrder) ) return false; break;
				// Any other field number is skipped by wire type, so newer senders can add
				// optional fields without breaking this reader.
				default:
					{
					// --인식하지 못한 필드 처리
					if( nWireType == (UInt16)WireType.Variant8bit ){
						StreamHelper.Skip(stream, 1);
					}
					else if( nWireType == (UInt16)WireType.Variant16bit ){
						StreamHelper.Skip(stream, 2);
					}
					else if( nWireType == (UInt16)WireType.Variant32bit ){
						StreamHelper.Skip(stream, 4);
					}
					else if( nWireType == (UInt16)WireType.Variant64bit ){
						StreamHelper.Skip(stream, 8);
					}
					else if( nWireType == (UInt16)WireType.VariantString ){
						int nStringLength = 0;
						if( !StreamHelper.Load(stream, out nStringLength, bRequareByteOrder) ) return false;
						StreamHelper.Skip(stream, nStringLength);
					}
					}
					break;
				} // switch
			}

			return true;
		}

		/// <summary>
		/// Pairs with SaveWithoutOptional; the optional values keep whatever they held before the
		/// call.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out uid, bRequareByteOrder) ) return false; // uid
			if( !StreamHelper.Load(stream, out isLogin, bRequareByteOrder) ) return false; // isLogin
			if( !StreamHelper.Load(stream, out sessionKey, bRequareByteOrder) ) return false; // sessionKey
			if( !StreamHelper.Load(stream, out mrsGroupKey, bRequareByteOrder) ) return false; // mrsGroupKey
			if( !StreamHelper.Load(stream, out mrsGroupSubKey, bRequareByteOrder) ) return false; // mrsGroupSubKey

			return true;
		}

		public override string ToString(){
			JsonObjectCollection collection = new JsonObjectCollection();
			if( SaveJSON(collection) == false ) return "{}";
			return collection.ToString();
		}

		/// <summary>
		/// The two times and uid are added as strings and sessionKey and marketType as numbers;
		/// this method always returns true.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root){
			// @optimization :: json
			Json_root.Add( new JsonStringValue("uid", uid.ToString()) );
			Json_root.Add( new JsonBooleanValue("isLogin", isLogin) );
			Json_root.Add( new JsonNumericValue("sessionKey", sessionKey) );
			Json_root.Add( new JsonStringValue("mrsGroupKey", mrsGroupKey) );
			Json_root.Add( new JsonStringValue("mrsGroupSubKey", mrsGroupSubKey) );
			Json_root.Add( new JsonStringValue("lastLoginTime", lastLoginTime.ToString()) );
			Json_root.Add( new JsonStringValue("lastLogoutTime", lastLogoutTime.ToString()) );
			Json_root.Add( new JsonNumericValue("marketType", marketType) );

			return true;
		}
	} // class UserLoginInfo
} // namespace Telsavex.Quatano.Odin.UserManager
