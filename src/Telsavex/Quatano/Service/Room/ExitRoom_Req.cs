using System.IO;

namespace Telsavex.Quatano.Service.Room
{
	/// <summary>
	/// Request to leave the room.
	/// </summary>
	public class ExitRoom_Req : IDarMsg
	{
		// 成员
		public string  strPlayerId;
		/// <summary>
		/// ExitRoom_Req holds three fields. Save writes them in this order: the two strings, then
		/// nRoomId as a uint.
		/// </summary>
		public string  strGameId;
		public uint  nRoomId;
		
		// 消息相关
		public static uint 	msgid_	= 3746955248;
		public static string msgname_ = "Service::Room::ExitRoom_Req";
		
		public ExitRoom_Req()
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
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = 0;
		}
		
		// 清理
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = 0;
		}
		
		// 信创建消息对象
		public IDarMsg NewInstance()
		{
			return new ExitRoom_Req();
		}
		
		// 获取长度
		public int GetLength()
		{
			// This must match Save byte for byte. Each string counts as a 4-byte length plus its
			// encoded bytes. Then come 4 bytes for nRoomId and 1 byte for the optional-field
			// count. With both strings empty, that is 4+0+4+0+4+1 = 13 bytes.
			int nSize = 0;
			nSize += sizeof( int );
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
			nSize += sizeof( int );
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strGameId );
			nSize += sizeof( uint );
			nSize += sizeof( byte );
			return nSize;
		}
		
		// 保存
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, strGameId );
			StreamHelper.Save( stream, nRoomId );
			// A count of zero means no optional fields follow. Load still skips any that a sender
			// includes.
			byte byOptionFieldCount = 0;
			StreamHelper.Save( stream, byOptionFieldCount );
			return true;
		}
		
		// 加载
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in the order Save writes them. If a read fails, the fields already
			// read keep their new values.
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out strGameId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nRoomId, bRequareByteOrder ) )
				return false;
			byte byOptionFieldCount = 0;
			if( !StreamHelper.Load( stream, out byOptionFieldCount, bRequareByteOrder ) )
				return false;
			for( uint i=0; i<byOptionFieldCount; i++ )
			{
				ushort usFlag = 0;
				if( !StreamHelper.Load( stream, out usFlag, bRequareByteOrder ) )
					return false;
				// The low 3 bits of the tag give the field's size. Values 0 to 3 mean 1, 2, 4 or 8
				// bytes. Value 4 means an int32 length followed by that many bytes. For example,
				// tag 0x000A & 7 = 2, so 4 bytes are skipped.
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
			return true;
		}
		
		/// <summary>
		/// This writes no optional-field count byte, so its output is one byte shorter than
		/// GetLength. It has to be read back with LoadWithoutOptional, not Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, strGameId );
			StreamHelper.Save( stream, nRoomId );
			return true;
		}
		
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out strGameId, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out nRoomId, bRequareByteOrder ) )
				return false;
			return true;
		}
		
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if( !SaveJSON( Json_root ) )
				return "{}";
			return Json_root.ToString();
		}
		
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add( new System.Net.Json.JsonStringValue( "strPlayerId", strPlayerId ) );
			Json_root.Add( new System.Net.Json.JsonStringValue( "strGameId", strGameId ) );
			Json_root.Add( new System.Net.Json.JsonNumericValue( "nRoomId", nRoomId ) );
			return true;
		}
	}
}
