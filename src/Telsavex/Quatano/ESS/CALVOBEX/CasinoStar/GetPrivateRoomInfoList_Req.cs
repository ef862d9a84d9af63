using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// 성‭ "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Req".
	/// 설‭ GetPrivateRoomInfoList 요청.
	/// </summary>
	public class GetPrivateRoomInfoList_Req : IDarMsg
	{
	/// <summary>
	/// 성‭ 메시지 ID. ID 값은 문자열 "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Req"의 해시값입니다.
	/// 설‭ Message ID. The ID is the hash of the string
	/// "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Req".
	/// </summary>
	public static uint msgid_ = 3992541718;

	/// <summary>
	/// 성‭ 메시지 이름
	/// 설‭ Message name
	/// </summary>
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Req";

	#region Message fields

	// Field count: 3

	/// <summary> Field count: 3. 성‣ 필드 개수.:3.</summary>
	public uint seqKey;
	/// <summary> Field count: 3. 성‣ 필드 개수.:3.</summary>
	public UserKey userKey = new UserKey( );
	/// <summary> Field count: 3. 성‣ 필드 개수.:3.</summary>
	public UserKeyList targetUserKeyList = new UserKeyList( );

	#endregion

		#region constructors and methods

		/// <summary> 성‣ Constructor 설‣ 생성자</summary>
		public GetPrivateRoomInfoList_Req( ){ Init( ); }

		/// <summary>
		/// 성‭ 메시지의 ID를 반환합니다.
		/// 설‭ Returns message ID.
		/// </summary>
		public uint GetMessageId( ){ return msgid_; }

		/// <summary>
		/// 성‭ 메시지의 이름을 반환합니다.
		/// 설‭ Returns message name.
		/// </summary>
		public string GetMessageName( ){ return msgname_; }

		/// <summary>
		/// 성‭ 메시지 필드값을 초기화합니다. 다형성에 의해 Init( ) 메소드가 호출됩니다.
		/// 설‭ Initializes message fields. By polymorphism, Init( ) is called.
		/// </summary>
		public void Init( )
		{
				// Init leaves userKey and targetUserKeyList untouched. Call Clear to empty them
				// when this instance is reused.
				seqKey = 0;
				}

		/// <summary>
		/// 성‭ 메시지 필드값을 초기화합니다.
		/// 설‭ Initializes message fields.
		/// </summary>
		public void Clear( )
		{
				seqKey = 0;
					userKey.Clear( );
					targetUserKeyList.Clear( );
				}

		/// <summary>
		/// 성‭ 다형성에서 IDarMsg 인스턴스를 생성합니다.
		/// 설‭ Creates IDarMsg instance in polymorphism.
		/// </summary>
		public IDarMsg NewInstance( ){ return new GetPrivateRoomInfoList_Req( ); }

		/// <summary>
		/// 성‭ 메시지 필드값들의 길이 합계를 계산합니다.
		/// 설‭ Calculates the sum of length of message field values.
		/// </summary>
		public int GetLength( )
		{
				int len = 0;

				// seqKey is written as a 4-byte uint. The sizes of the key and the key list come
				// from their own GetLength.
				len += 4;
				len += userKey.GetLength( );
				len += targetUserKeyList.GetLength( );
				
				// This accounts for the optional-count byte that only Save writes.
				// SaveWithoutOptional produces one byte fewer than this total.
				len += 1; // 선택 필드 길이(1 바이트)			
			return len;
		}

		/// <summary>
		/// 성‭ 메시지 필드값을 스트림에 넣는(Serialize) 함수입니다.
		/// 설‭ By polymorphism, writes message fields in order into a data stream.
		/// 
		/// - Returns
		///		true는 멤버 변수 직렬화 성공, 
		///		false는 멤버 변수 직렬화 실패.
		///   
		/// - False if an optional member variable is empty.
		/// 
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
				StreamHelper.Save(stream, seqKey);

				if(!userKey.Save(stream)) return false;

				// The list writes its own length and items. Load must call the matching Load at
				// the same position for the stream to stay aligned.
				if(!targetUserKeyList.Save(stream)) return false;

				//==================== 선택 필드 처리 ====================
				byte BitFlagIOnThe0thByte=0;
				//선택 필드가 없더라도 0x0을 기록해둬야 합니다. *** WAS DB ***
				StreamHelper.Save(stream, BitFlagIOnThe0thByte);
				
			return true;
		}

		/// <summary>
		/// 성‭ 선택(optional) 필드를 제외하고 메시지 필드값을 스트림에 넣는(Serialize) 함수입니다.
		/// 설‭ writes message fields into a data stream, except optional fields.
		/// 
		/// - Returns
		///		true는 멤버 변수 직렬화 성공, 
		///		false는 멤버 변수 직렬화 실패.
		///   
		/// - False if an optional member variable is empty.
		/// 
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
				StreamHelper.Save(stream, seqKey);

				if(!userKey.Save(stream)) return false;

				if(!targetUserKeyList.Save(stream)) return false;

				//==================== 선택 필드 처리 ====================

			return true;
		}

		/// <summary>
		/// 성‭ 데이터 스트림에서 메시지 필드값을 읽어 들이는 함수입니다.
		/// 설‭ By polymorphism, reads message fields in order from a data stream.
		/// 
		/// - Returns
		///		true는 멤버 변수 직렬화 성공, 
		///		false는 멤버 변수 직렬화 실패.
		///   
		/// - False if an optional member variable is empty.
		/// 
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;

			if(!userKey.Load(stream, bRequareByteOrder)) return false;

			if(!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;

				//==================== 선택 필드 처리 ====================
				//읽긱신호바이트=0x0이면, 이하 null값 필드가 없습니다.
				byte BitFlagIOnThe0thByte=0;
				// The count byte allows up to 255 optional entries. Each entry is skipped, because
				// this request defines no optional fields.
				if(!StreamHelper.Load(stream, out BitFlagIOnThe0thByte,bRequareByteOrder)) return false;

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				for(uint OptionalFieldNULLFlag=0;OptionalFieldNULLFlag<BitFlagIOnThe0thByte;OptionalFieldNULLFlag++)
				{

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				ushort OptionalFieldTypeLenID=0;
				if(!StreamHelper.Load(stream, out OptionalFieldTypeLenID,bRequareByteOrder)) return false;

				// The low three bits of the 16-bit header select 1, 2, 4 or 8 bytes, or a
				// length-prefixed block. Any other value skips nothing beyond the header.
				ushort AsLenID=(ushort)(OptionalFieldTypeLenID&0X0007);

				//1바이트
				if(AsLenID==0X0000){
				StreamHelper.Skip(stream, 1);
				}

				//2바이트
				if(AsLenID==0X0001){
				StreamHelper.Skip(stream, 2);
				}

				//4바이트
				if(AsLenID==0X0002){
				StreamHelper.Skip(stream, 4);
				}

				//8바이트
				if(AsLenID==0X0003){
				StreamHelper.Skip(stream, 8);
				}

				//가변변수 길이변수.
				if(AsLenID==0X0004){
				Int32 RecvIgnoredInt32=0;
				if(!StreamHelper.Load(stream,out RecvIgnoredInt32,bRequareByteOrder)){ return false; }
				// The skipped length is the Int32 read just above. For example, 0 skips nothing,
				// so the entry takes only its 6 header and length bytes.
				StreamHelper.Skip(stream, RecvIgnoredInt32);
				}
				}
				
			return true;
		}

		/// <summary>
		/// 성‭ 데이터 스트림에서 선택(optional) 필드를 제외하고, 메시지 필드값을 읽어 들이는 함수입니다.
		/// 설‭ reads message fields from a data stream, except optional fields.
		/// 
		/// - Returns
		///		true는 멤버 변수 직렬화 성공, 
		///		false는 멤버 변수 직렬화 실패.
		///   
		/// - False if an optional member variable is empty.
		/// 
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;

			if(!userKey.Load(stream, bRequareByteOrder)) return false;

			if(!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;

				//==================== 선택 필드 처리 ====================

			return true;
		}

		/// <summary>
		/// 성‭ Override된 ToString 입니다. 메시지 필드에 값을 JSON 형식의 문자열로 반환합니다.
		/// 설‭ The overridden ToString. Returns a stringified JSON of message. 
		/// </summary>
		public override string ToString( )
		{
			JsonObjectCollection jsonCollection=new JsonObjectCollection();
			// If a nested object fails to serialize, ToString returns the literal "{}".
			if(false==SaveJSON(jsonCollection)) return "{}";
			return jsonCollection.ToString();
		}

		/// <summary>
		/// 성‭ 메시지 필드값을 Json 객체에 넣는 함수입니다.
		/// 설‭ Writes message fields to a Json object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue(	( "seqKey" ), seqKey) );
			//중첩(nested) UserKey의 SaveJson
			JsonObjectCollection jsonUserKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(jsonUserKey)) return false;
			Json_root.Add( jsonUserKey );
			//중첩(nested) UserKeyList의 SaveJson
			JsonObjectCollection jsontargetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if(!targetUserKeyList.SaveJSON(jsontargetUserKeyList)) return false;
			Json_root.Add( jsontargetUserKeyList );
			return true;
		}
		#endregion

	}
}
