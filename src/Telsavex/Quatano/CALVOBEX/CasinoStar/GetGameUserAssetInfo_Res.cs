/*
 * Holds a reply with a sequence key, an error code, a user key and a nested asset-info object, and
 * converts it to and from a binary stream and a JSON tree. The key and the asset object are built
 * once in the constructor and serialize themselves in that order after the two 32-bit scalars.
 * Save adds a zero optional-count byte at the end, which Load reads and uses to skip entries. The
 * WithoutOptional pair leaves that byte out. GetLength sizes the Save form, and ToString builds
 * its text through SaveJSON.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar{
	public class GetGameUserAssetInfo_Res : IDarMsg
	{
		public uint		seqKey;
		public uint		errorcode;

		public UserKey userKey;
		public GameUserAssetInfo gameUserAssetInfo;

		public static uint		msgid_ = 3206263763;
		public static string	msgname_ = "CALVOBEX::CasinoStar::GetGameUserAssetInfo_Res";

		/// <summary>
		/// Both nested objects must exist before Init, which ignores them, and before Clear, the
		/// loads or SaveJSON, which call into them.
		/// </summary>
		public GetGameUserAssetInfo_Res()
		{
			userKey = new UserKey();
			gameUserAssetInfo = new GameUserAssetInfo();
			Init();
		}

		public uint		GetMessageId()
		{ return msgid_; }
		public string	GetMessageName()
		{ return msgname_; }

		/// <summary>
		/// Only the two scalars are zeroed here; the key and asset info keep their contents until
		/// Clear.
		/// </summary>
		public void	Init()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
		}

		public void	Clear()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
			userKey.Clear();
			gameUserAssetInfo.Clear();
		}

		public IDarMsg	NewInstance()
		{
			return new GetGameUserAssetInfo_Res();
		}

		/// <summary>
		/// Example: a 12-byte key and a 40-byte asset block give 4 + 4 + 12 + 40 + 1 = 61 bytes.
		/// The final byte is the optional count that only Save writes.
		/// </summary>
		public int	GetLength()
		{
			int size_ = 0;
			size_ += 4;				//Uint32
			size_ += 4;				//Uint32
			size_ += userKey.GetLength();		//cwUserKey
			size_ += gameUserAssetInfo.GetLength();		//cwGameUserAssetInfo
			size_ += 1;			//optional flag
			return size_;
		}

		public bool	Save( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(!userKey.Save(stream)) { return false; }
			// If the asset info fails to save, this returns false with the scalars and the key
			// already written.
			if(!gameUserAssetInfo.Save(stream)) { return false; }
			byte _optional_count_ = 0;
			StreamHelper.Save(stream, _optional_count_);
			return true;
		}

		public bool 	SaveWithoutOptional( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(!userKey.Save(stream)) { return false; }
			if(!gameUserAssetInfo.Save(stream)) { return false; }
			return true;
		}

		public bool	Load( BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads in the exact order Save writes, so reordering either side breaks the other.
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder)) { return false; }
			if( !userKey.Load( stream, bRequareByteOrder)) { return false; }
			if( !gameUserAssetInfo.Load( stream, bRequareByteOrder)) { return false; }
			byte _optional_count_ = 0;
			if( !StreamHelper.Load( stream, out _optional_count_, bRequareByteOrder)) { return false; }
			// The count is one byte, so there are at most 255 entries. A header whose low three
			// bits are 0 to 3 skips 1, 2, 4 or 8 bytes, and 4 skips a block whose 32-bit length
			// follows.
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
			// This matches SaveWithoutOptional exactly and does not look for the trailing count
			// byte.
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder)) { return false; }
			if( !userKey.Load( stream, bRequareByteOrder)) { return false; }
			if( !gameUserAssetInfo.Load( stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string	ToString()
		{
			JsonObjectCollection _root_ = new JsonObjectCollection();
			
			// If either nested object fails to write JSON, the partial tree is dropped and the
			// text is "{}".
			if(!SaveJSON(_root_)) return "{}";
			return _root_.ToString();
		}

		/// <summary>
		/// The scalars go out as numbers, and the key and the asset info each go into a named child
		/// collection that is attached only after it fills successfully.
		/// </summary>
		public bool	SaveJSON(JsonObjectCollection Json_root)
		{

			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			Json_root.Add( new JsonNumericValue("errorcode", errorcode));
			{
				JsonObjectCollection _Json_userKey = new JsonObjectCollection("userKey");
				if(!userKey.SaveJSON(_Json_userKey)) { return false; }
				Json_root.Add(_Json_userKey);
			}
			{
				JsonObjectCollection _Json_gameUserAssetInfo = new JsonObjectCollection("gameUserAssetInfo");
				if(!gameUserAssetInfo.SaveJSON(_Json_gameUserAssetInfo)) { return false; }
				Json_root.Add(_Json_gameUserAssetInfo);
			}
			return true;
		}

	}

};
