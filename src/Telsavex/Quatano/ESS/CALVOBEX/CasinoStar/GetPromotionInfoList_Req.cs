using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

using System.Collections.Generic;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// 성‭ "ESS::CALVOBEX::CasinoStar::GetPromotionInfoList_Req".
	/// 설‭ GDS에서 promotionInfoList을 요청합니다.
	/// </summary>
	public class GetPromotionInfoList_Req : IDarMsg
	{
	/// <summary>
	/// 성‭ 메시지 ID. ID 값은 문자열 "ESS::CALVOBEX::CasinoStar::GetPromotionInfoList_Req"의 해시값입니다.
	/// 설‭ Message ID. The ID is the hash of the string
	/// "ESS::CALVOBEX::CasinoStar::GetPromotionInfoList_Req".
	/// </summary>
	public static uint msgid_ = 2766643328;

	/// <summary>
	/// 성‭ 메시지 이름
	/// 설‭ Message name
	/// </summary>
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPromotionInfoList_Req";

	#region Message fields

	// Field count: 3

	/// <summary> Field count: 3. 성‣ 필드 개수.:3.</summary>
	public uint seqKey;
	/// <summary> Field count: 3. 성‣ 필드 개수.:3.</summary>
	public UserKey userKey = new UserKey( );
	/// <summary> Field count: 3. 성‣ 필드 개수.:3.</summary>
	public List<string> fbidList = new List<string>( );

	#endregion

		#region constructors and methods

		/// <summary> 성‣ Constructor 설‣ 생성자</summary>
		public GetPromotionInfoList_Req( ){ Init( ); }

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
				// Init empties fbidList but leaves userKey as it is. Clear resets both.
				fbidList.Clear( );
				}

		/// <summary>
		/// 성‭ 메시지 필드값을 초기화합니다.
		/// 설‭ Initializes message fields.
		/// </summary>
		public void Clear( )
		{
				seqKey = 0;
					userKey.Clear( );
					fbidList.Clear( );
				}

		/// <summary>
		/// 성‭ 다형성에서 IDarMsg 인스턴스를 생성합니다.
		/// 설‭ Creates IDarMsg instance in polymorphism.
		/// </summary>
		public IDarMsg NewInstance( ){ return new GetPromotionInfoList_Req( ); }

		/// <summary>
		/// 성‭ 메시지 필드값들의 길이 합계를 계산합니다.
		/// 설‭ Calculates the sum of length of message field values.
		/// </summary>
		public int GetLength( )
		{
				int len = 0;

				len += 4;
				len += userKey.GetLength( );
				//가변변수 길이변수.
				len += 4;
				for(int __iterator0001=0;__iterator0001<fbidList.Count;__iterator0001++){

				// Each id costs a 4-byte length prefix plus its encoded bytes. For example, two
				// 3-byte ids give 4 + (4 + 3) * 2 = 18 bytes.
				len += 4;
				len += StreamHelper.defaultEncoder_.GetByteCount(fbidList[__iterator0001]);
				}
				
				// This adds the optional-count byte, which only Save writes.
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

				// The Count is written as an int before the items, and Load reads that int to know
				// how many strings follow.
				StreamHelper.Save(stream, fbidList.Count);
				for(int __iterator0001=0;__iterator0001<fbidList.Count;__iterator0001++){

				StreamHelper.Save(stream, fbidList[__iterator0001]);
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

				if(!userKey.Save(stream)) return false;

				StreamHelper.Save(stream, fbidList.Count);
				for(int __iterator0001=0;__iterator0001<fbidList.Count;__iterator0001++){

				StreamHelper.Save(stream, fbidList[__iterator0001]);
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

			if(!userKey.Load(stream, bRequareByteOrder)) return false;

			// An empty list arrives as a count of 0, and the loop adds nothing. A negative count
			// also adds nothing.
			int fbidListCnt=0;
			if(!StreamHelper.Load(stream, out fbidListCnt, bRequareByteOrder)) return false;
			for(int __iterator0001=0; __iterator0001<fbidListCnt; __iterator0001++)
			{
				string fbidListLocal = string.Empty;
				{
				if(!StreamHelper.Load(stream, out fbidListLocal, bRequareByteOrder)) return false;
				}

				// Load appends to fbidList without clearing it first. Ids from an earlier load
				// stay in the list unless Clear or Init runs before Load.
				fbidList.Add(fbidListLocal);
			}		

				//==================== 선택 필드 처리 ====================
				//읽긱신호바이트=0x0이면, 이하 null값 필드가 없습니다.
				byte BitFlagIOnThe0thByte=0;
				// An optional count of 0 ends the message here. Any other count skips that many
				// entries.
				if(!StreamHelper.Load(stream, out BitFlagIOnThe0thByte,bRequareByteOrder)) return false;

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				for(uint OptionalFieldNULLFlag=0;OptionalFieldNULLFlag<BitFlagIOnThe0thByte;OptionalFieldNULLFlag++)
				{

				//비트플래그인덱스-기준1=10진변환(2진161-비트인덱스15),0X0001=null값
				ushort OptionalFieldTypeLenID=0;
				if(!StreamHelper.Load(stream, out OptionalFieldTypeLenID,bRequareByteOrder)) return false;

				// Only bits 0 to 2 of the header decide how many payload bytes to skip.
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
				// The length-prefixed payload is skipped using the Int32 count just read.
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

			int fbidListCnt=0;
			if(!StreamHelper.Load(stream, out fbidListCnt, bRequareByteOrder)) return false;
			for(int __iterator0001=0; __iterator0001<fbidListCnt; __iterator0001++)
			{
				string fbidListLocal = string.Empty;
				{
				if(!StreamHelper.Load(stream, out fbidListLocal, bRequareByteOrder)) return false;
				}

				// Like Load, this appends to the existing list, so clear the message before
				// reading into a reused instance.
				fbidList.Add(fbidListLocal);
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
			// If SaveJSON fails, ToString returns "{}".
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
			//가변 string 배열 리스트 : fbidList.Count
			JsonArrayCollection jsonfbidList = new JsonArrayCollection("fbidList");
			for(int __iterator0001=0; __iterator0001<fbidList.Count; __iterator0001++)
			{
			jsonfbidList.Add( new JsonStringValue("fbidList", fbidList[__iterator0001]) );			
			}
			Json_root.Add( jsonfbidList );
		
			return true;
		}
		#endregion

	}
}
