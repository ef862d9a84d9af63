using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	/// <summary>
	/// Request to send a social-network notification to one recipient. Nothing in this class
	/// enforces the length limits noted on the fields; strings are saved at whatever length they
	/// have.
	/// </summary>
	public class SendFacebookNotificaionInfo : IDarMsg
	{
		public static uint msgid_ = 343449033;
		public static string msgname_ = "Odin::UserManager::SendFacebookNotificaionInfo";

		// 받는 사람의 FB UID
		public long uid;

		// 템플릿 메시지 최대 길이는 256자이다.
		// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
		public string templateMsg;

		// 최대 512바이트
		public string href;

		// 최대 50 바이트
		public string m_ref;


		public SendFacebookNotificaionInfo()
		{
			// Init makes all three strings empty rather than null, before any size count or save.
			Init();
		}


		public UInt32 GetMessageId()
		{
			return msgid_;
		}


		public string GetMessageName()
		{
			return msgname_;
		}


		public void Init() {
			uid = 0;
			templateMsg = string.Empty;
			href = string.Empty;
			m_ref = string.Empty;
		}


		public void Clear() {
			uid = 0;
			templateMsg = string.Empty;
			href = string.Empty;
			m_ref = string.Empty;
		}


		public IDarMsg NewInstance()
		{
			return new SendFacebookNotificaionInfo();
		}


		public int GetLength()
		{
			// Each string costs its encoded byte count plus a 4-byte length prefix. With all three
			// strings empty the total is 8+4+4+4+1 = 21 bytes; an href that encodes to 10 bytes
			// raises it to 31.
			int size_ = 0;

			// 받는 사람의 FB UID
			size_ += 8;

			// 템플릿 메시지 최대 길이는 256자이다.
			// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
			size_ += StreamHelper.defaultEncoder_.GetByteCount(templateMsg);
			size_ += 4; // string length bytes

			// 최대 512바이트
			size_ += StreamHelper.defaultEncoder_.GetByteCount(href);
			size_ += 4; // string length bytes

			// 최대 50 바이트
			size_ += StreamHelper.defaultEncoder_.GetByteCount(m_ref);
			size_ += 4; // string length bytes

			
			// Tags
			size_ += 1;

			return size_;
		}


		public bool Save(BinaryWriter stream)
		{
			// 받는 사람의 FB UID
			StreamHelper.Save(stream, uid);

			// 템플릿 메시지 최대 길이는 256자이다.
			// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
			StreamHelper.Save(stream, templateMsg);

			// 최대 512바이트
			StreamHelper.Save(stream, href);

			// 최대 50 바이트
			StreamHelper.Save(stream, m_ref);

			
			// Optional Tags
			byte tagCount_ = 0;

			StreamHelper.Save(stream, tagCount_);

			return true;
		}


		/// <summary>
		/// Writes the same bytes as Save but without the trailing tag count, so GetLength is one
		/// more than what this writes.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// 받는 사람의 FB UID
			StreamHelper.Save(stream, uid);

			// 템플릿 메시지 최대 길이는 256자이다.
			// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
			StreamHelper.Save(stream, templateMsg);

			// 최대 512바이트
			StreamHelper.Save(stream, href);

			// 최대 50 바이트
			StreamHelper.Save(stream, m_ref);




			return true;
		}


		/// <summary>
		/// Reads fields in Save's order. A false return can leave earlier fields already replaced.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// 받는 사람의 FB UID
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}

			// 템플릿 메시지 최대 길이는 256자이다.
			// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
			if (StreamHelper.Load(stream, out templateMsg, bRequareByteOrder) == false)
			{
				return false;
			}

			// 최대 512바이트
			if (StreamHelper.Load(stream, out href, bRequareByteOrder) == false)
			{
				return false;
			}

			// 최대 50 바이트
			if (StreamHelper.Load(stream, out m_ref, bRequareByteOrder) == false)
			{
				return false;
			}
			


			// Optional Tags
			byte TagCount_ = 0;
			if (!StreamHelper.Load(stream, out TagCount_, bRequareByteOrder))
			{
				return false;
			}
			// TagCount_ is a single byte, so at most 255 tags are skipped.
			for (uint i = 0; i < TagCount_; ++i)
			{
				ushort Temp_ = 0;
				if (!StreamHelper.Load(stream, out Temp_, bRequareByteOrder))
				{
					return false;
				}
				
				ushort type_ = (ushort)(Temp_ & MsgConst.SERIAL_BITMASK_TYPE);

				if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_ONE_BYTE)
				{
					StreamHelper.Skip(stream, 1);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_TWO_BYTE)
				{
					StreamHelper.Skip(stream, 2);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_FOUR_BYTE)
				{
					StreamHelper.Skip(stream, 4);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_EIGHT_BYTE)
				{
					StreamHelper.Skip(stream, 8);
				}
				else  if (type_ == (ushort)eSERIAL_TYPE.SERIAL_TYPE_VARIABLE_LENGTH)
				{
					int cnt_ = 0;

					if (!StreamHelper.Load(stream, out cnt_, bRequareByteOrder))
					{
						return false;
					}

					StreamHelper.Skip(stream, cnt_);
				}
			}
			
			return true;
		}


		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// 받는 사람의 FB UID
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}

			// 템플릿 메시지 최대 길이는 256자이다.
			// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
			if (StreamHelper.Load(stream, out templateMsg, bRequareByteOrder) == false)
			{
				return false;
			}

			// 최대 512바이트
			if (StreamHelper.Load(stream, out href, bRequareByteOrder) == false)
			{
				return false;
			}

			// 최대 50 바이트
			if (StreamHelper.Load(stream, out m_ref, bRequareByteOrder) == false)
			{
				return false;
			}



			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection JSON_root = new JsonObjectCollection();

			if (!SaveJSON(JSON_root))
			{
				return "{}";
			}

			return JSON_root.ToString();
		}


		/// <summary>
		/// uid is written as a JSON string so readers that parse numbers as doubles do not round
		/// its 64-bit value.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// 받는 사람의 FB UID
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));

			// 템플릿 메시지 최대 길이는 256자이다.
			// 템플릿 메시지에는 {*actor*} 이외의 변수 사용이 불가능하다.
			Json_root.Add(new JsonStringValue("templateMsg", templateMsg));

			// 최대 512바이트
			Json_root.Add(new JsonStringValue("href", href));

			// 최대 50 바이트
			Json_root.Add(new JsonStringValue("m_ref", m_ref));


			return true;
		}



	}

}
