using System.Net.Json;

namespace Telsavex.Quatano.Holdem.Lobby
{
	// 방정보
	public class _RoomInfo : IDarMsg
	{
		// 메시지 아이디
		public static uint msgid_ = 0xdbbe5a6b;
		// 메시지 이름
		public static string msgname_ = "Holdem::Lobby::_RoomInfo";
		
		// 방ID
		public uint nRoomId;
		// 방타이틀
		public string strRoomTitle;
		// 최대플레이어수
		public uint nMaxPlayerCount;
		// 현재플레이어수
		public uint nCurPlayerCount;
		// 최대바이인금액
		public long llMaxBuyinMoney;
		// 최소바이인금액
		public long llMinBuyinMoney;
		// 빅블라인드금액
		public long llBigBlindMoney;
		// 스몰블라인드금액
		public long llSmallBlindMoney;
		// 평균경기시간
		public long tAvgSpendTime;
		// 평균판돈
		public long llAvgPotMoney;
		// 테이블칩
		public long llTableChips;
		
		
		// 생성자
		public _RoomInfo()
		{
			Init();
		}
		
		// 메시지의 아이디를 확인한다.
		public uint GetMessageId()
		{
			return msgid_;
		}
		
		// 메시지의 이름을 돌려준다.
		public string GetMessageName()
		{
			return msgname_;
		}
		
		// 각 멤버 변수들의 값을 초기화
		public void Init()
		{
			nRoomId = 0U;
			// The title starts empty rather than null, so GetLength and SaveJSON always have a
			// string to work on.
			strRoomTitle = string.Empty;
			nMaxPlayerCount = 0U;
			nCurPlayerCount = 0U;
			llMaxBuyinMoney = 0L;
			llMinBuyinMoney = 0L;
			llBigBlindMoney = 0L;
			llSmallBlindMoney = 0L;
			tAvgSpendTime = 0L;
			llAvgPotMoney = 0L;
			llTableChips = 0L;
		}
		
		// 각 멤버 변수들의 값을 지운다
		public void Clear()
		{
			nRoomId = 0U;
			// This sets the same values as Init. Keep the two in step when fields are added.
			strRoomTitle = string.Empty;
			nMaxPlayerCount = 0U;
			nCurPlayerCount = 0U;
			llMaxBuyinMoney = 0L;
			llMinBuyinMoney = 0L;
			llBigBlindMoney = 0L;
			llSmallBlindMoney = 0L;
			tAvgSpendTime = 0L;
			llAvgPotMoney = 0L;
			llTableChips = 0L;
		}
		
		/// <summary>
		/// 메시지 인스턴스를 생성해서 돌려준다.
		/// </summary>
		/// <returns>The instance.</returns>
		public IDarMsg NewInstance()
		{
			return new _RoomInfo();
		}
		
		// 현재 멤버 변수들에 유효한 값을 가지고 있는 경우 해당 메시지의 길이를 구한다.
		public int GetLength()
		{
			int nRet = 0;
			
			// 방ID
			// primitive(integral_type,floating_type)
			nRet += sizeof(uint);
			// 방타이틀
			// primitive(string_type)
			nRet += sizeof(int);	// string으로 표현하기에 앞서 전체 버퍼 길이가 위치함.
			// This must count bytes with the same encoder that StreamHelper uses to write the
			// title, or the length will not match Save.
			nRet += StreamHelper.defaultEncoder_.GetByteCount(strRoomTitle);
			// 최대플레이어수
			// primitive(integral_type,floating_type)
			nRet += sizeof(uint);
			// 현재플레이어수
			// primitive(integral_type,floating_type)
			nRet += sizeof(uint);
			// 최대바이인금액
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// 최소바이인금액
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// 빅블라인드금액
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// 스몰블라인드금액
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// 평균경기시간
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// 평균판돈
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// 테이블칩
			// primitive(integral_type,floating_type)
			nRet += sizeof(long);
			// ProtocolVersion6 extend
			nRet += sizeof(byte);	// optional area item count = 0
			
			// Fixed part is 4 + 4 + 4 + 4 + 7 * 8 + 1 = 73 bytes, plus the encoded title. For
			// example, a title that encodes to 3 bytes gives 76. This total matches Save. For
			// SaveWithoutOptional it is one byte too many, since that writes no count byte.
			return nRet;
		}
		
		/// <summary>
		/// 인자로 전달된 스트림에 기록
		/// </summary>
		/// <returns><c>true</c>, if save was successed <c>false</c> otherwise.</returns>
		/// <param name="stream">Writable Stream</param>
		public bool Save(System.IO.BinaryWriter stream)
		{
			// primitive(integral_type,floating_type) type processing( uint )
			StreamHelper.Save(stream, nRoomId);
			// primitive(string_type) type processing( string )
			StreamHelper.Save(stream, strRoomTitle);
			// primitive(integral_type,floating_type) type processing( uint )
			StreamHelper.Save(stream, nMaxPlayerCount);
			// primitive(integral_type,floating_type) type processing( uint )
			StreamHelper.Save(stream, nCurPlayerCount);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llMaxBuyinMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llMinBuyinMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llBigBlindMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llSmallBlindMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, tAvgSpendTime);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llAvgPotMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llTableChips);
			// ProtocolVersion6 extend
			byte nOptItemCount = 0;
			// This always writes a count of 0, so instances never send optional items, even though
			// Load accepts them.
			StreamHelper.Save(stream, nOptItemCount);
			
			return true;
		}
		
		/// <summary>
		/// 출력스트림에 선언부를 제거하고 기록. 복합타입의 내부필드처리에 사용중임.
		/// </summary>
		/// <param name="stream">Stream.</param>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// primitive(integral_type,floating_type) type processing( uint )
			StreamHelper.Save(stream, nRoomId);
			// primitive(string_type) type processing( string )
			StreamHelper.Save(stream, strRoomTitle);
			// primitive(integral_type,floating_type) type processing( uint )
			StreamHelper.Save(stream, nMaxPlayerCount);
			// primitive(integral_type,floating_type) type processing( uint )
			StreamHelper.Save(stream, nCurPlayerCount);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llMaxBuyinMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llMinBuyinMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llBigBlindMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llSmallBlindMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, tAvgSpendTime);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llAvgPotMoney);
			// primitive(integral_type,floating_type) type processing( long )
			StreamHelper.Save(stream, llTableChips);
			
			// This writes the same fields as Save, less the trailing count byte. Read the output
			// only with LoadWithoutOptional.
			return true;
		}
		
		/// <summary>
		/// 인자로 전달된 스트림으로부터 읽기
		/// </summary>
		/// <returns><c>true</c>, if load was successed <c>false</c> otherwise.</returns>
		/// <param name="stream">readable Stream</param>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// primitive(integral_type,floating_type) type processing( uint )
			if(! StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) ) return false;
			// primitive(string_type) type processing( string )
			if(! StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( uint )
			if(! StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( uint )
			if(! StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llMaxBuyinMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llMinBuyinMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llBigBlindMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llSmallBlindMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out tAvgSpendTime, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llAvgPotMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llTableChips, bRequareByteOrder) ) return false;
			// ProtocolVersion6 extend
			byte nOptItemCount = 0;
			// The count byte always follows the eleven fixed fields. A stream written by
			// SaveWithoutOptional has no count byte, so Load would take the next byte in the
			// stream as this count.
			if(! StreamHelper.Load(stream, out nOptItemCount, bRequareByteOrder) ) return false;
			// Optional items are read past and thrown away, never stored, so a sender may append
			// items this class does not know about. The count is a byte, so there are at most 255
			// items.
			for(uint nOptItemIdx = 0; nOptItemIdx < nOptItemCount; ++nOptItemIdx) {
				ushort nOptItemLead = 0;
				if(! StreamHelper.Load(stream, out nOptItemLead, bRequareByteOrder) ) return false;
				// The low three bits of the lead word select how many payload bytes follow: tag 0
				// is 1 byte, 1 is 2, 2 is 4, 3 is 8, and 4 is a 4-byte length followed by that
				// many bytes.
				ushort nTypeCache = (ushort)(nOptItemLead & 0x07);
				if(nTypeCache == 0) {
					StreamHelper.Skip(stream, 0x01);
				}
				else if(nTypeCache == 1) {
					StreamHelper.Skip(stream, 0x02);
				}
				else if(nTypeCache == 2) {
					StreamHelper.Skip(stream, 0x04);
				}
				else if(nTypeCache == 3) {
					StreamHelper.Skip(stream, 0x08);
				}
				else if(nTypeCache == 4) {
					// For tag 4, the length is read in the same byte order as the other fields,
					// then that many bytes are skipped. A length of 0 skips nothing.
					int nSkipLen = 0;
					if(! StreamHelper.Load(stream, out nSkipLen, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, nSkipLen);
				}
			}
			
			// If any read fails, the fields loaded before it keep their new values and the later
			// ones keep their old values. The instance is then a mix, so call Clear before reusing
			// it.
			return true;
		}
		
		/// <summary>
		/// Loads the without optional.
		/// </summary>
		/// <returns><c>true</c>, if without optional was loaded, <c>false</c> otherwise.</returns>
		/// <param name="stream">Stream.</param>
		/// <param name="bRequareByteOrder">If set to <c>true</c> b requare byte order.</param>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// primitive(integral_type,floating_type) type processing( uint )
			if(! StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) ) return false;
			// primitive(string_type) type processing( string )
			if(! StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( uint )
			if(! StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( uint )
			if(! StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llMaxBuyinMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llMinBuyinMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llBigBlindMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llSmallBlindMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out tAvgSpendTime, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llAvgPotMoney, bRequareByteOrder) ) return false;
			// primitive(integral_type,floating_type) type processing( long )
			if(! StreamHelper.Load(stream, out llTableChips, bRequareByteOrder) ) return false;
			
			// Field order here must stay in step with SaveWithoutOptional, because nothing on the
			// wire marks where each field starts.
			return true;
		}
		
		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			JsonObjectCollection _json = new JsonObjectCollection();
			
			// SaveJSON as shown always returns true, so the "{}" branch is never taken here.
			if(! SaveJSON(_json)) return "{}";
			else return _json.ToString();
		}
		
		/// <summary>
		/// JSON 처리
		/// </summary>
		/// <returns>The json.</returns>
		/// <param name="Json_root">Json root.</param>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// A uint always fits in a long, so this cast never changes the value.
			Json_root.Add(new JsonNumericValue("nRoomId", (long)nRoomId));
			Json_root.Add(new JsonStringValue("strRoomTitle", strRoomTitle));
			Json_root.Add(new JsonNumericValue("nMaxPlayerCount", (long)nMaxPlayerCount));
			Json_root.Add(new JsonNumericValue("nCurPlayerCount", (long)nCurPlayerCount));
			// The long values are written as strings, so readers that parse JSON numbers as
			// doubles keep every digit above 2^53.
			Json_root.Add(new JsonStringValue("llMaxBuyinMoney", llMaxBuyinMoney.ToString()));
			Json_root.Add(new JsonStringValue("llMinBuyinMoney", llMinBuyinMoney.ToString()));
			Json_root.Add(new JsonStringValue("llBigBlindMoney", llBigBlindMoney.ToString()));
			Json_root.Add(new JsonStringValue("llSmallBlindMoney", llSmallBlindMoney.ToString()));
			Json_root.Add(new JsonStringValue("tAvgSpendTime", tAvgSpendTime.ToString()));
			Json_root.Add(new JsonStringValue("llAvgPotMoney", llAvgPotMoney.ToString()));
			Json_root.Add(new JsonStringValue("llTableChips", llTableChips.ToString()));
			
			return true;
		}
		
	}; // end of class _RoomInfo
}; // end of namespace Telsavex.Quatano.Holdem.Lobby
