/*
 * Holds a request with a sequence key, a user key, a boolean flag and a text address, and converts
 * it to and from a binary stream and a JSON tree. On the wire the order is seqKey, userKey,
 * insertYN, userIP, followed in the Save form by a one-byte optional count of zero. Load reads
 * that count and skips the entries it lists. The WithoutOptional pair stops after userIP. Only the
 * string has a variable length, taken from the shared encoder in StreamHelper.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar{
	public class GetGameUserAssetInfo_Req : IDarMsg
	{
		public uint		seqKey;

		public string userIP;
		public UserKey userKey;
		public bool		insertYN;

		public static uint		msgid_ = 2904201983;
		public static string	msgname_ = "CALVOBEX::CasinoStar::GetGameUserAssetInfo_Req";

		/// <summary>
		/// The key is created here because Init does not touch it, while Clear and the loads call
		/// into it.
		/// </summary>
		public GetGameUserAssetInfo_Req()
		{
			userKey = new UserKey();
			Init();
		}

		public uint		GetMessageId()
		{ return msgid_; }
		public string	GetMessageName()
		{ return msgname_; }

		/// <summary>
		/// userIP starts as an empty string rather than null, so GetLength and Save have a string
		/// to encode from the start.
		/// </summary>
		public void	Init()
		{
			seqKey = (uint)0;
			insertYN = false;
			userIP = string.Empty;
		}

		public void	Clear()
		{
			seqKey = (uint)0;
			userKey.Clear();
			insertYN = false;
			userIP = string.Empty;
		}

		public IDarMsg	NewInstance()
		{
			return new GetGameUserAssetInfo_Req();
		}

		/// <summary>
		/// Example: with a K-byte user key and an address that encodes to 11 bytes, the total is 4
		/// + K + 1 + 4 + 11 + 1 = 21 + K. The string counts 4 bytes on top of its encoded bytes.
		/// </summary>
		public int	GetLength()
		{
			int size_ = 0;
			size_ += 4;				//Uint32
			size_ += userKey.GetLength();		//cwUserKey
			size_ += 1;				//Bool
            size_ += 4;
            size_ += StreamHelper.defaultEncoder_.GetByteCount(userIP);		//##0002#LPCWSTR
			size_ += 1;			//optional flag
			return size_;
		}

		public bool	Save( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(!userKey.Save(stream)) { return false; }
			// The flag goes after the key and before the string; Load reads in this same order.
			StreamHelper.Save(stream, insertYN);
			StreamHelper.Save(stream, userIP);
			byte _optional_count_ = 0;
			StreamHelper.Save(stream, _optional_count_);
			return true;
		}

		public bool 	SaveWithoutOptional( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, insertYN);
			StreamHelper.Save(stream, userIP);
			return true;
		}

		public bool	Load( BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !userKey.Load( stream, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out insertYN, bRequareByteOrder)) { return false; }
			// A failed string read, like any field read, ends the load with false and leaves the
			// later fields unread.
			if( !StreamHelper.Load( stream, out userIP, bRequareByteOrder)) { return false; }
			byte _optional_count_ = 0;
			if( !StreamHelper.Load( stream, out _optional_count_, bRequareByteOrder)) { return false; }
			// Each optional entry is skipped by the low three bits of its 16-bit header (1, 2, 4
			// or 8 bytes, or a 32-bit length and then that many bytes), and none is stored.
			for(uint i = 0; i < _optional_count_; ++i)
			{
				ushort head;
				if( !StreamHelper.Load( stream, out head, bRequareByteOrder)) { return false; }
				ushort wire_type = (ushort)(head & 0x7);
				if(wire_type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(wire_type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(wire_type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(wire_type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(wire_type == 4)
				{
					int length;
					if( !StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}

		public bool	LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !userKey.Load( stream, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out insertYN, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out userIP, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string	ToString()
		{
			JsonObjectCollection _root_ = new JsonObjectCollection();
			
			if(!SaveJSON(_root_)) return "{}";
			return _root_.ToString();
		}

		public bool	SaveJSON(JsonObjectCollection Json_root)
		{

			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			{
				JsonObjectCollection _Json_userKey = new JsonObjectCollection("userKey");
				if(!userKey.SaveJSON(_Json_userKey)) { return false; }
				Json_root.Add(_Json_userKey);
			}
			// JSON lists the flag before the address, matching the binary order.
			Json_root.Add( new JsonBooleanValue("insertYN", insertYN));
			Json_root.Add( new JsonStringValue("userIP", userIP));
			return true;
		}

	}

};
