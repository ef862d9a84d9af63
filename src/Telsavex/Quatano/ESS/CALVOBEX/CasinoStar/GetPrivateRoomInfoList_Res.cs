using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// 성‭ "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Res".
	/// 설‭ GetPrivateRoomInfoList 응답.
	/// </summary>
	public class GetPrivateRoomInfoList_Res : IDarMsg
	{
	/// <summary>
	/// 성‭ 메시지 ID. ID 값은 문자열 "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Res"의 해시값입니다.
	/// 설‭ Message ID. The ID is the hash of the string
	/// "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Res".
	/// </summary>
	public static uint msgid_ = 3755446717;

	/// <summary>
	/// 성‭ 메시지 이름
	/// 설‭ Message name
	/// </summary>
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Res";

	#region Message fields

	// Field count: 5

	/// <summary> Field count: 5. 성‣ 필드 개수.:5.</summary>
	public uint seqKey;
	/// <summary> Field count: 5. 성‣ 필드 개수.:5.</summary>
	public uint errorCode;
	/// <summary> Field count: 5. 성‣ 필드 개수.:5.</summary>
	public UserKey userKey = new UserKey( );
	/// <summary> Field count: 5. 성‣ 필드 개수.:5.</summary>
	public UserKeyList targetUserKeyList = new UserKeyList( );
	/// <summary> Field count: 5. 성‣ 필드 개수.:5.</summary>
	public PrivateRoomInfoList privateRoomInfoList = new PrivateRoomInfoList( );

	#endregion

		#region constructors and methods

		/// <summary> 성‣ Constructor 설‣ 생성자</summary>
		public GetPrivateRoomInfoList_Res( ){ Init( ); }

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
				// Only seqKey and errorCode are reset here. The three nested objects keep their
				// contents until Clear is called.
				seqKey = 0;
					errorCode = 0;
				}

		/// <summary>
		/// 성‭ 메시지 필드값을 초기화합니다.
		/// 설‭ Initializes message fields.
		/// </summary>
		public void Clear( )
		{
				seqKey = 0;
					errorCode = 0;
					userKey.Clear( );
					targetUserKeyList.Clear( );
					privateRoomInfoList.Clear( );
				}

		/// <summary>
		/// 성‭ 다형성에서 IDarMsg 인스턴스를 생성합니다.
		/// 설‭ Creates IDarMsg instance in polymorphism.
		/// </summary>
		public IDarMsg NewInstance( ){ return new GetPrivateRoomInfoList_Res( ); }

		/// <summary>
		/// 성‭ 메시지 필드값들의 길이 합계를 계산합니다.
		/// 설‭ Calculates the sum of length of message field values.
		/// </summary>
		public int GetLength( )
		{
				int len = 0;

				// These two 4-byte counts are seqKey and errorCode, in the same order that Save
				// writes them.
				len += 4;
				len += 4;
				len += userKey.GetLength( );
				len += targetUserKeyList.GetLength( );
				len += privateRoomInfoList.GetLength( );
				
				// This is the single optional-count byte. A buffer sized for SaveWithoutOptional
				// needs this value minus one.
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
				StreamHelper.Save(stream, errorCode);

				if(!userKey.Save(stream)) return false;

				if(!targetUserKeyList.Save(stream)) return false;

				// The response lists come after the request's target keys. Load reads them in
				// exactly this sequence.
				if(!privateRoomInfoList.Save(stream)) return false;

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
				StreamHelper.Save(stream, errorCode);

				if(!userKey.Save(stream)) return false;

				if(!targetUserKeyList.Save(stream)) return false;

				if(!privateRoomInfoList.Save(stream)) return false;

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
			if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;

			if(!userKey.Load(stream, bRequareByteOrder)) return false;

			if(!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;

			if(!privateRoomInfoList.Load(stream, bRequareByteOrder)) return false;

				//==================== 선택 필드 처리 ====================
				//읽긱신호바이트=0x0이면, 이하 null값 필드가 없습니다.
				byte BitFlagIOnThe0thByte=0;
				// When the count is 0, the loop below runs no times and the message ends right
				// after this byte.
				if(!StreamHelper.Load(stream, out BitFlagIOnThe0thByte,bRequareByteOrder)) return false;

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				for(uint OptionalFieldNULLFlag=0;OptionalFieldNULLFlag<BitFlagIOnThe0thByte;OptionalFieldNULLFlag++)
				{

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				ushort OptionalFieldTypeLenID=0;
				if(!StreamHelper.Load(stream, out OptionalFieldTypeLenID,bRequareByteOrder)) return false;

				// Masking with 0x0007 keeps bits 0 to 2 as the size code. The higher header bits
				// are read but not used here.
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
				// The Int32 prefix is read with the same byte-order flag as every other field
				// before skipping.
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
			if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) return false;

			if(!userKey.Load(stream, bRequareByteOrder)) return false;

			if(!targetUserKeyList.Load(stream, bRequareByteOrder)) return false;

			if(!privateRoomInfoList.Load(stream, bRequareByteOrder)) return false;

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
			// Returns "{}" on any nested SaveJSON failure, discarding what was already added.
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
			Json_root.Add(new JsonNumericValue(	( "errorCode" ), errorCode) );
			//중첩(nested) UserKey의 SaveJson
			JsonObjectCollection jsonUserKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(jsonUserKey)) return false;
			Json_root.Add( jsonUserKey );
			//중첩(nested) UserKeyList의 SaveJson
			JsonObjectCollection jsontargetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if(!targetUserKeyList.SaveJSON(jsontargetUserKeyList)) return false;
			Json_root.Add( jsontargetUserKeyList );
			//중첩(nested) PrivateRoomInfoList의 SaveJson
			JsonObjectCollection jsonprivateRoomInfoList = new JsonObjectCollection("privateRoomInfoList");
			// Each nested list is dumped as its own named JSON object under its field name.
			if(!privateRoomInfoList.SaveJSON(jsonprivateRoomInfoList)) return false;
			Json_root.Add( jsonprivateRoomInfoList );
			return true;
		}
		#endregion

	}
}
