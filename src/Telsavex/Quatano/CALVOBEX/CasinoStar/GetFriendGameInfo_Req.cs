/*
 * Holds a request with a sequence key, a user id and two user-id lists, and converts it to and
 * from a binary stream and a JSON tree. The constructor creates the id and list objects once, and
 * they serialize themselves. This class only fixes their order: seqKey, userId, useAppFriendList,
 * notUseAppFriendList. Save adds a trailing optional-count byte of zero, which Load reads and uses
 * to skip entries. The WithoutOptional pair leaves out that byte, so sender and receiver must
 * agree on which pair they use.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar{
	public class GetFriendGameInfo_Req : IDarMsg
	{
		public uint		seqKey;

		public UserId userId;
		public UserIdList useAppFriendList;
		public UserIdList notUseAppFriendList;

		public static uint		msgid_ = 3897873094;
		public static string	msgname_ = "CALVOBEX::CasinoStar::GetFriendGameInfo_Req";

		/// <summary>
		/// The nested objects must exist before Init, which does not touch them, and before Clear
		/// or either load, which call into them.
		/// </summary>
		public GetFriendGameInfo_Req()
		{
			userId = new UserId();
			useAppFriendList = new UserIdList();
			notUseAppFriendList = new UserIdList();
			Init();
		}

		public uint		GetMessageId()
		{ return msgid_; }
		public string	GetMessageName()
		{ return msgname_; }

		/// <summary>
		/// Only seqKey is zeroed here; the id and both lists keep their contents until Clear is
		/// called.
		/// </summary>
		public void	Init()
		{
			seqKey = (uint)0;
		}

		public void	Clear()
		{
			seqKey = (uint)0;
			userId.Clear();
			useAppFriendList.Clear();
			notUseAppFriendList.Clear();
		}

		public IDarMsg	NewInstance()
		{
			return new GetFriendGameInfo_Req();
		}

		/// <summary>
		/// Example: nested lengths of 8, 20 and 4 give 4 + 8 + 20 + 4 + 1 = 37 bytes, where the
		/// final 1 is the optional-count byte that only Save writes.
		/// </summary>
		public int	GetLength()
		{
			int size_ = 0;
			size_ += 4;				//Uint32
			size_ += userId.GetLength();		//cwUserId
			size_ += useAppFriendList.GetLength();		//cwUserIdList
			size_ += notUseAppFriendList.GetLength();		//cwUserIdList
			size_ += 1;			//optional flag
			return size_;
		}

		public bool	Save( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// A failed nested save returns false at once and leaves a partly written stream
			// behind.
			if(!userId.Save(stream)) { return false; }
			if(!useAppFriendList.Save(stream)) { return false; }
			if(!notUseAppFriendList.Save(stream)) { return false; }
			byte _optional_count_ = 0;
			StreamHelper.Save(stream, _optional_count_);
			return true;
		}

		public bool 	SaveWithoutOptional( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(!userId.Save(stream)) { return false; }
			if(!useAppFriendList.Save(stream)) { return false; }
			if(!notUseAppFriendList.Save(stream)) { return false; }
			return true;
		}

		public bool	Load( BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !userId.Load( stream, bRequareByteOrder)) { return false; }
			if( !useAppFriendList.Load( stream, bRequareByteOrder)) { return false; }
			// The two lists are read back in the same order they were written, so swapping them on
			// one side swaps their contents on the other.
			if( !notUseAppFriendList.Load( stream, bRequareByteOrder)) { return false; }
			byte _optional_count_ = 0;
			if( !StreamHelper.Load( stream, out _optional_count_, bRequareByteOrder)) { return false; }
			// The count is a single byte, so there are at most 255 entries. Each one is skipped by
			// the low three bits of its header (mask 0x7).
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
					// For wire type 4, a 32-bit length follows the header, and that many bytes are
					// skipped.
					if( !StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}

		public bool	LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder)
		{
			// This reads exactly what SaveWithoutOptional writes. On a stream from Save, it leaves
			// the count byte unread.
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !userId.Load( stream, bRequareByteOrder)) { return false; }
			if( !useAppFriendList.Load( stream, bRequareByteOrder)) { return false; }
			if( !notUseAppFriendList.Load( stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string	ToString()
		{
			JsonObjectCollection _root_ = new JsonObjectCollection();
			
			// If any nested object fails to produce JSON, the partial tree is dropped and the text
			// is "{}".
			if(!SaveJSON(_root_)) return "{}";
			return _root_.ToString();
		}

		/// <summary>
		/// Each nested object fills its own named child collection, which is attached to the root
		/// only after that fill succeeds.
		/// </summary>
		public bool	SaveJSON(JsonObjectCollection Json_root)
		{

			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			{
				JsonObjectCollection _Json_userId = new JsonObjectCollection("userId");
				if(!userId.SaveJSON(_Json_userId)) { return false; }
				Json_root.Add(_Json_userId);
			}
			{
				JsonObjectCollection _Json_useAppFriendList = new JsonObjectCollection("useAppFriendList");
				if(!useAppFriendList.SaveJSON(_Json_useAppFriendList)) { return false; }
				Json_root.Add(_Json_useAppFriendList);
			}
			{
				JsonObjectCollection _Json_notUseAppFriendList = new JsonObjectCollection("notUseAppFriendList");
				if(!notUseAppFriendList.SaveJSON(_Json_notUseAppFriendList)) { return false; }
				Json_root.Add(_Json_notUseAppFriendList);
			}
			return true;
		}

	}

};
