/*
 * Defines two small messages: a header that carries one sequence key and a heartbeat that carries
 * nothing. Neither declares an optional field, so Save writes a zero count. Load still reads
 * whatever count comes in and skips each field by the size its type code gives, which lets it pass
 * over extra fields from a sender. Each GetLength returns exactly the bytes its Save writes.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.GLSServer
{
	///
	/// 메시지헤드
	/// 
	public class _GMSHeader : IDarMsg
	{
		/// <summary>
		/// Written as 4 bytes by Save and as a JSON number by SaveJSON.
		/// </summary>
		public uint	seqKey;
		public _GMSHeader()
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

		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
		}

		public IDarMsg NewInstance()
		{
			return new _GMSHeader();
		}

		public int GetLength()
		{
			int length = 0;
			// 4 bytes for seqKey and 1 for the zero count, so the header is always 5 bytes.
			length += 4;
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; i++)
			{
				ushort indexType = 0;
				if (!StreamHelper.Load(stream, out indexType, bRequareByteOrder))
					return false;
				// With no known index, only the low 3 type bits decide how far to skip: types 0 to
				// 3 skip 1, 2, 4 or 8 bytes.
				ushort type = (ushort)(indexType&0x07);
				if (0 == type)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (1 == type)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (2 == type)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (3 == type)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (4 == type)
				{
					// A type-4 field starts with an Int32 length, and that many bytes are skipped
					// after it.
					Int32 n = 0;
					if (!StreamHelper.Load(stream, out n, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, n);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads only seqKey with no count byte, so it pairs only with SaveWithoutOptional.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (!SaveJSON(root))
				return "{}";
			return root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Unlike the 64-bit ids in the user keys, this uint goes in as a numeric value, not as
			// text.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			return true;
		}
		///	메시지 아이디
		public static uint msgid_ = 2435092484;
		///	메시지 이름
		public static string msgname_ = "GLSServer::_GMSHeader";
	}

	/// <summary>
	/// Has no fields, so its full saved form is one zero byte for the optional count, and its
	/// WithoutOptional form is no bytes at all.
	/// </summary>
	public class GMS_HeartBeat : IDarMsg  
	{
		public GMS_HeartBeat()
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

		public void Init()
		{
		}

		public void Clear()
		{
		}

		public IDarMsg NewInstance()
		{
			return new GMS_HeartBeat();
		}

		public int GetLength()
		{
			int length = 0;
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Even with no fields, Load needs the count byte and returns false if it cannot be
			// read.
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; i++)
			{
				ushort indexType = 0;
				if (!StreamHelper.Load(stream, out indexType, bRequareByteOrder))
					return false;
				ushort type = (ushort)(indexType&0x07);
				if (0 == type)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (1 == type)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (2 == type)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (3 == type)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (4 == type)
				{
					Int32 n = 0;
					if (!StreamHelper.Load(stream, out n, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, n);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (!SaveJSON(root))
				return "{}";
			return root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Adds no members, so ToString always serializes an empty collection.
			return true;
		}
		///	메시지 아이디
		public static uint msgid_ = 3093128728;
		///	메시지 이름
		public static string msgname_ = "GLSServer::GMS_HeartBeat";
	}
}
