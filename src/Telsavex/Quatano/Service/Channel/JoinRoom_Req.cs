/*
 * Carries strPlayerId, strGameId, nRoomId and strPwd and serializes them in that order, with the
 * room id as four bytes between two strings. Save and Load add and consume a trailing
 * optional-element count. SaveWithoutOptional and LoadWithoutOptional write and read the four
 * fields alone. ToString and SaveJSON expose all four fields, strPwd included.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class JoinRoom_Req : IDarMsg
	{
		public string strPlayerId;
		public string strGameId;
		public uint nRoomId;
		public string strPwd;

		public JoinRoom_Req() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = default(uint);
			strPwd = string.Empty;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = default(uint);
			strPwd = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new JoinRoom_Req();
		}
		
		/// <summary>
		/// Mirrors Save field by field. If a field's type changes in Save, change it here too, or
		/// the computed size will not match the bytes written. Ids of 4 and 2 bytes, any room id
		/// and an empty strPwd give (4+4) + (4+2) + 4 + (4+0) + 1 = 23.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strGameId); // strGameId
			len += sizeof(uint); // nRoomId
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPwd); // strPwd
			len += sizeof(byte); // header
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, strGameId); // strGameId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			StreamHelper.Save(stream, strPwd); // strPwd
			
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		/// <summary>
		/// Writes one byte fewer than GetLength reports, because the count byte is left out.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, strGameId); // strGameId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			StreamHelper.Save(stream, strPwd); // strPwd
			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPwd, bRequareByteOrder))
			{
				return false;
			}

			// Read with the same byte-order flag as the fields. If this byte is missing, Load
			// fails even though all four fields were read.
			byte optional_element_count;
			if(!StreamHelper.Load(stream, out optional_element_count, bRequareByteOrder))
			{
				return false;
			}

			for(uint count_ = 0; count_ < optional_element_count; count_++)
			{
				ushort top;
				if(!StreamHelper.Load(stream, out top, bRequareByteOrder))
				{
					return false;
				}
				// For a tag of 0x0013, 19 & 7 = 3, so eight bytes are skipped. The upper thirteen
				// bits of the tag are ignored here.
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
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPwd, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
		/// <summary>
		/// strPwd is copied into the JSON unchanged, so ToString output contains it.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

			Json_root.Add(new JsonStringValue("strGameId", strGameId));

			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));

			Json_root.Add(new JsonStringValue("strPwd", strPwd));

			return true;
		}

		public static uint msgid_ = 859262668u;
		public static string msgname_ = "Service::Channel::JoinRoom_Req";
	}
}
