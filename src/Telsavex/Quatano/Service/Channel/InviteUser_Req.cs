/*
 * Carries four strings, strPlayerId, strGameId, strIdTo and strMessage, and serializes them in
 * that order. Save appends a zero count byte; Load reads it back and skips any optional entries it
 * announces. SaveWithoutOptional and LoadWithoutOptional leave the count out on both sides.
 * GetLength matches Save's output byte for byte.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class InviteUser_Req : IDarMsg
	{
		public string strPlayerId;
		public string strGameId;
		public string strIdTo;
		public string strMessage;

		public InviteUser_Req() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			strIdTo = string.Empty;
			strMessage = string.Empty;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			strIdTo = string.Empty;
			strMessage = string.Empty;
		}

		/// <summary>
		/// Returns a fresh message of the same type with default values. Code that holds only an
		/// IDarMsg can use it to get a blank message to load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new InviteUser_Req();
		}
		
		/// <summary>
		/// With encoded sizes of 5, 3, 5 and 0 bytes, the total is (4+5) + (4+3) + (4+5) + (4+0) +
		/// 1 = 30.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strGameId); // strGameId
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strIdTo); // strIdTo
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strMessage); // strMessage
			len += sizeof(byte); // header
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, strGameId); // strGameId
			StreamHelper.Save(stream, strIdTo); // strIdTo
			StreamHelper.Save(stream, strMessage); // strMessage
			
			// A zero count tells Load that no optional entries follow. Load needs this byte to be
			// present to finish successfully.
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, strGameId); // strGameId
			StreamHelper.Save(stream, strIdTo); // strIdTo
			StreamHelper.Save(stream, strMessage); // strMessage
			
			return true;
		}

		/// <summary>
		/// A stream written by SaveWithoutOptional has no count byte, so this method would read
		/// whatever bytes follow as the count.
		/// </summary>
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
			if(!StreamHelper.Load(stream, out strIdTo, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strMessage, bRequareByteOrder))
			{
				return false;
			}

			byte optional_element_count;
			if(!StreamHelper.Load(stream, out optional_element_count, bRequareByteOrder))
			{
				return false;
			}

			// Each entry starts with a two-byte tag. The loop only moves the stream past entries
			// and keeps none of their content.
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
			if(!StreamHelper.Load(stream, out strIdTo, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strMessage, bRequareByteOrder))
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
		/// Adds one JSON string per field under the field's own name, in wire order. It always
		/// returns true.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

			Json_root.Add(new JsonStringValue("strGameId", strGameId));

			Json_root.Add(new JsonStringValue("strIdTo", strIdTo));

			Json_root.Add(new JsonStringValue("strMessage", strMessage));

			return true;
		}

		public static uint msgid_ = 499659210u;
		public static string msgname_ = "Service::Channel::InviteUser_Req";
	}
}
