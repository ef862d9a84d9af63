using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// 성‭ "ESS::CALVOBEX::CasinoStar::GetProductItemRelationInfo_Res".
	/// 설‭ 구글이나 애플에 인앱 결제로 구매한 아이템이 어떤 칩으로 변환되는 지에 대한 응답.
	/// </summary>
	public class GetProductItemRelationInfo_Res : IDarMsg
	{
	/// <summary>
	/// 성‭ 메시지 ID. ID 값은 문자열 "ESS::CALVOBEX::CasinoStar::GetProductItemRelationInfo_Res"의 해시값입니다.
	/// 설‭ Message ID. The ID is the hash of the string
	/// "ESS::CALVOBEX::CasinoStar::GetProductItemRelationInfo_Res".
	/// </summary>
	public static uint msgid_ = 453197715;

	/// <summary>
	/// 성‭ 메시지 이름
	/// 설‭ Message name
	/// </summary>
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetProductItemRelationInfo_Res";

	#region Message fields

	// Field count: 4

	/// <summary> Field count: 4. 성‣ 필드 개수.:4.</summary>
	public uint seqKey;
	/// <summary> Field count: 4. 성‣ 필드 개수.:4.</summary>
	public uint errorCode;
	/// <summary> Field count: 4. 성‣ 필드 개수.:4.</summary>
	public string productId;
	/// <summary> Field count: 4. 성‣ 필드 개수.:4.</summary>
	public ProductItemRelationInfoList result = new ProductItemRelationInfoList( );

	#endregion

		#region constructors and methods

		/// <summary> 성‣ Constructor 설‣ 생성자</summary>
		public GetProductItemRelationInfo_Res( ){ Init( ); }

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
				seqKey = 0;
					errorCode = 0;
					// productId starts as an empty string, not null, so GetLength and Save can
					// encode it without a null value.
					productId = string.Empty;
				}

		/// <summary>
		/// 성‭ 메시지 필드값을 초기화합니다.
		/// 설‭ Initializes message fields.
		/// </summary>
		public void Clear( )
		{
				seqKey = 0;
					errorCode = 0;
					productId = string.Empty;
					result.Clear( );
				}

		/// <summary>
		/// 성‭ 다형성에서 IDarMsg 인스턴스를 생성합니다.
		/// 설‭ Creates IDarMsg instance in polymorphism.
		/// </summary>
		public IDarMsg NewInstance( ){ return new GetProductItemRelationInfo_Res( ); }

		/// <summary>
		/// 성‭ 메시지 필드값들의 길이 합계를 계산합니다.
		/// 설‭ Calculates the sum of length of message field values.
		/// </summary>
		public int GetLength( )
		{
				int len = 0;

				// seqKey and errorCode take 4 bytes each.
				len += 4;
				len += 4;
				//가변변수 길이변수.
				len += 4;
				// A string takes a 4-byte length prefix plus its encoded byte count. For example,
				// a 5-character ASCII-only id with a single-byte-per-char encoder gives 4 + 5 = 9
				// bytes.
				len += StreamHelper.defaultEncoder_.GetByteCount(productId);
				len += result.GetLength( );
				
				// This adds the optional-count byte that Save writes. SaveWithoutOptional omits
				// it.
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

				// The string is written through StreamHelper, whose length prefix and encoding
				// must match what GetLength counts.
				StreamHelper.Save(stream, productId);
				{
					if (false==result.Save(stream)) return false;
				}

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

				StreamHelper.Save(stream, productId);
				{
					if (false==result.Save(stream)) return false;
				}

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

			// productId is read back with the same byte-order flag as the numeric fields.
			if(!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
			{
				if( false== result.Load(stream, bRequareByteOrder)) return false;
			}

				//==================== 선택 필드 처리 ====================
				//읽긱신호바이트=0x0이면, 이하 null값 필드가 없습니다.
				byte BitFlagIOnThe0thByte=0;
				// The optional count is read after the result list. Any declared entries are
				// consumed without being stored.
				if(!StreamHelper.Load(stream, out BitFlagIOnThe0thByte,bRequareByteOrder)) return false;

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				for(uint OptionalFieldNULLFlag=0;OptionalFieldNULLFlag<BitFlagIOnThe0thByte;OptionalFieldNULLFlag++)
				{

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				ushort OptionalFieldTypeLenID=0;
				if(!StreamHelper.Load(stream, out OptionalFieldTypeLenID,bRequareByteOrder)) return false;

				// Header values 0 to 3 mean 1, 2, 4 or 8 bytes. A value of 4 means a
				// length-prefixed block.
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
				// The byte count is the Int32 read just above. A corrupt value here moves the
				// stream to a wrong position.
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

			if(!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
			{
				if( false== result.Load(stream, bRequareByteOrder)) return false;
			}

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
			// Any failure while building the JSON makes ToString return "{}".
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
			// productId is dumped as a JSON string. Because Init and Clear set it to an empty
			// string, it appears as "" by default.
			Json_root.Add(new JsonStringValue(	( "productId" ), productId) );
			//중첩(nested) ProductItemRelationInfoList의 SaveJson
			JsonObjectCollection jsonresult = new JsonObjectCollection("result");
			if(!result.SaveJSON(jsonresult)) return false;
			Json_root.Add( jsonresult );
			return true;
		}
		#endregion

	}
}
