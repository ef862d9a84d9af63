//
//	Generated source by 0.8.13.0 [C# common] version 0.8.1.0 schema.
//
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
	/// <summary>
	/// 현재까지 결제한 일일구독 정보
	/// </summary>
	public class PayDailyCharge_Req : IDarMsg
	{
		public uint seqKey;

		public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
		public Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo gameIdInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo();
		
		/// <summary>
		/// The peer side must use this same id, so it must stay unchanged while the wire layout is
		/// unchanged.
		/// </summary>
		public static uint msgid_ = 1641236275U;
		/// <summary>
		/// The "ESS::CALVOBEX::Selbelor::" prefix mirrors the namespace path of the message.
		/// </summary>
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::PayDailyCharge_Req";

		/// <summary>
		/// 기본생성자
		/// </summary>
		public PayDailyCharge_Req()
		{
			// Only the scalar fields are reset here. The nested userKey and gameIdInfo are already
			// fresh from their field initialisers.
			Init();
		}

		/// <summary>
		/// 메시지 식별자 반환
		/// </summary>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// 메시지 이름 반환
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 메시지 초기화
		/// </summary>
		/// <remarks>
		/// 메시지를 전송하기 전에 항상 호출해 줘야 합니다.
		/// </remarks>
		public void Init()
		{
			// Init resets only seqKey. Clear also clears the nested members, so use Clear to reuse
			// an instance.
			seqKey = 0;
			return ;
		}

		/// <summary>
		/// 메시지를 비운다.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			gameIdInfo.Clear();
			return ;
		}

		/// <summary>
		/// 메시지 생성
		/// </summary>
		public IDarMsg NewInstance()
		{
			// This returns a new, empty message of the same type, so a caller holding only an
			// IDarMsg can create one to Load into.
			return new PayDailyCharge_Req();
		}

		/// <summary>
		/// 메시지를 직렬화한 길이를 반환
		/// </summary>
		/// <returns>직렬화된 길이</returns>
		public Int32 GetLength()
		{
			// The size must follow the same field order and widths as Save: 4 for seqKey, then the
			// nested sizes, then 1 for the trailing optional-field count byte.
			Int32 length = 0;
			// seqKey is a uint, written as 4 bytes.
			length += 4;
			length += this.userKey.GetLength();
			length += this.gameIdInfo.GetLength();
			// This counts the trailing count byte that Save always writes. SaveWithoutOptional
			// writes one byte fewer than this total.
			length += 1;
			return length;
		}

		/// <summary>
		/// 메시지를 직렬화하여 스트림에 저장
		/// </summary>
		/// <param name="stream">직렬화할 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// The write order seqKey, userKey, gameIdInfo must match Load exactly, because the
			// stream carries no field names.
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Save(stream) == false)
			{
				return (false);			
			}
			//맴버의 Class List에 저장될 항목 수를 버퍼에 쓰기위한 변수
			byte listCount = 0;
			// This count is always 0, since this message has no optional fields to write. Load
			// still reads it, so omitting the byte would make Load fail or misread.
			StreamHelper.Save(stream, listCount);
			return true;
		}
		/// <summary>
		/// This writes the same fields as Save but leaves out the trailing count byte. Its output
		/// pairs only with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//일정한 버전으로 패킷을 생성하기 위해 
			//SaveWithoutOptional함수는 Optinal 변수를 Save하지 않는다.
			StreamHelper.Save(stream, seqKey);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Save(stream) == false)
			{
				return (false);			
			}
			return true;
		}
		/// <summary>
		/// 스트림에서 메시지를 불러와 역 직렬화
		/// </summary>
		/// <param name="stream">불러올 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// If any read fails, the method returns false right away. Fields read before the
			// failure keep their new values, so the message can be left partly overwritten.
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			// The trailing byte counts fields this schema does not know. They are skipped rather
			// than rejected, so a sender with extra fields can still be read.
			UInt32 unknownListCount = 0;
			// 1바이트 데이터를 읽어서 32비트 정수에 저장
			byte tempUnknownListCount = 0;
			if(StreamHelper.Load(stream , out tempUnknownListCount, bRequareByteOrder) == false)
			{
				return (false);
			}
			unknownListCount = tempUnknownListCount;
			// The byte caps the count at 255 entries. Each entry is a 2-byte description followed
			// by its payload.
			for(UInt32 i = 0; i < unknownListCount; ++i)
			{
				/*
					uint16_t 형 16비트 변수에 description를 저장합니다.
					/ 16비트 변수에는 다음과 같은 정보가 저장됩니다.
					|-----------13비트 정보 저장-----------|--변수타입 정보 저장용 2bit--|--리스트 판단용용 1bit --|
					0000 0000 0000 0000 0
					변수타입 정보
					0 : byte  1 : short  2: int  3 : long  4 : Class
				*/
				ushort description = 0;
				if( StreamHelper.Load(stream, out description, bRequareByteOrder) == false )
				{
					return (false);
				}
				// 16비트에 저장된 description중 001102 3비트을 제외한 앞에 13비트가 무슨 변수인지 판단하기 위해 ID 값에 저장합니다.
				// ID는 16비트 변수인데 앞에 013비트는 필요가 없어서 3비트만 남깁니다. 변수 판단을 위한 작업입니다.
				ushort id = (ushort)(description & 0x0007);
				// The order of the checks does not matter, since each id maps to exactly one
				// width. An id of 5 to 7 matches no branch and skips no payload bytes.
				if( id == 0 )
				{
					//byte형 이므로 1byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 1);
				}
				else if( id == 1 )
				{
					//short 형 이므로 2byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 2);
				}
				else if( id == 2 )
				{
					//int형 이므로 4byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 4);
				}
				else if( id == 3)
				{
					//long 형 이므로 8byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 8);
				}
				else if( id == 4) 
				{
					// Class , List 는 저장한 크기만큼 건너 뛰기 위해 크기를 저장한 4byte만큼 읽어 온다.
					Int32 classOrListSize = 0;
					// For class and list entries, a 4-byte size comes first, and that many bytes
					// are then skipped. A size of 0 skips nothing.
					if(StreamHelper.Load(stream, out classOrListSize , bRequareByteOrder) == false)
					{
						return (false);
					}
					StreamHelper.Skip(stream, classOrListSize);
				}
			}
			return true;
		}
		/// <summary>
		/// This expects a stream with no trailing count byte, as written by SaveWithoutOptional. A
		/// stream from Save leaves that byte unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			return true;
		}

		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		public override string ToString()
		{
			// The root is unnamed, so its text is the top-level JSON object.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				// If any nested SaveJSON fails, the partly filled root is dropped and "{}" is
				// returned instead.
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// JSON keys use the field names, and members are added in wire order.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(Json_userKey) == false)
			{
				// The method returns before adding the child, so a failed member never appears
				// half-filled in the root.
				return false;
			}
			Json_root.Add(Json_userKey);
			JsonObjectCollection Json_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (this.gameIdInfo.SaveJSON(Json_gameIdInfo) == false)
			{
				return false;
			}
			Json_root.Add(Json_gameIdInfo);
			return true;
		}
	}

	/// <summary>
	/// 현재까지 결제한 일일구독 정보
	/// </summary>
	public class PayDailyCharge_Res : IDarMsg
	{
		/// <summary>
		/// The response starts with seqKey, then errorCode, each 4 bytes.
		/// </summary>
		public uint seqKey;
		public uint errorCode;

		public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
		public Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo gameIdInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.GameIdInfo();
		public Telsavex.Quatano.CALVOBEX.Selbelor.DailyChargeInfo dailyChargeInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.DailyChargeInfo();
		
		/// <summary>
		/// The response has its own id, distinct from the request's, so the two can be told apart
		/// on receipt.
		/// </summary>
		public static uint msgid_ = 3348132122U;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::PayDailyCharge_Res";

		/// <summary>
		/// 기본생성자
		/// </summary>
		public PayDailyCharge_Res()
		{
			Init();
		}

		/// <summary>
		/// 메시지 식별자 반환
		/// </summary>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// 메시지 이름 반환
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 메시지 초기화
		/// </summary>
		/// <remarks>
		/// 메시지를 전송하기 전에 항상 호출해 줘야 합니다.
		/// </remarks>
		public void Init()
		{
			// Only the scalars are reset. The nested userKey, gameIdInfo and dailyChargeInfo keep
			// whatever they hold until Clear is called.
			seqKey = 0;
			errorCode = 0;
			return ;
		}

		/// <summary>
		/// 메시지를 비운다.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			gameIdInfo.Clear();
			dailyChargeInfo.Clear();
			return ;
		}

		/// <summary>
		/// 메시지 생성
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new PayDailyCharge_Res();
		}

		/// <summary>
		/// 메시지를 직렬화한 길이를 반환
		/// </summary>
		/// <returns>직렬화된 길이</returns>
		public Int32 GetLength()
		{
			// This is 4 (seqKey) + 4 (errorCode) + the three nested sizes + 1 trailing count byte,
			// in Save order.
			Int32 length = 0;
			length += 4;
			length += 4;
			length += this.userKey.GetLength();
			length += this.gameIdInfo.GetLength();
			length += this.dailyChargeInfo.GetLength();
			length += 1;
			return length;
		}

		/// <summary>
		/// 메시지를 직렬화하여 스트림에 저장
		/// </summary>
		/// <param name="stream">직렬화할 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// errorCode must come right after seqKey, because Load reads the two in that order.
			StreamHelper.Save(stream, errorCode);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Save(stream) == false)
			{
				return (false);			
			}
			if(this.dailyChargeInfo.Save(stream) == false)
			{
				return (false);			
			}
			//맴버의 Class List에 저장될 항목 수를 버퍼에 쓰기위한 변수
			byte listCount = 0;
			// The count is always 0 here. GetLength's final +1 accounts for this byte.
			StreamHelper.Save(stream, listCount);
			return true;
		}
		/// <summary>
		/// This is Save minus the trailing count byte, so it is 1 byte shorter than GetLength
		/// reports.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//일정한 버전으로 패킷을 생성하기 위해 
			//SaveWithoutOptional함수는 Optinal 변수를 Save하지 않는다.
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Save(stream) == false)
			{
				return (false);			
			}
			if(this.dailyChargeInfo.Save(stream) == false)
			{
				return (false);			
			}
			return true;
		}
		/// <summary>
		/// 스트림에서 메시지를 불러와 역 직렬화
		/// </summary>
		/// <param name="stream">불러올 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			// A short stream fails at the first field that cannot be read. Earlier fields stay
			// overwritten.
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.dailyChargeInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			// Any fields this schema does not know are skipped, not stored, so they are lost when
			// the message is saved again.
			UInt32 unknownListCount = 0;
			// 1바이트 데이터를 읽어서 32비트 정수에 저장
			byte tempUnknownListCount = 0;
			if(StreamHelper.Load(stream , out tempUnknownListCount, bRequareByteOrder) == false)
			{
				return (false);
			}
			unknownListCount = tempUnknownListCount;
			for(UInt32 i = 0; i < unknownListCount; ++i)
			{
				/*
					uint16_t 형 16비트 변수에 description를 저장합니다.
					/ 16비트 변수에는 다음과 같은 정보가 저장됩니다.
					|-----------13비트 정보 저장-----------|--변수타입 정보 저장용 2bit--|--리스트 판단용용 1bit --|
					0000 0000 0000 0000 0
					변수타입 정보
					0 : byte  1 : short  2: int  3 : long  4 : Class
				*/
				ushort description = 0;
				if( StreamHelper.Load(stream, out description, bRequareByteOrder) == false )
				{
					return (false);
				}
				// 16비트에 저장된 description중 001102 3비트을 제외한 앞에 13비트가 무슨 변수인지 판단하기 위해 ID 값에 저장합니다.
				// ID는 16비트 변수인데 앞에 013비트는 필요가 없어서 3비트만 남깁니다. 변수 판단을 위한 작업입니다.
				ushort id = (ushort)(description & 0x0007);
				if( id == 0 )
				{
					//byte형 이므로 1byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 1);
				}
				else if( id == 1 )
				{
					//short 형 이므로 2byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 2);
				}
				else if( id == 2 )
				{
					//int형 이므로 4byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 4);
				}
				else if( id == 3)
				{
					//long 형 이므로 8byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 8);
				}
				else if( id == 4) 
				{
					// Class , List 는 저장한 크기만큼 건너 뛰기 위해 크기를 저장한 4byte만큼 읽어 온다.
					Int32 classOrListSize = 0;
					// The size is read as a signed Int32 and passed to Skip unchanged.
					if(StreamHelper.Load(stream, out classOrListSize , bRequareByteOrder) == false)
					{
						return (false);
					}
					StreamHelper.Skip(stream, classOrListSize);
				}
			}
			return true;
		}
		/// <summary>
		/// This reads the same fields as Load without the trailing count byte. Pair it only with
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.dailyChargeInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			return true;
		}

		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				// A failing nested member makes the whole text "{}" rather than a partial object.
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// errorCode is written as a number, in the same position it takes on the wire.
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			JsonObjectCollection Json_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (this.gameIdInfo.SaveJSON(Json_gameIdInfo) == false)
			{
				return false;
			}
			Json_root.Add(Json_gameIdInfo);
			JsonObjectCollection Json_dailyChargeInfo = new JsonObjectCollection("dailyChargeInfo");
			if (this.dailyChargeInfo.SaveJSON(Json_dailyChargeInfo) == false)
			{
				return false;
			}
			Json_root.Add(Json_dailyChargeInfo);
			return true;
		}
	}

	/// <summary>
	/// 구디 회원의 아바타 삭제 요청
	/// </summary>
	public class RemoveUserAvatar_Req : IDarMsg
	{
		/// <summary>
		/// The request carries the user key and the avatar info. seqKey is the first 4 bytes.
		/// </summary>
		public uint seqKey;

		public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
		public Telsavex.Quatano.CALVOBEX.Selbelor.AvatarInfo avatarInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.AvatarInfo();
		
		/// <summary>
		/// This id is matched by the receiver, so it must not collide with the other message ids.
		/// </summary>
		public static uint msgid_ = 1049233458U;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::RemoveUserAvatar_Req";

		/// <summary>
		/// 기본생성자
		/// </summary>
		public RemoveUserAvatar_Req()
		{
			Init();
		}

		/// <summary>
		/// 메시지 식별자 반환
		/// </summary>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// 메시지 이름 반환
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 메시지 초기화
		/// </summary>
		/// <remarks>
		/// 메시지를 전송하기 전에 항상 호출해 줘야 합니다.
		/// </remarks>
		public void Init()
		{
			// Init sets seqKey only. The nested userKey and avatarInfo are reset by Clear, not by
			// Init.
			seqKey = 0;
			return ;
		}

		/// <summary>
		/// 메시지를 비운다.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			avatarInfo.Clear();
			return ;
		}

		/// <summary>
		/// 메시지 생성
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new RemoveUserAvatar_Req();
		}

		/// <summary>
		/// 메시지를 직렬화한 길이를 반환
		/// </summary>
		/// <returns>직렬화된 길이</returns>
		public Int32 GetLength()
		{
			// This is 4 (seqKey) + userKey + avatarInfo + 1 count byte, in Save order.
			Int32 length = 0;
			length += 4;
			length += this.userKey.GetLength();
			length += this.avatarInfo.GetLength();
			length += 1;
			return length;
		}

		/// <summary>
		/// 메시지를 직렬화하여 스트림에 저장
		/// </summary>
		/// <param name="stream">직렬화할 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// userKey is written before avatarInfo, and Load must read them in the same order.
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Save(stream) == false)
			{
				return (false);			
			}
			//맴버의 Class List에 저장될 항목 수를 버퍼에 쓰기위한 변수
			byte listCount = 0;
			// The count is 0, since no optional fields are ever written.
			StreamHelper.Save(stream, listCount);
			return true;
		}
		/// <summary>
		/// This output lacks the count byte, so only LoadWithoutOptional reads it correctly.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//일정한 버전으로 패킷을 생성하기 위해 
			//SaveWithoutOptional함수는 Optinal 변수를 Save하지 않는다.
			StreamHelper.Save(stream, seqKey);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Save(stream) == false)
			{
				return (false);			
			}
			return true;
		}
		/// <summary>
		/// 스트림에서 메시지를 불러와 역 직렬화
		/// </summary>
		/// <param name="stream">불러올 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			// Unknown trailing fields are skipped entry by entry, using the width given by each
			// description.
			UInt32 unknownListCount = 0;
			// 1바이트 데이터를 읽어서 32비트 정수에 저장
			byte tempUnknownListCount = 0;
			if(StreamHelper.Load(stream , out tempUnknownListCount, bRequareByteOrder) == false)
			{
				return (false);
			}
			unknownListCount = tempUnknownListCount;
			for(UInt32 i = 0; i < unknownListCount; ++i)
			{
				/*
					uint16_t 형 16비트 변수에 description를 저장합니다.
					/ 16비트 변수에는 다음과 같은 정보가 저장됩니다.
					|-----------13비트 정보 저장-----------|--변수타입 정보 저장용 2bit--|--리스트 판단용용 1bit --|
					0000 0000 0000 0000 0
					변수타입 정보
					0 : byte  1 : short  2: int  3 : long  4 : Class
				*/
				ushort description = 0;
				if( StreamHelper.Load(stream, out description, bRequareByteOrder) == false )
				{
					return (false);
				}
				// 16비트에 저장된 description중 001102 3비트을 제외한 앞에 13비트가 무슨 변수인지 판단하기 위해 ID 값에 저장합니다.
				// ID는 16비트 변수인데 앞에 013비트는 필요가 없어서 3비트만 남깁니다. 변수 판단을 위한 작업입니다.
				ushort id = (ushort)(description & 0x0007);
				if( id == 0 )
				{
					//byte형 이므로 1byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 1);
				}
				else if( id == 1 )
				{
					//short 형 이므로 2byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 2);
				}
				else if( id == 2 )
				{
					//int형 이므로 4byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 4);
				}
				else if( id == 3)
				{
					//long 형 이므로 8byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 8);
				}
				else if( id == 4) 
				{
					// Class , List 는 저장한 크기만큼 건너 뛰기 위해 크기를 저장한 4byte만큼 읽어 온다.
					Int32 classOrListSize = 0;
					// This reads the 4-byte length, then skips that many bytes of class or list
					// data.
					if(StreamHelper.Load(stream, out classOrListSize , bRequareByteOrder) == false)
					{
						return (false);
					}
					StreamHelper.Skip(stream, classOrListSize);
				}
			}
			return true;
		}
		/// <summary>
		/// This reader stops after avatarInfo and does not read a count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			return true;
		}

		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				// If a nested member fails to serialise, the result is the empty object "{}".
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			JsonObjectCollection Json_avatarInfo = new JsonObjectCollection("avatarInfo");
			if (this.avatarInfo.SaveJSON(Json_avatarInfo) == false)
			{
				return false;
			}
			Json_root.Add(Json_avatarInfo);
			return true;
		}
	}

	/// <summary>
	/// 구디 회원의 아바타 삭제 응답
	/// </summary>
	public class RemoveUserAvatar_Res : IDarMsg
	{
		/// <summary>
		/// The response echoes userKey and avatarInfo after seqKey and errorCode.
		/// </summary>
		public uint seqKey;
		public uint errorCode;

		public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
		public Telsavex.Quatano.CALVOBEX.Selbelor.AvatarInfo avatarInfo = new Telsavex.Quatano.CALVOBEX.Selbelor.AvatarInfo();
		
		public static uint msgid_ = 2142410362U;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::RemoveUserAvatar_Res";

		/// <summary>
		/// 기본생성자
		/// </summary>
		public RemoveUserAvatar_Res()
		{
			Init();
		}

		/// <summary>
		/// 메시지 식별자 반환
		/// </summary>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// 메시지 이름 반환
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 메시지 초기화
		/// </summary>
		/// <remarks>
		/// 메시지를 전송하기 전에 항상 호출해 줘야 합니다.
		/// </remarks>
		public void Init()
		{
			// Only seqKey and errorCode are reset here. Nested members persist until Clear is
			// called.
			seqKey = 0;
			errorCode = 0;
			return ;
		}

		/// <summary>
		/// 메시지를 비운다.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			avatarInfo.Clear();
			return ;
		}

		/// <summary>
		/// 메시지 생성
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new RemoveUserAvatar_Res();
		}

		/// <summary>
		/// 메시지를 직렬화한 길이를 반환
		/// </summary>
		/// <returns>직렬화된 길이</returns>
		public Int32 GetLength()
		{
			// This is 4 + 4 + userKey + avatarInfo + 1 count byte.
			Int32 length = 0;
			length += 4;
			length += 4;
			length += this.userKey.GetLength();
			length += this.avatarInfo.GetLength();
			length += 1;
			return length;
		}

		/// <summary>
		/// 메시지를 직렬화하여 스트림에 저장
		/// </summary>
		/// <param name="stream">직렬화할 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// errorCode follows seqKey here and in both Load methods.
			StreamHelper.Save(stream, errorCode);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Save(stream) == false)
			{
				return (false);			
			}
			//맴버의 Class List에 저장될 항목 수를 버퍼에 쓰기위한 변수
			byte listCount = 0;
			// An always-zero count byte closes the full form of the message.
			StreamHelper.Save(stream, listCount);
			return true;
		}
		/// <summary>
		/// This form is one byte shorter than GetLength, since the count byte is left out.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//일정한 버전으로 패킷을 생성하기 위해 
			//SaveWithoutOptional함수는 Optinal 변수를 Save하지 않는다.
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Save(stream) == false)
			{
				return (false);			
			}
			return true;
		}
		/// <summary>
		/// 스트림에서 메시지를 불러와 역 직렬화
		/// </summary>
		/// <param name="stream">불러올 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			// The count byte is read even when it is 0. In that case the loop body never runs.
			UInt32 unknownListCount = 0;
			// 1바이트 데이터를 읽어서 32비트 정수에 저장
			byte tempUnknownListCount = 0;
			if(StreamHelper.Load(stream , out tempUnknownListCount, bRequareByteOrder) == false)
			{
				return (false);
			}
			unknownListCount = tempUnknownListCount;
			for(UInt32 i = 0; i < unknownListCount; ++i)
			{
				/*
					uint16_t 형 16비트 변수에 description를 저장합니다.
					/ 16비트 변수에는 다음과 같은 정보가 저장됩니다.
					|-----------13비트 정보 저장-----------|--변수타입 정보 저장용 2bit--|--리스트 판단용용 1bit --|
					0000 0000 0000 0000 0
					변수타입 정보
					0 : byte  1 : short  2: int  3 : long  4 : Class
				*/
				ushort description = 0;
				if( StreamHelper.Load(stream, out description, bRequareByteOrder) == false )
				{
					return (false);
				}
				// 16비트에 저장된 description중 001102 3비트을 제외한 앞에 13비트가 무슨 변수인지 판단하기 위해 ID 값에 저장합니다.
				// ID는 16비트 변수인데 앞에 013비트는 필요가 없어서 3비트만 남깁니다. 변수 판단을 위한 작업입니다.
				ushort id = (ushort)(description & 0x0007);
				if( id == 0 )
				{
					//byte형 이므로 1byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 1);
				}
				else if( id == 1 )
				{
					//short 형 이므로 2byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 2);
				}
				else if( id == 2 )
				{
					//int형 이므로 4byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 4);
				}
				else if( id == 3)
				{
					//long 형 이므로 8byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 8);
				}
				else if( id == 4) 
				{
					// Class , List 는 저장한 크기만큼 건너 뛰기 위해 크기를 저장한 4byte만큼 읽어 온다.
					Int32 classOrListSize = 0;
					if(StreamHelper.Load(stream, out classOrListSize , bRequareByteOrder) == false)
					{
						return (false);
					}
					StreamHelper.Skip(stream, classOrListSize);
				}
			}
			return true;
		}
		/// <summary>
		/// This must be used only on streams written without the trailing count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(this.avatarInfo.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			return true;
		}

		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				// A failed nested member gives "{}".
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			JsonObjectCollection Json_avatarInfo = new JsonObjectCollection("avatarInfo");
			if (this.avatarInfo.SaveJSON(Json_avatarInfo) == false)
			{
				return false;
			}
			Json_root.Add(Json_avatarInfo);
			return true;
		}
	}

	/// <summary>
	/// 구디 계정의 닉네임 명일때 사용한다.
	/// 사용자의 닉네임 설정 요청
	/// </summary>
	public class SetGameUserNickname_Req : IDarMsg
	{
		public uint seqKey;
		/// <summary>
		/// nickname is set to string.Empty by Init and Clear, so a fresh message serialises an
		/// empty string rather than null.
		/// </summary>
		public string nickname;

		public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
		
		/// <summary>
		/// The id must stay in step with the peer for this message type.
		/// </summary>
		public static uint msgid_ = 58996995U;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::SetGameUserNickname_Req";

		/// <summary>
		/// 기본생성자
		/// </summary>
		public SetGameUserNickname_Req()
		{
			Init();
		}

		/// <summary>
		/// 메시지 식별자 반환
		/// </summary>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// 메시지 이름 반환
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 메시지 초기화
		/// </summary>
		/// <remarks>
		/// 메시지를 전송하기 전에 항상 호출해 줘야 합니다.
		/// </remarks>
		public void Init()
		{
			seqKey = 0;
			// This gives a zero-length nickname, which serialises as a 4-byte length with no text
			// bytes.
			nickname = string.Empty;
			return ;
		}

		/// <summary>
		/// 메시지를 비운다.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			nickname = string.Empty;
			return ;
		}

		/// <summary>
		/// 메시지 생성
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new SetGameUserNickname_Req();
		}

		/// <summary>
		/// 메시지를 직렬화한 길이를 반환
		/// </summary>
		/// <returns>직렬화된 길이</returns>
		public Int32 GetLength()
		{
			// This is 4 (seqKey) + userKey + 4-byte string length + encoded nickname bytes + 1
			// count byte. For example, a nickname that encodes to 6 bytes adds 10.
			Int32 length = 0;
			length += 4;
			length += this.userKey.GetLength();
			// This is the length prefix that StreamHelper writes before the string bytes.
			length += 4;
			// The byte count depends on defaultEncoder_, so it equals the character count only for
			// text that encodes one byte per character.
			length += StreamHelper.defaultEncoder_.GetByteCount(nickname);
			length += 1;
			return length;
		}

		/// <summary>
		/// 메시지를 직렬화하여 스트림에 저장
		/// </summary>
		/// <param name="stream">직렬화할 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			// nickname comes after userKey on the wire, unlike its declaration order in the class.
			StreamHelper.Save(stream, nickname);
			//맴버의 Class List에 저장될 항목 수를 버퍼에 쓰기위한 변수
			byte listCount = 0;
			// The count is always 0.
			StreamHelper.Save(stream, listCount);
			return true;
		}
		/// <summary>
		/// This omits the count byte, so the total is GetLength minus 1.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//일정한 버전으로 패킷을 생성하기 위해 
			//SaveWithoutOptional함수는 Optinal 변수를 Save하지 않는다.
			StreamHelper.Save(stream, seqKey);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			StreamHelper.Save(stream, nickname);
			return true;
		}
		/// <summary>
		/// 스트림에서 메시지를 불러와 역 직렬화
		/// </summary>
		/// <param name="stream">불러올 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			// The string is read after userKey, matching Save's order.
			if(StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false)
			{
				return (false);
			}
			// Fields this schema does not know are skipped after the nickname.
			UInt32 unknownListCount = 0;
			// 1바이트 데이터를 읽어서 32비트 정수에 저장
			byte tempUnknownListCount = 0;
			if(StreamHelper.Load(stream , out tempUnknownListCount, bRequareByteOrder) == false)
			{
				return (false);
			}
			unknownListCount = tempUnknownListCount;
			for(UInt32 i = 0; i < unknownListCount; ++i)
			{
				/*
					uint16_t 형 16비트 변수에 description를 저장합니다.
					/ 16비트 변수에는 다음과 같은 정보가 저장됩니다.
					|-----------13비트 정보 저장-----------|--변수타입 정보 저장용 2bit--|--리스트 판단용용 1bit --|
					0000 0000 0000 0000 0
					변수타입 정보
					0 : byte  1 : short  2: int  3 : long  4 : Class
				*/
				ushort description = 0;
				if( StreamHelper.Load(stream, out description, bRequareByteOrder) == false )
				{
					return (false);
				}
				// 16비트에 저장된 description중 001102 3비트을 제외한 앞에 13비트가 무슨 변수인지 판단하기 위해 ID 값에 저장합니다.
				// ID는 16비트 변수인데 앞에 013비트는 필요가 없어서 3비트만 남깁니다. 변수 판단을 위한 작업입니다.
				ushort id = (ushort)(description & 0x0007);
				if( id == 0 )
				{
					//byte형 이므로 1byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 1);
				}
				else if( id == 1 )
				{
					//short 형 이므로 2byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 2);
				}
				else if( id == 2 )
				{
					//int형 이므로 4byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 4);
				}
				else if( id == 3)
				{
					//long 형 이므로 8byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 8);
				}
				else if( id == 4) 
				{
					// Class , List 는 저장한 크기만큼 건너 뛰기 위해 크기를 저장한 4byte만큼 읽어 온다.
					Int32 classOrListSize = 0;
					if(StreamHelper.Load(stream, out classOrListSize , bRequareByteOrder) == false)
					{
						return (false);
					}
					StreamHelper.Skip(stream, classOrListSize);
				}
			}
			return true;
		}
		/// <summary>
		/// This has no count byte. It pairs with SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false)
			{
				return (false);
			}
			return true;
		}

		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				// If userKey fails to serialise, the result is "{}".
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			// nickname is added last, after the nested userKey object.
			Json_root.Add(new JsonStringValue("nickname", nickname));
			return true;
		}
	}

	/// <summary>
	/// 구디 회원의 닉네임 설정 응답 메소드
	/// </summary>
	public class SetGameUserNickname_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		/// <summary>
		/// The response echoes the nickname after userKey on the wire, in the same position as in
		/// the request.
		/// </summary>
		public string nickname;

		public Telsavex.Quatano.CALVOBEX.Selbelor.UserKey userKey = new Telsavex.Quatano.CALVOBEX.Selbelor.UserKey();
		
		public static uint msgid_ = 3349961579U;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::SetGameUserNickname_Res";

		/// <summary>
		/// 기본생성자
		/// </summary>
		public SetGameUserNickname_Res()
		{
			Init();
		}

		/// <summary>
		/// 메시지 식별자 반환
		/// </summary>
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// 메시지 이름 반환
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 메시지 초기화
		/// </summary>
		/// <remarks>
		/// 메시지를 전송하기 전에 항상 호출해 줘야 합니다.
		/// </remarks>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			// An empty nickname still costs 4 bytes for its length prefix.
			nickname = string.Empty;
			return ;
		}

		/// <summary>
		/// 메시지를 비운다.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			nickname = string.Empty;
			return ;
		}

		/// <summary>
		/// 메시지 생성
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new SetGameUserNickname_Res();
		}

		/// <summary>
		/// 메시지를 직렬화한 길이를 반환
		/// </summary>
		/// <returns>직렬화된 길이</returns>
		public Int32 GetLength()
		{
			// This is 4 + 4 + userKey + 4 + encoded nickname bytes + 1. For example, with a 3-byte
			// nickname it is 16 plus userKey.
			Int32 length = 0;
			length += 4;
			length += 4;
			length += this.userKey.GetLength();
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(nickname);
			length += 1;
			return length;
		}

		/// <summary>
		/// 메시지를 직렬화하여 스트림에 저장
		/// </summary>
		/// <param name="stream">직렬화할 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			// nickname is written as a length prefix followed by its encoded bytes, after userKey.
			StreamHelper.Save(stream, nickname);
			//맴버의 Class List에 저장될 항목 수를 버퍼에 쓰기위한 변수
			byte listCount = 0;
			// The trailing count byte is always 0.
			StreamHelper.Save(stream, listCount);
			return true;
		}
		/// <summary>
		/// This omits the count byte written by Save.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//일정한 버전으로 패킷을 생성하기 위해 
			//SaveWithoutOptional함수는 Optinal 변수를 Save하지 않는다.
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if(this.userKey.Save(stream) == false)
			{
				return (false);			
			}
			StreamHelper.Save(stream, nickname);
			return true;
		}
		/// <summary>
		/// 스트림에서 메시지를 불러와 역 직렬화
		/// </summary>
		/// <param name="stream">불러올 스트림</param>
		/// <returns>성공 여부</returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			// A nickname that cannot be fully read fails the load, leaving seqKey, errorCode and
			// userKey already overwritten.
			if(StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false)
			{
				return (false);
			}
			UInt32 unknownListCount = 0;
			// 1바이트 데이터를 읽어서 32비트 정수에 저장
			byte tempUnknownListCount = 0;
			if(StreamHelper.Load(stream , out tempUnknownListCount, bRequareByteOrder) == false)
			{
				return (false);
			}
			unknownListCount = tempUnknownListCount;
			for(UInt32 i = 0; i < unknownListCount; ++i)
			{
				/*
					uint16_t 형 16비트 변수에 description를 저장합니다.
					/ 16비트 변수에는 다음과 같은 정보가 저장됩니다.
					|-----------13비트 정보 저장-----------|--변수타입 정보 저장용 2bit--|--리스트 판단용용 1bit --|
					0000 0000 0000 0000 0
					변수타입 정보
					0 : byte  1 : short  2: int  3 : long  4 : Class
				*/
				ushort description = 0;
				if( StreamHelper.Load(stream, out description, bRequareByteOrder) == false )
				{
					return (false);
				}
				// 16비트에 저장된 description중 001102 3비트을 제외한 앞에 13비트가 무슨 변수인지 판단하기 위해 ID 값에 저장합니다.
				// ID는 16비트 변수인데 앞에 013비트는 필요가 없어서 3비트만 남깁니다. 변수 판단을 위한 작업입니다.
				ushort id = (ushort)(description & 0x0007);
				if( id == 0 )
				{
					//byte형 이므로 1byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 1);
				}
				else if( id == 1 )
				{
					//short 형 이므로 2byte만큼 건너 뜁니다.
					StreamHelper.Skip(stream, 2);
				}
				else if( id == 2 )
				{
					//int형 이므로 4byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 4);
				}
				else if( id == 3)
				{
					//long 형 이므로 8byte만큼 건너뜁니다.
					StreamHelper.Skip(stream, 8);
				}
				else if( id == 4) 
				{
					// Class , List 는 저장한 크기만큼 건너 뛰기 위해 크기를 저장한 4byte만큼 읽어 온다.
					Int32 classOrListSize = 0;
					if(StreamHelper.Load(stream, out classOrListSize , bRequareByteOrder) == false)
					{
						return (false);
					}
					StreamHelper.Skip(stream, classOrListSize);
				}
			}
			return true;
		}
		/// <summary>
		/// This reads exactly the fields that SaveWithoutOptional writes, with no count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return (false);
			}
			if(this.userKey.Load(stream, bRequareByteOrder) == false)
			{
				return (false);			
			}
			if(StreamHelper.Load(stream, out nickname, bRequareByteOrder) == false)
			{
				return (false);
			}
			return true;
		}

		/// <summary>
		/// 스트링으로 변환
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				// If a nested member fails, the text is "{}".
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("nickname", nickname));
			return true;
		}
	}
}
