/*
 * Builds the same message shape as the plain user key, but it writes a second, string id right
 * after the 64-bit id and before the optional-field count. Because of that, its bytes do not line
 * up with the plain key's. Save and Load still carry the address as optional field 7732, and Load
 * skips any other optional field by its type code. GetLength mirrors Save byte for byte, and the
 * WithoutOptional pair moves the two ids with no count byte.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	public class UserKeyEx : IDarMsg
	{
		public Int64	uid;	// sefl. unique
		public string	suid;	// sefl. unique
		public string	clientIP;	// ipv4
		public UserKeyEx()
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
			suid = string.Empty;
			clientIP = string.Empty;
		}

		public void Clear()
		{
			uid = 0L;
			suid = string.Empty;
			clientIP = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new UserKeyEx();
		}

		public int GetLength()
		{
			int length = 0;
			length += 8;
			// The string id is counted as 4 bytes plus its encoded bytes, with no field length of
			// its own; a 5-byte suid and an 8-byte address give 8+4+5+1+2+4+4+8 = 36.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(suid);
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
			// suid must be written before the count byte, because Load reads it in exactly this
			// place.
			StreamHelper.Save(stream, suid);
			byte count = 1;
			StreamHelper.Save(stream, count);
			ushort indexType = (7732 << 3) + 4;
			StreamHelper.Save(stream, indexType);
			UInt32 fieldLen = (UInt32)(StreamHelper.defaultEncoder_.GetByteCount(clientIP) + 4);
			StreamHelper.Save(stream, fieldLen);
			StreamHelper.Save(stream, clientIP);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, suid);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out suid, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; i++)
			{
				ushort indexType = 0;
				if (!StreamHelper.Load(stream, out indexType, bRequareByteOrder))
					return false;
				// Shifting right by 3 recovers the field index and the low 3 bits give the type,
				// so 61860 becomes index 7732 and type 4.
				ushort index = (ushort)(indexType>>3);
				ushort type = (ushort)(indexType&0x07);
				if (7732 == index)
				{
					UInt32 n;
					// The field length is read only to move past it; the address itself is read
					// next.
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
						// A type-4 field that is not known here starts with an Int32 byte count,
						// and that many bytes are skipped.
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
			if (!StreamHelper.Load(stream, out suid, bRequareByteOrder))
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
			Json_root.Add(new JsonStringValue("suid", suid));
			Json_root.Add(new JsonStringValue("clientIP", clientIP));
			return true;
		}
		///	메시지 아이디
		public static uint msgid_ = 1974649031;
		///	메시지 이름
		public static string msgname_ = "CALVOBEX::Selbelor::UserKeyEx";
	}
}
