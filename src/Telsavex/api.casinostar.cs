using System.Runtime.CompilerServices;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex
{
	namespace Quatano
	{
		namespace CALVOBEX
		{
			namespace CasinoStar
			{
/// <summary>카지노스타 인박스 메시지 전체 정보를 전송하는 메시지 요청 클래스</summary>
/// <param name="info">인박스 메시지 전체 정보</param>
public class SendUserInboxMessage_Req : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 2972001527;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SendUserInboxMessage_Req";

	//! 시퀀스 키
	public uint seqKey;

	//! 인박스 메시지 전체 정보
	public UserInboxMessageInfo info = new UserInboxMessageInfo();

	/// <summary>카지노스타 인박스 메시지 전체 정보를 전송하는 메시지 요청 클래스</summary>
	/// <returns>class SendUserInboxMessage_Req</returns>
	public SendUserInboxMessage_Req()
	{
		// The constructor calls Init so a new message starts with seqKey equal to 0.
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
		// Init resets only the scalar field. The info object is already a fresh instance from its
		// field initializer when the constructor runs, so Init leaves it alone.
		seqKey = 0;
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		seqKey = 0;
		// Unlike Init, Clear also resets the nested object in place, so an instance can be reused
		// after a load.
		info.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SendUserInboxMessage_Req</returns>
	public IDarMsg NewInstance()
	{
		return new SendUserInboxMessage_Req();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		// The 4 bytes are for seqKey, a uint. The order of the parts matches the order in Save:
		// seqKey, then info, then the count byte.
		Length_ += 4;
		Length_ += info.GetLength();
		// This is the one byte for the optional-field count that Save writes. It covers only the
		// count, because Save never writes any optional field bodies.
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (false == info.Save(stream))
		{
			return false;
		}

		// Save always writes zero optional fields. This byte must still be written, because Load
		// always expects it after the fixed fields.
		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		// This writes the same fixed fields in the same order as Save, but without the trailing
		// count byte. The result is therefore one byte shorter than GetLength reports, and it can
		// only be read back by LoadWithoutOptional.
		StreamHelper.Save(stream, seqKey);
		if (false == info.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Fields must be read in exactly the order Save wrote them. Any failed read returns false
		// at once, and fields read before the failure keep their new values.
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == info.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		// The count of optional fields is a single byte, so a sender can attach at most 255 of
		// them. A failed read here ends the load with false, and the fields already loaded keep
		// their values.
		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		// This loop consumes every optional field the sender appended, without storing any of
		// them. This message declares no optional fields of its own, so a reader can accept data
		// from a sender that has more fields and still stay aligned with the rest of the stream. A
		// count of zero skips the loop entirely.
		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			// The low three bits of the field tag give its size class. The loop uses only this
			// class to decide how many bytes to step over, so an unknown optional field can be
			// passed without knowing its meaning. For example, a tag of 0x000A has class 2 and is
			// skipped as 4 bytes.
			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				// Class 4 is variable-length. A 4-byte size is read first, and then exactly that
				// many bytes are skipped, so the size must come before the payload.
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				// The number of bytes skipped comes from the stream as a signed int, and the shown
				// code does not check its range before the skip.
				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		// This is the reading counterpart of SaveWithoutOptional. It does not read a count byte,
		// so using it on data written by Save leaves that byte unread in the stream.
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == info.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		// If any nested object fails to add itself to the JSON, this returns an empty object
		// instead of partial output. The root collection may still hold the entries added before
		// the failure.
		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// The JSON property names match the field names, and the nested object is added under its
		// own named collection.
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		JsonObjectCollection Json_info = new JsonObjectCollection("info");
		if (false == info.SaveJSON(Json_info))
		{
			return false;
		}
		Json_root.Add(Json_info);

		return true;
	}

} // public class SendUserInboxMessage_Req : IDarMsg

/// <summary>카지노스타 인박스 메시지 전체 정보를 전송하는 메시지 응답 클래스</summary>
public class SendUserInboxMessage_Res : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 2672873247;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SendUserInboxMessage_Res";

	//! 시퀀스 키
	public uint seqKey;

	//! 에러코드
	public uint errorcode;

	//! 인박스 메시지 전체 정보
	public UserInboxMessageInfo info = new UserInboxMessageInfo();

	/// <summary>class SendUserInboxMessage_Res</summary>
	public SendUserInboxMessage_Res()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		seqKey = 0;
		errorcode = 0;
		info.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SendUserInboxMessage_Res</returns>
	public IDarMsg NewInstance()
	{
		return new SendUserInboxMessage_Res();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		// The two 4-byte entries are seqKey and errorcode. They are followed by info and then the
		// count byte, in the same order Save writes them.
		Length_ += 4;
		Length_ += 4;
		Length_ += info.GetLength();
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		// errorcode is written directly after seqKey. Load reads it back in the same position, so
		// these two writes must stay in this order.
		StreamHelper.Save(stream, errorcode);
		if (false == info.Save(stream))
		{
			return false;
		}

		// The count of optional fields is written as zero, and it must be present for Load to stay
		// aligned.
		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (false == info.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (false == info.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			// The size class is taken from the low three bits of the tag. Classes 0 to 3 are fixed
			// sizes of 1, 2, 4 and 8 bytes, and class 4 carries its own 4-byte size.
			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (false == info.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", errorcode));

		JsonObjectCollection Json_info = new JsonObjectCollection("info");
		if (false == info.SaveJSON(Json_info))
		{
			return false;
		}
		Json_root.Add(Json_info);

		return true;
	}

} // public class SendUserInboxMessage_Res : IDarMsg

/// <summary>카지노스타 인박스 메시지 전체 정보를 전송하는 메시지 정보 클래스</summary>
/// <param name="info">인박스 메시지 전체 정보</param>
public class SendUserInboxMessageInfo : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 4229132137;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SendUserInboxMessageInfo";

	//! 인박스 메시지 전체 정보
	public UserInboxMessageInfo info = new UserInboxMessageInfo();

	/// <summary>카지노스타 인박스 메시지 전체 정보를 전송하는 메시지 정보 클래스</summary>
	/// <returns>class SendUserInboxMessageInfo</returns>
	public SendUserInboxMessageInfo()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		info.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SendUserInboxMessageInfo</returns>
	public IDarMsg NewInstance()
	{
		return new SendUserInboxMessageInfo();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		// This message has no sequence key. Its length is the nested info plus the single count
		// byte.
		Length_ += info.GetLength();
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		if (false == info.Save(stream))
		{
			return false;
		}

		// Zero optional fields are written here, and the count byte is what Load checks for.
		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		if (false == info.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == info.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == info.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		JsonObjectCollection Json_info = new JsonObjectCollection("info");
		if (false == info.SaveJSON(Json_info))
		{
			return false;
		}
		Json_root.Add(Json_info);

		return true;
	}

} // public class SendUserInboxMessageInfo : IDarMsg

/// <summary>친구 유저의 페이스북 아이디를 수신하는 메시지 요청 클래스</summary>
/// <param name="userKey">유저 Key</param>
/// <param name="fbFriends">페이스북 정보</param>
public class SetFBFriends_Req : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 3098042205;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SetFBFriends_Req";

	//! 시퀀스 키
	public uint seqKey;

	//! 유저 Key
	public UserKey userKey = new UserKey();

	//! 페이스북 정보
	public FBFriends fbFriends = new FBFriends();

	/// <summary>친구 유저의 페이스북 아이디를 수신하는 메시지 요청 클래스</summary>
	/// <returns>class SetFBFriends_Req</returns>
	public SetFBFriends_Req()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
		seqKey = 0;
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
		fbFriends.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SetFBFriends_Req</returns>
	public IDarMsg NewInstance()
	{
		return new SetFBFriends_Req();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		Length_ += 4;
		// The user key is written before the friend list. Load depends on this order, because the
		// nested objects carry no tags of their own.
		Length_ += userKey.GetLength();
		Length_ += fbFriends.GetLength();
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (false == userKey.Save(stream))
		{
			return false;
		}
		if (false == fbFriends.Save(stream))
		{
			return false;
		}

		// The request never sends optional fields, but the count byte is still required at the
		// end.
		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (false == userKey.Save(stream))
		{
			return false;
		}
		if (false == fbFriends.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == fbFriends.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == fbFriends.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if (false == userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		JsonObjectCollection Json_fbFriends = new JsonObjectCollection("fbFriends");
		if (false == fbFriends.SaveJSON(Json_fbFriends))
		{
			return false;
		}
		Json_root.Add(Json_fbFriends);

		return true;
	}

} // public class SetFBFriends_Req : IDarMsg

/// <summary>친구 유저의 페이스북 아이디를 수신하는 메시지 응답 클래스</summary>
public class SetFBFriends_Res : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 723007218;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SetFBFriends_Res";

	//! 시퀀스 키
	public uint seqKey;

	//! 에러코드
	public uint errorcode;

	//! 유저 Key
	public UserKey userKey = new UserKey();

	/// <summary>class SetFBFriends_Res</summary>
	public SetFBFriends_Res()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SetFBFriends_Res</returns>
	public IDarMsg NewInstance()
	{
		return new SetFBFriends_Res();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		// The two 4-byte entries are seqKey and errorcode, followed by the user key and the count
		// byte.
		Length_ += 4;
		Length_ += 4;
		Length_ += userKey.GetLength();
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (false == userKey.Save(stream))
		{
			return false;
		}

		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (false == userKey.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		// Unknown optional fields are skipped by the size class in their low three bits. This lets
		// the response be read even if the sender added fields this message does not declare.
		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", errorcode));

		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if (false == userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		return true;
	}

} // public class SetFBFriends_Res : IDarMsg

/// <summary>로컬 디비 유저 정보를 수신하는 메시지 요청 클래스</summary>
/// <param name="userEntrancePath">접근 경로</param>
/// <param name="userKey">유저 Key</param>
/// <param name="gameUserMaster">게임 마스터 유저</param>
public class SetFBGameUserMaster_Req : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 56304518;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SetFBGameUserMaster_Req";

	//! 시퀀스 키
	public uint seqKey;

	//! 접근 경로
	public string userEntrancePath;

	//! 유저 Key
	public UserKey userKey = new UserKey();

	//! 게임 마스터 유저
	public GameUserMaster gameUserMaster = new GameUserMaster();

	/// <summary>로컬 디비 유저 정보를 수신하는 메시지 요청 클래스</summary>
	/// <returns>class SetFBGameUserMaster_Req</returns>
	public SetFBGameUserMaster_Req()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
		seqKey = 0;
		// The path is reset to an empty string rather than null, so GetLength and Save start with
		// a string they can measure.
		userEntrancePath = string.Empty;
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
		gameUserMaster.Clear();
		// Clear resets the nested objects and the path, matching the state after construction.
		userEntrancePath = string.Empty;
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SetFBGameUserMaster_Req</returns>
	public IDarMsg NewInstance()
	{
		return new SetFBGameUserMaster_Req();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		Length_ += 4;
		Length_ += userKey.GetLength();
		Length_ += gameUserMaster.GetLength();
		// Strings are stored as a 4-byte length prefix followed by the encoded bytes. This length
		// must use the same encoder as StreamHelper so that GetLength matches what Save actually
		// writes.
		Length_ += 4;
		// The size is a byte count, not a character count. With a multi-byte encoder, a string of
		// 3 characters can take more than 3 bytes. An empty string adds 4 bytes, which is only the
		// prefix.
		Length_ += StreamHelper.defaultEncoder_.GetByteCount(userEntrancePath);
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (false == userKey.Save(stream))
		{
			return false;
		}
		if (false == gameUserMaster.Save(stream))
		{
			return false;
		}
		// The entrance path is written after the nested objects, even though it is declared before
		// them, and Load reads it in this same position. The wire order follows Save, not the
		// order of declaration.
		StreamHelper.Save(stream, userEntrancePath);

		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		if (false == userKey.Save(stream))
		{
			return false;
		}
		if (false == gameUserMaster.Save(stream))
		{
			return false;
		}
		StreamHelper.Save(stream, userEntrancePath);


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == gameUserMaster.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		// The string is read with its length prefix, in the same position Save wrote it.
		if (false == StreamHelper.Load(stream, out userEntrancePath, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		// Unknown optional fields are skipped by the size class in their low three bits, after the
		// string field has been read.
		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == gameUserMaster.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out userEntrancePath, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if (false == userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		JsonObjectCollection Json_gameUserMaster = new JsonObjectCollection("gameUserMaster");
		if (false == gameUserMaster.SaveJSON(Json_gameUserMaster))
		{
			return false;
		}
		Json_root.Add(Json_gameUserMaster);

		// In JSON the entrance path appears last, after the nested objects, which matches the
		// binary order.
		Json_root.Add(new JsonStringValue("userEntrancePath", userEntrancePath));

		return true;
	}

} // public class SetFBGameUserMaster_Req : IDarMsg

/// <summary>로컬 디비 유저 정보를 수신하는 메시지 응답 클래스</summary>
public class SetFBGameUserMaster_Res : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 2187349599;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SetFBGameUserMaster_Res";

	//! 시퀀스 키
	public uint seqKey;

	//! 에러코드
	public uint errorcode;

	//! 유저 Key
	public UserKey userKey = new UserKey();

	//! 게임 마스터 유저
	public GameUserMaster gameUserMaster = new GameUserMaster();

	/// <summary>class SetFBGameUserMaster_Res</summary>
	public SetFBGameUserMaster_Res()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		seqKey = 0;
		errorcode = 0;
		userKey.Clear();
		gameUserMaster.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SetFBGameUserMaster_Res</returns>
	public IDarMsg NewInstance()
	{
		return new SetFBGameUserMaster_Res();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		// The fixed part is seqKey plus errorcode, 4 bytes each. The two nested objects follow,
		// and the count byte comes last.
		Length_ += 4;
		Length_ += 4;
		Length_ += userKey.GetLength();
		Length_ += gameUserMaster.GetLength();
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (false == userKey.Save(stream))
		{
			return false;
		}
		if (false == gameUserMaster.Save(stream))
		{
			return false;
		}

		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (false == userKey.Save(stream))
		{
			return false;
		}
		if (false == gameUserMaster.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == gameUserMaster.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		{
			return false;
		}
		if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
		{
			return false;
		}
		if (false == userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}
		if (false == gameUserMaster.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		Json_root.Add(new JsonNumericValue("errorcode", errorcode));

		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
		if (false == userKey.SaveJSON(Json_userKey))
		{
			return false;
		}
		Json_root.Add(Json_userKey);

		JsonObjectCollection Json_gameUserMaster = new JsonObjectCollection("gameUserMaster");
		if (false == gameUserMaster.SaveJSON(Json_gameUserMaster))
		{
			return false;
		}
		Json_root.Add(Json_gameUserMaster);

		return true;
	}

} // public class SetFBGameUserMaster_Res : IDarMsg

/// <summary>로컬 디비 유저 정보를 수신하는 메시지 정보 클래스</summary>
/// <param name="gameUser">유저 정보</param>
public class SetFriendsResult : IDarMsg
{
	//! 메시지 타입 고유번호
	public static uint msgid_ = 2944233222;

	//! 메시지 이름
	public static string msgname_ = "CALVOBEX::CasinoStar::SetFriendsResult";

	//! 유저 정보
	public GameUser gameUser = new GameUser();

	/// <summary>로컬 디비 유저 정보를 수신하는 메시지 정보 클래스</summary>
	/// <returns>class SetFriendsResult</returns>
	public SetFriendsResult()
	{
		Init();
	}

	/// <summary>메시지 타입 고유번호 반환</summary>
	/// <returns>메시지 타입 고유번호</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>메시지 이름 반환</summary>
	/// <returns>메시지 이름</returns>
	public string GetMessageName()
	{
		return msgname_;
	}

	/// <summary>변수 값 초기화</summary>
	public void Init()
	{
	}

	/// <summary>변수 값 초기화</summary>
	public void Clear()
	{
		gameUser.Clear();
	}

	/// <summary>인스턴스 생성</summary>
	/// <returns>class SetFriendsResult</returns>
	public IDarMsg NewInstance()
	{
		return new SetFriendsResult();
	}

	/// <summary>Save(), Load() 메소드로 메시지를 변환할 때 소모되는 byte 크기 반환</summary>
	/// <returns>소모되는 byte 크기</returns>
	public int GetLength()
	{
		int Length_ = 0;

		// The size is the nested user plus the one count byte. For example, if gameUser takes 20
		// bytes, the total is 21.
		Length_ += gameUser.GetLength();
		Length_ += 1;

		return Length_;
	}

	/// <summary>이 메시지의 변수들을 stream에 다진 이진데이터로 변환</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool Save(BinaryWriter stream)
	{
		if (false == gameUser.Save(stream))
		{
			return false;
		}

		// Zero optional fields are written, and the count byte keeps Load aligned.
		byte OptDataCnt = 0;
		StreamHelper.Save(stream, OptDataCnt);

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 다진다. 이 데이터는 Length가 다져지지 않아서 따로 처리가 필요합니다.</summary>
	/// <param name="stream">데이터가 다져질 스트림</param>
	/// <returns>성공 여부</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		if (false == gameUser.Save(stream))
		{
			return false;
		}


		return true;
	}

	/// <summary>이진데이터를 바탕으로 이 메시지의 변수들을 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// There is no sequence key here, so the stream starts directly with the nested user.
		if (false == gameUser.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte optDataCnt = 0;
		if (false == StreamHelper.Load(stream, out optDataCnt, bRequareByteOrder))
		{
			return false;
		}

		// Optional fields from a newer sender are stepped over by size class and never stored.
		for (uint i = 0; i < optDataCnt; i++)
		{
			ushort type = 0;
			if (false == StreamHelper.Load(stream, out type, bRequareByteOrder))
			{
				return false;
			}

			ushort typeClass = (ushort)(type & 0x07);
			if (typeClass == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (typeClass == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (typeClass == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (typeClass == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (typeClass == 4)
			{
				int size = 0;
				if (false == StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>Optional이면서 Default값이 아닌 변수만 초기화</summary>
	/// <param name="stream">데이터가 풀릴 스트림</param>
	/// <param name="bRequareByteOrder">바이트오더 수정 필요 여부</param>
	/// <returns>성공 여부</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (false == gameUser.Load(stream, bRequareByteOrder))
		{
			return false;
		}


		return true;
	}

	/// <summary>JSON 스트링으로 변환</summary>
	/// <returns>JSON 스트링</returns>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (false == SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>이 메시지를 JSON 클래스로 파싱하여 저장</summary>
	/// <param name="Json_root">상위 구조의 JsonCollection. 이 JsonCollection안에 JSON을 추가한다.</param>
	/// <returns>성공 여부</returns>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// The nested user is added under the name "gameUser", in its own collection.
		JsonObjectCollection Json_gameUser = new JsonObjectCollection("gameUser");
		if (false == gameUser.SaveJSON(Json_gameUser))
		{
			return false;
		}
		Json_root.Add(Json_gameUser);

		return true;
	}

} // public class SetFriendsResult : IDarMsg

			} // namespace CasinoStar
		} // namespace CALVOBEX
	} // namespace Quatano
} // namespace Telsavex
