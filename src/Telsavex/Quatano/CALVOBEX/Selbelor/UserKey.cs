/*
 * Carries a 64-bit user id and a client address string as one message with a fixed id and name.
 * Save writes the id, then a one-byte count of optional fields, then the address as optional field
 * 7732. Load reads that layout back and passes over any other optional field by the size its type
 * code implies. GetLength must stay in step with Save, and the WithoutOptional pair moves only the
 * id, so both ends must use the same pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	public class UserKey : IDarMsg
	{
		public Int64	uid;	// sefl. unique
		public string	clientIP;	// ipv4
		public UserKey()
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
			uid = 0L;
			clientIP = string.Empty;
		}

		public void Clear()
		{
			uid = 0L;
			clientIP = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new UserKey();
		}

		public int GetLength()
		{
			int length = 0;
			// Counts follow Save: 8 for uid, 1 for the count, 2 for the index-type word, 4 for
			// fieldLen, and 4 more beside the address bytes; an address of 8 encoded bytes gives
			// 27.
			length += 8;
			length += 1;
			length += 2;
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(clientIP);
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			byte count = 1;
			StreamHelper.Save(stream, count);
			// Index sits in the upper 13 bits and the type code in the low 3: 7732 << 3 is 61856,
			// plus type 4 gives 61860, which Load splits back into index 7732 and type 4.
			ushort indexType = (7732 << 3) + 4;
			StreamHelper.Save(stream, indexType);
			// Counts 4 bytes beyond the encoded address, as GetLength does; an 8-byte address
			// gives 12.
			UInt32 fieldLen = (UInt32)(StreamHelper.defaultEncoder_.GetByteCount(clientIP) + 4);
			StreamHelper.Save(stream, fieldLen);
			StreamHelper.Save(stream, clientIP);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// A failed read returns false at once, and fields read before it stay overwritten.
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; i++)
			{
				ushort indexType = 0;
				if (!StreamHelper.Load(stream, out indexType, bRequareByteOrder))
					return false;
				ushort index = (ushort)(indexType>>3);
				ushort type = (ushort)(indexType&0x07);
				if (7732 == index)
				{
					UInt32 n;
					if (!StreamHelper.Load(stream, out n, bRequareByteOrder))
						return false;
					if (!StreamHelper.Load(stream, out clientIP, bRequareByteOrder))
						return false;

				}
				else
				{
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
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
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
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			Json_root.Add(new JsonStringValue("clientIP", clientIP));
			return true;
		}
		///	메시지 아이디
		public static uint msgid_ = 885509602;
		///	메시지 이름
		public static string msgname_ = "CALVOBEX::Selbelor::UserKey";
	}
}
