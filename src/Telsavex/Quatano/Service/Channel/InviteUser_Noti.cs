/*
 * Carries a sender id, a message text and two unsigned ids, and moves them between fields, a
 * binary stream and JSON. The field order in Save, SaveWithoutOptional, Load and
 * LoadWithoutOptional is the wire order and must stay the same in all four. Reordering it in one
 * method breaks reading of data written by another. Only Save and Load handle the trailing
 * optional-element count.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class InviteUser_Noti : IDarMsg
	{
		public string strIdFrom;
		public string strMessage;
		public uint nChannelId;
		public uint nRoomId;

		/// <summary>
		/// Calls Init, so a new message starts with empty strings and zero ids rather than nulls.
		/// </summary>
		public InviteUser_Noti() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		public void Init()
		{
			strIdFrom = string.Empty;
			strMessage = string.Empty;
			nChannelId = default(uint);
			nRoomId = default(uint);
		}
		/// <summary>
		/// Resets to the same state as Init, so one instance can be reused for another message.
		/// </summary>
		public void Clear()
		{
			strIdFrom = string.Empty;
			strMessage = string.Empty;
			nChannelId = default(uint);
			nRoomId = default(uint);
		}

		public IDarMsg NewInstance()
		{
			return new InviteUser_Noti();
		}
		
		/// <summary>
		/// Each string costs a four-byte prefix plus its encoded size, each id costs four bytes,
		/// and the count byte adds one. Two empty strings give 4 + 4 + 4 + 4 + 1 = 17.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strIdFrom); // strIdFrom
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strMessage); // strMessage
			len += sizeof(uint); // nChannelId
			len += sizeof(uint); // nRoomId
			len += sizeof(byte); // header
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strIdFrom); // strIdFrom
			StreamHelper.Save(stream, strMessage); // strMessage
			StreamHelper.Save(stream, nChannelId); // nChannelId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strIdFrom); // strIdFrom
			StreamHelper.Save(stream, strMessage); // strMessage
			StreamHelper.Save(stream, nChannelId); // nChannelId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strIdFrom, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strMessage, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nChannelId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}

			byte optional_element_count;
			if(!StreamHelper.Load(stream, out optional_element_count, bRequareByteOrder))
			{
				return false;
			}

			// The count is a single byte, so at most 255 entries are stepped over. None of their
			// data is kept.
			for(uint count_ = 0; count_ < optional_element_count; count_++)
			{
				ushort top;
				if(!StreamHelper.Load(stream, out top, bRequareByteOrder))
				{
					return false;
				}
				const int TYPE_MASK = (1 << 3) - 1;
				ushort type_ = (ushort)(top & TYPE_MASK);
				if(type_ == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(type_ == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(type_ == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(type_ == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(type_ == 4)
				{
					// A type 4 entry carries its own Int32 length. That length is read first, and
					// then that many bytes are skipped.
					Int32 length_ = 0;
					if(!StreamHelper.Load(stream, out length_, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, length_);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strIdFrom, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strMessage, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nChannelId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Renders the fields through SaveJSON. The ids become JSON numbers and the strings become
		/// JSON strings.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strIdFrom", strIdFrom));

			Json_root.Add(new JsonStringValue("strMessage", strMessage));

			Json_root.Add(new JsonNumericValue("nChannelId", nChannelId));

			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));

			return true;
		}

		public static uint msgid_ = 1725507938u;
		public static string msgname_ = "Service::Channel::InviteUser_Noti";
	}
}
