/*
 * Carries the reply to a stand-up request: a result code, a player identifier and room and seat
 * numbers, in a flat binary layout. Save writes them in a fixed order plus a zero count of
 * optional trailing fields, and Load reads them back and skips any optional entries it finds. The
 * WithoutOptional methods use the bare sequence, GetLength sizes Save's output, and SaveJSON backs
 * ToString. All of these must keep the same field order for the bytes to line up.
 */
using System.IO;

namespace Telsavex.Quatano.Service.Room
{
	//@@LpkAddBegin(2118273329)
	public class StandUp_Ans : IDarMsg
	{
		// 成员
		public int  eResult;   // 结果
		public string  strPlayerId;   // 玩家ID
		public uint  nRoomId;   // 房间id
		public uint  nSeatId;   // 座位ID
		
		// 消息相关
		public static uint 	msgid_	= 800603659;
		/// <summary>
		/// These values are static and shared, so every instance returns the same identifier and
		/// name.
		/// </summary>
		public static string msgname_ = "Service::Room::StandUp_Ans";
		
		/// <summary>
		/// Init runs here so the player identifier starts as an empty string and the numbers as
		/// zero.
		/// </summary>
		public StandUp_Ans()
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
		}
		
		// 清理
		public void Clear()
		{
			// Resets to the same state Init sets up.
			eResult = 0;
			strPlayerId = string.Empty;
			nRoomId = 0;
			nSeatId = 0;
		}
		
		// 信创建消息对象
		public IDarMsg NewInstance()
		{
			// Produces an empty object of this type for code that holds only an IDarMsg.
			return new StandUp_Ans();
		}
		
		// 获取长度
		public int GetLength()
		{
			// Sizes Save's output in field order, counting the string as a 4-byte int plus its
			// encoded bytes. For example, if strPlayerId encodes to 3 bytes: 4 + (4+3) + 4 + 4 + 1
			// = 20.
			int nSize = 0;
			nSize += sizeof( int );
			nSize += sizeof( int );
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
			nSize += sizeof( uint );
			nSize += sizeof( uint );
			// This is the optional-count byte, which SaveWithoutOptional does not write.
			nSize += sizeof( byte );
			return nSize;
		}
		
		// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, nSeatId );
			//@@LpkSaveBegin(2118273329)
			// 目前系统没有采用预判断，如果打出日志，请修改代码后重新生成
			byte byOptionFieldCount = 0;
			// Always zero, so Load's skip loop never runs on output from this method.
			StreamHelper.Save( stream, byOptionFieldCount );
			//@@LpkSaveEnd(2118273329)
			return true;
		}
		
		// 加载
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Stops with false at the first failed read, leaving earlier fields updated and later
			// ones unchanged; bRequareByteOrder goes to every read.
			if( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nRoomId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nSeatId, bRequareByteOrder ) )
				return false;
			//@@LpkLoadBegin(2118273329)
			// 目前系统没有采用预判断，如果打出日志，请修改代码后重新生成
			byte byOptionFieldCount = 0;
			if( !StreamHelper.Load( stream, out byOptionFieldCount, bRequareByteOrder ) )
				return false;
			for( uint i=0; i<byOptionFieldCount; i++ )
			{
				ushort usFlag = 0;
				if( !StreamHelper.Load( stream, out usFlag, bRequareByteOrder ) )
					return false;
				// The low three bits select the width to skip: 1, 2, 4 or 8 bytes for codes 0 to
				// 3, or a 4-byte length and then that many bytes for code 4. For example, flag 11
				// gives 11 & 7 = 3, so 8 bytes are skipped.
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
			//@@LpkLoadEnd(2118273329)
			return true;
		}
		
		//@@LpkAdd(2118273329)
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Writes no trailing count, so LoadWithoutOptional must be used to read this output.
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, nSeatId );
			return true;
		}
		//@@LpkAdd(2118273329)
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out eResult, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nRoomId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nSeatId, bRequareByteOrder ) )
				return false;
			return true;
		}
		
		//@@LpkAdd(2118273329)
		public override string ToString()
		{
			// Returns "{}" only if SaveJSON signals failure.
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if( !SaveJSON( Json_root ) )
				return "{}";
			return Json_root.ToString();
		}
		
		//@@LpkAdd(2118273329)
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add( new System.Net.Json.JsonNumericValue( "eResult", eResult ) );
			Json_root.Add( new System.Net.Json.JsonStringValue( "strPlayerId", strPlayerId ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nRoomId", nRoomId ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nSeatId", nSeatId ) );
			return true;
		}
	}
	//@@LpkAddEnd(2118273329)

}
