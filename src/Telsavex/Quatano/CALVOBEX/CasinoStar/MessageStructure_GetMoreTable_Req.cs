/*
 * Defines four binary messages that share one wire layout: a request, its response, and the two
 * wrapper payloads they embed. Each type writes its fields in a fixed order through StreamHelper
 * and ends with a one-byte count of optional fields. Load walks the same order and skips any
 * optional fields it finds. Nested objects are written and read by their own Save and Load calls,
 * so each nested object's count byte appears inside its parent's bytes. SaveJSON mirrors the
 * binary field order for ToString output.
 */
using System;
using System.IO;
using System.Net.WebSockets;
using System.Net.Json;
using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

 
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	#region GetMoreTable_Req

	// 메시지 클래스
	public class GetMoreTable_Req : IDarMsg
	{
		// 메시지 ID
		public static uint msgid_ = 1217663645;

		// 메시지 이름
		public static string msgname_ = "CALVOBEX::CasinoStar::GetMoreTable_Req";

		/// <summary>
		/// First field on the wire: four bytes in Save, SaveWithoutOptional and both loads, and the
		/// first JSON key.
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// Created by its initializer, so Save, Load and Clear can call into it without a null
		/// check; its byte size is whatever UserKey.GetLength reports.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>
		/// Written with GetMoreTableInfo.Save, which adds its own trailing count byte, so that byte
		/// sits between userKey and isAdmin in this message's stream.
		/// </summary>
		public GetMoreTableInfo tableInfo = new GetMoreTableInfo();

		/// <summary>
		/// Counted as a single byte in GetLength, between the nested table info and this message's
		/// own count byte.
		/// </summary>
		public bool isAdmin;
	
		// 생성자
		public GetMoreTable_Req()
		{
			// The constructor resets only the scalar fields; userKey and tableInfo are already
			// fresh objects from their initializers.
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

		// 초기화
		public void Init()
		{
			// Leaves userKey and tableInfo as they are; a reused instance needs Clear to reset
			// them too.
			seqKey = 0;
			isAdmin = false;
		}

		// 초기화포함 최초상태
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			tableInfo.Clear();
			isAdmin = false;
		}

		// IMessage 새인스턴스 생성
		public IDarMsg NewInstance()
		{
			// Returns an empty instance of the same concrete type through the interface, for
			// callers that hold only an IDarMsg.
			return (IDarMsg)new GetMoreTable_Req();
		}

		// 스트림의 길이 계산
		public int GetLength()
		{
			int length = 0;

			// The total matches what Save writes. With a UserKey of U bytes and a TableInfo of T
			// bytes, it comes to 4 + U + (T + 1) + 1 + 1 = U + T + 7.
			length += 4;
			length += userKey.GetLength();
			length += tableInfo.GetLength();
			length += 1;
			length += 1; // Optional byte

			return length;
		}

		// 스트림에 쓰기
		public Boolean Save(BinaryWriter stream)
		{
			// The write order here must stay identical to both Load methods, because nothing on
			// the wire marks where one field ends.
			StreamHelper.Save(stream, seqKey);
			if( userKey.Save(stream) == false )
				return false;
			if( tableInfo.Save(stream) == false )
				return false;
			StreamHelper.Save(stream, isAdmin);
			// This type has no optional fields, so the count is always written as zero and a
			// reader's skip loop runs no times.
			byte opcount = 0;
			StreamHelper.Save(stream, opcount);

			return true;
		}

		/// <summary>
		/// Drops only this message's own trailing count byte. The nested objects still go through
		/// Save and keep theirs, so the output is one byte shorter than GetLength.
		/// </summary>
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if( userKey.Save(stream) == false )
				return false;
			if( tableInfo.Save(stream) == false )
				return false;
			StreamHelper.Save(stream, isAdmin);

			return true;
		}

		// 스트림에서 읽기
		public Boolean Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Stops at the first failed read and returns false. Fields read before that point keep
			// their new values, so the object may be partly overwritten.
			if( StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false )
				return false;
			if( userKey.Load(stream, bRequareByteOrder) == false )
				return false;
			if( tableInfo.Load(stream, bRequareByteOrder) == false )
				return false;
			if( StreamHelper.Load(stream, out isAdmin, bRequareByteOrder) == false )
				return false;
			// Reads the count of optional fields and discards each one. A sender with extra
			// trailing fields can then still be read, with the stream left positioned after them.
			byte opcount = 0;
			if (StreamHelper.Load(stream, out opcount, bRequareByteOrder) == false)
				return false;
			for (uint i = 0; i < opcount; i++)
			{
				ushort head = 0;
				if (StreamHelper.Load(stream, out head, bRequareByteOrder) == false)
					return false;

				// Only the low three bits of the two-byte head select the payload size. Values 0
				// to 3 skip 1, 2, 4 or 8 bytes; 4 is a length-prefixed string; any other value
				// reads nothing after the head.
				ushort type = (ushort)(head & 0x0007);
				if (type == 0) // T_BYTE
					StreamHelper.Skip(stream, 1);
				else if (type == 1) // T_USHORT
					StreamHelper.Skip(stream, 2);
				else if (type == 2) // T_UINT
					StreamHelper.Skip(stream, 4);
				else if (type == 3) // T_ULONG
					StreamHelper.Skip(stream, 8);
				else if (type == 4) // T_STRING
				{
					// The string length is read as an int and that many bytes are skipped. For
					// example, a length of 5 consumes 2 + 4 + 5 bytes for that optional field.
					int strlen = 0;
					if (StreamHelper.Load(stream, out strlen, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, strlen);
				}
			}
			return true;
		}

		/// <summary>
		/// Must be paired with SaveWithoutOptional. Reading Save output this way leaves the
		/// trailing count byte unread, and reading the other way round consumes one byte too many.
		/// </summary>
		public Boolean LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false )
				return false;
			if( userKey.Load(stream, bRequareByteOrder) == false )
				return false;
			if( tableInfo.Load(stream, bRequareByteOrder) == false )
				return false;
			if( StreamHelper.Load(stream, out isAdmin, bRequareByteOrder) == false )
				return false;

			return true;
		}

		// JSON string
		public override string ToString()
		{
			// Builds a fresh JSON collection on each call. If SaveJSON fails, whatever it had
			// added is thrown away and the literal {} is returned.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}

		// 스트림에 쓰기2(Json)
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			// Keys follow the binary field order. Each nested collection is added only after its
			// own SaveJSON succeeds, but scalars already added stay in the root.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			var Json_userKey = new JsonObjectCollection("userKey");
			if( userKey.SaveJSON(Json_userKey) == false )
				return false;
			Json_root.Add(Json_userKey);
			var Json_tableInfo = new JsonObjectCollection("tableInfo");
			if( tableInfo.SaveJSON(Json_tableInfo) == false )
				return false;
			Json_root.Add(Json_tableInfo);
			Json_root.Add(new JsonBooleanValue("isAdmin", isAdmin));

			return true;
		}

	};
	#endregion

	#region GetMoreTable_Res

	// 메시지 클래스
	public class GetMoreTable_Res : IDarMsg
	{
		// 메시지 ID
		public static uint msgid_ = 1265602426;

		// 메시지 이름
		public static string msgname_ = "CALVOBEX::CasinoStar::GetMoreTable_Res";

		/// <summary>
		/// Comes first, before errorcode; both are four-byte unsigned values.
		/// </summary>
		public uint seqKey;

		public uint errorcode;

		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>
		/// A GetMoreTableResult, which carries its own int error code and TableInfo in addition to
		/// this message's errorcode.
		/// </summary>
		public GetMoreTableResult result = new GetMoreTableResult();
	
		// 생성자
		public GetMoreTable_Res()
		{
			// Like the request, only seqKey and errorcode are reset here; userKey and result keep
			// their initializer objects.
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

		// 초기화
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		// 초기화포함 최초상태
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			result.Clear();
		}

		// IMessage 새인스턴스 생성
		public IDarMsg NewInstance()
		{
			return (IDarMsg)new GetMoreTable_Res();
		}

		// 스트림의 길이 계산
		public int GetLength()
		{
			int length = 0;

			// One term each for seqKey, errorcode, the two nested objects and the count byte. With
			// UserKey U and TableInfo T, the result adds 4 + T + 1, so the total is U + T + 14.
			length += 4;
			length += 4;
			length += userKey.GetLength();
			length += result.GetLength();
			length += 1; // Optional byte

			return length;
		}

		// 스트림에 쓰기
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if( userKey.Save(stream) == false )
				return false;
			// result.Save writes its own error code, table info and count byte before this
			// message's count byte follows.
			if( result.Save(stream) == false )
				return false;
			byte opcount = 0;
			StreamHelper.Save(stream, opcount);

			return true;
		}

		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if( userKey.Save(stream) == false )
				return false;
			if( result.Save(stream) == false )
				return false;

			return true;
		}

		// 스트림에서 읽기
		public Boolean Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false )
				return false;
			if( StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false )
				return false;
			if( userKey.Load(stream, bRequareByteOrder) == false )
				return false;
			// Consumes the nested result including its inner count byte and any optional fields it
			// skips, so the outer count read next lines up.
			if( result.Load(stream, bRequareByteOrder) == false )
				return false;
			byte opcount = 0;
			if (StreamHelper.Load(stream, out opcount, bRequareByteOrder) == false)
				return false;
			for (uint i = 0; i < opcount; i++)
			{
				ushort head = 0;
				if (StreamHelper.Load(stream, out head, bRequareByteOrder) == false)
					return false;

				// The same skip rules as the request: the low three bits pick the size, and any
				// other value skips only the head.
				ushort type = (ushort)(head & 0x0007);
				if (type == 0) // T_BYTE
					StreamHelper.Skip(stream, 1);
				else if (type == 1) // T_USHORT
					StreamHelper.Skip(stream, 2);
				else if (type == 2) // T_UINT
					StreamHelper.Skip(stream, 4);
				else if (type == 3) // T_ULONG
					StreamHelper.Skip(stream, 8);
				else if (type == 4) // T_STRING
				{
					int strlen = 0;
					if (StreamHelper.Load(stream, out strlen, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, strlen);
				}
			}
			return true;
		}

		public Boolean LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false )
				return false;
			if( StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false )
				return false;
			if( userKey.Load(stream, bRequareByteOrder) == false )
				return false;
			if( result.Load(stream, bRequareByteOrder) == false )
				return false;

			return true;
		}

		// JSON string
		public override string ToString()
		{
			// Shows both error fields when printed: errorcode at this level and errorCode inside
			// the result object.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}

		// 스트림에 쓰기2(Json)
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			var Json_userKey = new JsonObjectCollection("userKey");
			if( userKey.SaveJSON(Json_userKey) == false )
				return false;
			Json_root.Add(Json_userKey);
			var Json_result = new JsonObjectCollection("result");
			if( result.SaveJSON(Json_result) == false )
				return false;
			Json_root.Add(Json_result);

			return true;
		}

	};
	#endregion

	#region GetMoreTableInfo

	// 메시지 클래스
	public class GetMoreTableInfo : IDarMsg
	{
		// 메시지 ID
		public static uint msgid_ = 287570427;

		// 메시지 이름
		public static string msgname_ = "CALVOBEX::CasinoStar::GetMoreTableInfo";

		/// <summary>
		/// The only field. The wrapper adds nothing but its own count byte around a TableInfo.
		/// </summary>
		public Telsavex.Quatano.Odin.HostManager.TableInfo tableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
	
		// 생성자
		public GetMoreTableInfo()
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

		// 초기화
		public void Init()
		{
		}

		// 초기화포함 최초상태
		public void Clear()
		{
			tableInfo.Clear();
		}

		// IMessage 새인스턴스 생성
		public IDarMsg NewInstance()
		{
			return (IDarMsg)new GetMoreTableInfo();
		}

		// 스트림의 길이 계산
		public int GetLength()
		{
			int length = 0;

			// For a TableInfo of T bytes, the wrapper is T + 1 bytes when written with Save, and
			// exactly T with SaveWithoutOptional.
			length += tableInfo.GetLength();
			length += 1; // Optional byte

			return length;
		}

		// 스트림에 쓰기
		public Boolean Save(BinaryWriter stream)
		{
			if( tableInfo.Save(stream) == false )
				return false;
			byte opcount = 0;
			// Written even when embedded in GetMoreTable_Req, which is why the request's length
			// counts this extra byte.
			StreamHelper.Save(stream, opcount);

			return true;
		}

		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			if( tableInfo.Save(stream) == false )
				return false;

			return true;
		}

		// 스트림에서 읽기
		public Boolean Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// A TableInfo read failure returns false before any count byte is read.
			if( tableInfo.Load(stream, bRequareByteOrder) == false )
				return false;
			byte opcount = 0;
			if (StreamHelper.Load(stream, out opcount, bRequareByteOrder) == false)
				return false;
			// Skips optional fields of this wrapper only; anything the TableInfo itself carries is
			// handled inside its own Load.
			for (uint i = 0; i < opcount; i++)
			{
				ushort head = 0;
				if (StreamHelper.Load(stream, out head, bRequareByteOrder) == false)
					return false;

				ushort type = (ushort)(head & 0x0007);
				if (type == 0) // T_BYTE
					StreamHelper.Skip(stream, 1);
				else if (type == 1) // T_USHORT
					StreamHelper.Skip(stream, 2);
				else if (type == 2) // T_UINT
					StreamHelper.Skip(stream, 4);
				else if (type == 3) // T_ULONG
					StreamHelper.Skip(stream, 8);
				else if (type == 4) // T_STRING
				{
					int strlen = 0;
					if (StreamHelper.Load(stream, out strlen, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, strlen);
				}
			}
			return true;
		}

		public Boolean LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( tableInfo.Load(stream, bRequareByteOrder) == false )
				return false;

			return true;
		}

		// JSON string
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}

		// 스트림에 쓰기2(Json)
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			// Produces a root with the single key tableInfo, so the request's JSON nests it as
			// tableInfo.tableInfo.
			var Json_tableInfo = new JsonObjectCollection("tableInfo");
			if( tableInfo.SaveJSON(Json_tableInfo) == false )
				return false;
			Json_root.Add(Json_tableInfo);

			return true;
		}

	};
	#endregion

	#region GetMoreTableResult

	// 메시지 클래스
	public class GetMoreTableResult : IDarMsg
	{
		// 메시지 ID
		public static uint msgid_ = 2714012511;

		// 메시지 이름
		public static string msgname_ = "CALVOBEX::CasinoStar::GetMoreTableResult";

		/// <summary>
		/// A signed int, unlike the unsigned errorcode on GetMoreTable_Res; both take four bytes on
		/// the wire.
		/// </summary>
		public int errorCode;

		public Telsavex.Quatano.Odin.HostManager.TableInfo tableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
	
		// 생성자
		public GetMoreTableResult()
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

		// 초기화
		public void Init()
		{
			errorCode = 0;
		}

		// 초기화포함 최초상태
		public void Clear()
		{
			errorCode = 0;
			tableInfo.Clear();
		}

		// IMessage 새인스턴스 생성
		public IDarMsg NewInstance()
		{
			return (IDarMsg)new GetMoreTableResult();
		}

		// 스트림의 길이 계산
		public int GetLength()
		{
			int length = 0;

			// Four bytes for errorCode, then TableInfo, then the count byte: T + 5 in all for a
			// TableInfo of T bytes.
			length += 4;
			length += tableInfo.GetLength();
			length += 1; // Optional byte

			return length;
		}

		// 스트림에 쓰기
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, errorCode);
			if( tableInfo.Save(stream) == false )
				return false;
			byte opcount = 0;
			StreamHelper.Save(stream, opcount);

			return true;
		}

		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, errorCode);
			if( tableInfo.Save(stream) == false )
				return false;

			return true;
		}

		// 스트림에서 읽기
		public Boolean Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// errorCode is read before tableInfo, matching Save; swapping the two would misread
			// every byte that follows.
			if( StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false )
				return false;
			if( tableInfo.Load(stream, bRequareByteOrder) == false )
				return false;
			byte opcount = 0;
			if (StreamHelper.Load(stream, out opcount, bRequareByteOrder) == false)
				return false;
			for (uint i = 0; i < opcount; i++)
			{
				ushort head = 0;
				if (StreamHelper.Load(stream, out head, bRequareByteOrder) == false)
					return false;

				ushort type = (ushort)(head & 0x0007);
				if (type == 0) // T_BYTE
					StreamHelper.Skip(stream, 1);
				else if (type == 1) // T_USHORT
					StreamHelper.Skip(stream, 2);
				else if (type == 2) // T_UINT
					StreamHelper.Skip(stream, 4);
				else if (type == 3) // T_ULONG
					StreamHelper.Skip(stream, 8);
				else if (type == 4) // T_STRING
				{
					int strlen = 0;
					if (StreamHelper.Load(stream, out strlen, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, strlen);
				}
			}
			return true;
		}

		public Boolean LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false )
				return false;
			if( tableInfo.Load(stream, bRequareByteOrder) == false )
				return false;

			return true;
		}

		// JSON string
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}

		// 스트림에 쓰기2(Json)
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			// Written as a JSON number, so negative codes print with their sign.
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			var Json_tableInfo = new JsonObjectCollection("tableInfo");
			if( tableInfo.SaveJSON(Json_tableInfo) == false )
				return false;
			Json_root.Add(Json_tableInfo);

			return true;
		}

	};
	#endregion


}
