/*
 * Carries a result code, a player id and a room id, written to and read from a binary stream in
 * that order, and can be exported as JSON. Save and Load share a layout that ends in an
 * optional-element count byte. Save always sets that byte to zero, and Load uses it to skip
 * entries. SaveWithoutOptional and LoadWithoutOptional use the same fields without that byte.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class JoinRoom_Ans : IDarMsg
	{
		public int eResult;
		public string strPlayerId;
		public uint nRoomId;

		public JoinRoom_Ans() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		public void Init()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nRoomId = default(uint);
		}
		public void Clear()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nRoomId = default(uint);
		}

		public IDarMsg NewInstance()
		{
			return new JoinRoom_Ans();
		}
		
		/// <summary>
		/// eResult and nRoomId take four bytes each, and the string takes a four-byte prefix plus
		/// its encoded bytes. A six-byte id gives 4 + (4 + 6) + 4 + 1 = 19.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32); // eResult
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
			len += sizeof(uint); // nRoomId
			len += sizeof(byte); // header
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult); // eResult
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult); // eResult
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// eResult is read first, matching Save. Bytes are consumed in exactly the order they
			// were written.
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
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

			// When the count is zero the loop does not run, and Load returns true right after the
			// count byte.
			for(uint count_ = 0; count_ < optional_element_count; count_++)
			{
				ushort top;
				if(!StreamHelper.Load(stream, out top, bRequareByteOrder))
				{
					return false;
				}
				// Tags 0 to 3 select fixed sizes of 1, 2, 4 and 8 bytes. Tag 4 selects a
				// length-prefixed entry.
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
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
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
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// eResult goes into JSON as its raw number, with no lookup of what it means.
			Json_root.Add(new JsonNumericValue("eResult", eResult));

			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));

			return true;
		}

		public static uint msgid_ = 3832207308u;
		public static string msgname_ = "Service::Channel::JoinRoom_Ans";
	}
}
