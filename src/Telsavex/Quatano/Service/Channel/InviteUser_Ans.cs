/*
 * Holds a result code and a player id string, and turns them into a binary stream and back, or
 * into JSON. Save writes the two fields and then a zero count byte for optional elements, and
 * GetLength sizes exactly that output. Load reads the fields and the count, then steps over any
 * optional entries. SaveWithoutOptional and LoadWithoutOptional drop the count byte, so each
 * writer must be paired with its own reader.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class InviteUser_Ans : IDarMsg
	{
		public int eResult;
		public string strPlayerId;

		public InviteUser_Ans() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		public void Init()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
		}
		public void Clear()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new InviteUser_Ans();
		}
		
		/// <summary>
		/// Sums the bytes Save emits: four for eResult, a four-byte prefix plus the encoded bytes
		/// of strPlayerId, and one count byte. An id that encodes to 3 bytes gives 4 + 4 + 3 + 1 =
		/// 12. SaveWithoutOptional writes one byte fewer than this.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32); // eResult
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
			len += sizeof(byte); // header
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult); // eResult
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult); // eResult
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			
			return true;
		}

		/// <summary>
		/// Returns false at the first read that fails. Fields read before the failure keep their
		/// new values. bRequareByteOrder is passed unchanged to every read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}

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
				// Only the low three bits of the tag choose how much to skip. For a tag of 10, 10
				// & 7 = 2, so four bytes are skipped. Values 5 to 7 consume nothing past the tag.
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
			Json_root.Add(new JsonNumericValue("eResult", eResult));

			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

			return true;
		}

		/// <summary>
		/// Static and writable, so assigning it changes what GetMessageId returns for every
		/// instance.
		/// </summary>
		public static uint msgid_ = 2336218580u;
		public static string msgname_ = "Service::Channel::InviteUser_Ans";
	}
}
