/*
 * Carries the reply to a seat request as a flat binary message: a result code, player, room and
 * seat identifiers, a buy-in amount, an avatar string and three more ints. Save and Load write and
 * read these fields in one fixed order, followed by a count of optional trailing fields. Save
 * always sets that count to zero, and Load steps over any such fields it finds. The
 * WithoutOptional pair uses the same order without the count, GetLength sizes the Save form, and
 * SaveJSON feeds ToString. All five paths must list the fields identically, or bytes written by
 * one side are misread by the other.
 */
using System.IO;

namespace Telsavex.Quatano.Service.Room
{
	//@@LpkAddBegin(1300898210410)
	public class SitDown_Ans : IDarMsg
	{
		// 成员
		public int  eResult;   // 结果
		public string  strPlayerId;   // 玩家ID
		public uint  nRoomId;   // 房间id
		public uint  nSeatId;   // 座位ID
		public long  llBuyinMoney;   // 买入金额
		public string  avatarInfo;   // 头像json
		public int  RTMWinCnt;
		public int  nLeagueInfo;
		public int  nPing;
		
		// 消息相关
		public static uint 	msgid_	= 3700537661;
		/// <summary>
		/// The identifier and name are static, so every instance reports the same pair through
		/// GetMessageId and GetMessageName.
		/// </summary>
		public static string msgname_ = "Service::Room::SitDown_Ans";
		
		/// <summary>
		/// Calling Init here means a new message starts with empty strings rather than null, and
		/// with zero numbers.
		/// </summary>
		public SitDown_Ans()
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
		
		// 初始化
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nRoomId = 0;
			nSeatId = 0;
			llBuyinMoney = 0;
			avatarInfo = string.Empty;
			RTMWinCnt = 0;
			nLeagueInfo = 0;
			nPing = 0;
		}
		
		// 清理
		public void Clear()
		{
			// Clear assigns exactly what Init assigns, so a cleared object matches a freshly
			// constructed one.
			eResult = 0;
			strPlayerId = string.Empty;
			nRoomId = 0;
			nSeatId = 0;
			llBuyinMoney = 0;
			avatarInfo = string.Empty;
			RTMWinCnt = 0;
			nLeagueInfo = 0;
			nPing = 0;
		}
		
		// 信创建消息对象
		public IDarMsg NewInstance()
		{
			// Gives code that holds only an IDarMsg a new, empty object of the same concrete type.
			return new SitDown_Ans();
		}
		
		// 获取长度
		public int GetLength()
		{
			// Adds up field sizes in the order Save writes them. Each string counts as a 4-byte
			// int plus its encoded byte count. For example, if strPlayerId encodes to 5 bytes and
			// avatarInfo to 20, the total is 4 + (4+5) + 4 + 4 + 8 + (4+20) + 4 + 4 + 4 + 1 = 66.
			int nSize = 0;
			nSize += sizeof( int );
			nSize += sizeof( int );
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
			nSize += sizeof( uint );
			nSize += sizeof( uint );
			nSize += sizeof( long );
			nSize += sizeof( int );
			nSize += StreamHelper.defaultEncoder_.GetByteCount( avatarInfo );
			nSize += sizeof( int );
			nSize += sizeof( int );
			nSize += sizeof( int );
			// Counts the optional-field byte that Save appends. SaveWithoutOptional omits that
			// byte, so its output is one byte shorter than this result.
			nSize += sizeof( byte );
			return nSize;
		}
		
		// 保存
		public bool Save(BinaryWriter stream)
		{
			// This sequence is the wire order, and Load, SaveWithoutOptional, LoadWithoutOptional
			// and GetLength repeat it.
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, llBuyinMoney );
			StreamHelper.Save( stream, avatarInfo );
			StreamHelper.Save( stream, RTMWinCnt );
			StreamHelper.Save( stream, nLeagueInfo );
			StreamHelper.Save( stream, nPing );
			//@@LpkSaveBegin(1300898210410)
			// 目前系统没有采用预判断，如果打出日志，请修改代码后重新生成
			byte byOptionFieldCount = 0;
			// Always writes a zero count, so when Load reads output from this method its skip loop
			// runs zero times.
			StreamHelper.Save( stream, byOptionFieldCount );
			//@@LpkSaveEnd(1300898210410)
			return true;
		}
		
		// 加载
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in Save's order, and bRequareByteOrder is passed unchanged to every
			// read. The method returns false at the first failed read; fields read before the
			// failure keep their new values, and later fields are left untouched.
			if( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nRoomId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nSeatId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out llBuyinMoney, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out avatarInfo, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out RTMWinCnt, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nLeagueInfo, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nPing, bRequareByteOrder ) )
				return false;
			//@@LpkLoadBegin(1300898210410)
			// 目前系统没有采用预判断，如果打出日志，请修改代码后重新生成
			byte byOptionFieldCount = 0;
			// Reads how many trailing optional entries follow. The loop below consumes each one
			// without storing it.
			if( !StreamHelper.Load( stream, out byOptionFieldCount, bRequareByteOrder ) )
				return false;
			for( uint i=0; i<byOptionFieldCount; i++ )
			{
				ushort usFlag = 0;
				if( !StreamHelper.Load( stream, out usFlag, bRequareByteOrder ) )
					return false;
				// The low three bits of the flag give the width of the value. Values 0, 1, 2 and 3
				// mean 1, 2, 4 and 8 bytes, and 4 means a 4-byte length followed by that many
				// bytes. For example, flag 10 gives 10 & 7 = 2, so 4 bytes are skipped.
				ushort usLenType = (ushort)(usFlag & (ushort)7);
				if( usLenType == (ushort)0 )
					StreamHelper.Skip( stream, 1 );
				else if( usLenType == (ushort)1 )
					StreamHelper.Skip( stream, 2 );
				else if( usLenType == (ushort)2 )
					StreamHelper.Skip( stream, 4 );
				else if( usLenType == (ushort)3 )
					StreamHelper.Skip( stream, 8 );
				else if( usLenType == (ushort)4 )
				{
					int nRemainByteCount = 0;
					if( !StreamHelper.Load( stream, out nRemainByteCount, bRequareByteOrder ) )
						return false;
					StreamHelper.Skip( stream, nRemainByteCount );
				}
			}
			//@@LpkLoadEnd(1300898210410)
			return true;
		}
		
		//@@LpkAdd(1300898210410)
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Writes the same fields as Save but no optional count, so its output belongs with
			// LoadWithoutOptional; Load would take the next byte after nPing as that count.
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, nSeatId );
			StreamHelper.Save( stream, llBuyinMoney );
			StreamHelper.Save( stream, avatarInfo );
			StreamHelper.Save( stream, RTMWinCnt );
			StreamHelper.Save( stream, nLeagueInfo );
			StreamHelper.Save( stream, nPing );
			return true;
		}
		//@@LpkAdd(1300898210410)
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Mirrors Load without the optional section, so reading stops right after nPing.
			if( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nRoomId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nSeatId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out llBuyinMoney, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out avatarInfo, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out RTMWinCnt, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nLeagueInfo, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nPing, bRequareByteOrder ) )
				return false;
			return true;
		}
		
		//@@LpkAdd(1300898210410)
		public override string ToString()
		{
			// Returns "{}" only when SaveJSON reports failure.
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if( !SaveJSON( Json_root ) )
				return "{}";
			return Json_root.ToString();
		}
		
		//@@LpkAdd(1300898210410)
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add( new System.Net.Json.JsonNumericValue( "eResult", eResult ) );
			Json_root.Add( new System.Net.Json.JsonStringValue( "strPlayerId", strPlayerId ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nRoomId", nRoomId ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nSeatId", nSeatId ) );
			// The buy-in amount goes into the JSON as its decimal text, while the other numbers go
			// in as numeric values.
			Json_root.Add( new System.Net.Json.JsonStringValue( "llBuyinMoney", llBuyinMoney.ToString() ) );
			Json_root.Add( new System.Net.Json.JsonStringValue( "avatarInfo", avatarInfo ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "RTMWinCnt", RTMWinCnt ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nLeagueInfo", nLeagueInfo ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nPing", nPing ) );
			return true;
		}
	}
	//@@LpkAddEnd(1300898210410)

}
