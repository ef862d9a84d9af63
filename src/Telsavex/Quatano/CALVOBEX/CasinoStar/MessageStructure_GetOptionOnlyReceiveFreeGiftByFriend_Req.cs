/*
 * Defines a request and response pair that use the same binary framing: fixed fields in order,
 * then a one-byte count of optional fields that Load reads and skips. The request carries only a
 * sequence key and a UserKey. The response adds an error code and a nested result object that Save
 * and Load handle through its own methods. ToString renders either message as JSON through
 * SaveJSON.
 */
using System;
using System.IO;
using System.Net.WebSockets;
using System.Net.Json;
using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

 
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	#region GetOptionOnlyReceiveFreeGiftByFriend_Req

	// 메시지 클래스
	public class GetOptionOnlyReceiveFreeGiftByFriend_Req : IDarMsg
	{
		// 메시지 ID
		public static uint msgid_ = 3644592520;

		// 메시지 이름
		public static string msgname_ = "CALVOBEX::CasinoStar::GetOptionOnlyReceiveFreeGiftByFriend_Req";

		/// <summary>
		/// Always the first four bytes written and read, ahead of userKey.
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// Created by its initializer, so Clear and Save can use it right away; Init does not reset
		/// it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	
		// 생성자
		public GetOptionOnlyReceiveFreeGiftByFriend_Req()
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
			seqKey = 0;
		}

		// 초기화포함 최초상태
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		// IMessage 새인스턴스 생성
		public IDarMsg NewInstance()
		{
			// Gives a new, empty request through the IDarMsg interface.
			return (IDarMsg)new GetOptionOnlyReceiveFreeGiftByFriend_Req();
		}

		// 스트림의 길이 계산
		public int GetLength()
		{
			int length = 0;

			// Four bytes for seqKey plus the UserKey size plus the count byte. A UserKey of U
			// bytes gives U + 5.
			length += 4;
			length += userKey.GetLength();
			length += 1; // Optional byte

			return length;
		}

		// 스트림에 쓰기
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if( userKey.Save(stream) == false )
				return false;
			// The request defines no optional fields, so the count written is always zero.
			byte opcount = 0;
			StreamHelper.Save(stream, opcount);

			return true;
		}

		/// <summary>
		/// The same bytes as Save minus the final count byte, one less than GetLength; the reader
		/// must then use LoadWithoutOptional.
		/// </summary>
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if( userKey.Save(stream) == false )
				return false;

			return true;
		}

		// 스트림에서 읽기
		public Boolean Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Returns false at the first failed read; seqKey may already hold the new value when
			// userKey fails.
			if( StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false )
				return false;
			if( userKey.Load(stream, bRequareByteOrder) == false )
				return false;
			byte opcount = 0;
			if (StreamHelper.Load(stream, out opcount, bRequareByteOrder) == false)
				return false;
			// Each optional field starts with a two-byte head whose low three bits choose how many
			// bytes to skip.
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
					// A string field is an int length followed by that many bytes; the length is
					// read with the same byte-order flag as every other field.
					int strlen = 0;
					if (StreamHelper.Load(stream, out strlen, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, strlen);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads exactly what SaveWithoutOptional wrote and expects no count byte.
		/// </summary>
		public Boolean LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false )
				return false;
			if( userKey.Load(stream, bRequareByteOrder) == false )
				return false;

			return true;
		}

		// JSON string
		public override string ToString()
		{
			// Falls back to {} only when a nested SaveJSON reports failure.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}

		// 스트림에 쓰기2(Json)
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			var Json_userKey = new JsonObjectCollection("userKey");
			if( userKey.SaveJSON(Json_userKey) == false )
				return false;
			Json_root.Add(Json_userKey);

			return true;
		}

	};
	#endregion

	#region GetOptionOnlyReceiveFreeGiftByFriend_Res

	// 메시지 클래스
	public class GetOptionOnlyReceiveFreeGiftByFriend_Res : IDarMsg
	{
		// 메시지 ID
		public static uint msgid_ = 3008010181;

		// 메시지 이름
		public static string msgname_ = "CALVOBEX::CasinoStar::GetOptionOnlyReceiveFreeGiftByFriend_Res";

		/// <summary>
		/// The same four-byte position as in the request.
		/// </summary>
		public uint seqKey;

		public uint errorcode;

		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>
		/// Its Save and Load are called in turn by this message's Save and Load, so its bytes sit
		/// between userKey and the outer count byte.
		/// </summary>
		public GetOptionOnlyReceiveFreeGiftByFriendResult result = new GetOptionOnlyReceiveFreeGiftByFriendResult();
	
		// 생성자
		public GetOptionOnlyReceiveFreeGiftByFriend_Res()
		{
			// Sets seqKey and errorcode to zero; the nested objects come from their field
			// initializers.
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
			return (IDarMsg)new GetOptionOnlyReceiveFreeGiftByFriend_Res();
		}

		// 스트림의 길이 계산
		public int GetLength()
		{
			int length = 0;

			// For a UserKey of U bytes and a result of R bytes by its own GetLength, the total is
			// 8 + U + R + 1.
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
			if( result.Save(stream) == false )
				return false;
			// Always zero, so a reader's skip loop does nothing for this level.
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
			// Whatever result.Load consumes, its own optional fields included, must end exactly
			// where the outer count byte starts.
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

		/// <summary>
		/// Still calls result.Load, so only this level's count byte is left out.
		/// </summary>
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
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}

		// 스트림에 쓰기2(Json)
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			// Writes keys in the same order as the binary layout; the nested objects appear under
			// userKey and result.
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


}
