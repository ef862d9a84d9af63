/*
 * Holds a reply with a sequence key, an error code, a user id and two nested game-info lists, and
 * converts it to and from a binary stream and a JSON tree. The nested objects are created in the
 * constructor, size and serialize themselves, and are called in one fixed order by every save,
 * load and JSON method. Save ends with a zero optional-count byte, and Load reads that count and
 * skips the entries it announces. The WithoutOptional pair reads and writes only the fixed fields.
 * A stream written by one pair must be read by the matching pair.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar{
	public class GetFriendGameInfo_Res : IDarMsg
	{
		public uint		seqKey;
		public uint		errorcode;

		public UserId userId;
		public UseAppFriendGameInfoList useAppFriendGameInfoList;
		public NotUseAppFriendGameInfoList notUseAppFriendGameInfoList;

		public static uint		msgid_ = 2893879182;
		public static string	msgname_ = "CALVOBEX::CasinoStar::GetFriendGameInfo_Res";

		/// <summary>
		/// The nested objects are built before Init because Init resets only the two scalar fields,
		/// while Clear, the loads and SaveJSON all call into the nested objects.
		/// </summary>
		public GetFriendGameInfo_Res()
		{
			userId = new UserId();
			useAppFriendGameInfoList = new UseAppFriendGameInfoList();
			notUseAppFriendGameInfoList = new NotUseAppFriendGameInfoList();
			Init();
		}

		public uint		GetMessageId()
		{ return msgid_; }
		public string	GetMessageName()
		{ return msgname_; }

		/// <summary>
		/// The user id and both lists are left untouched here; Clear is the method that empties
		/// them.
		/// </summary>
		public void	Init()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
		}

		/// <summary>
		/// This resets the nested objects in place, so references to them held elsewhere stay
		/// valid.
		/// </summary>
		public void	Clear()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
			userId.Clear();
			useAppFriendGameInfoList.Clear();
			notUseAppFriendGameInfoList.Clear();
		}

		public IDarMsg	NewInstance()
		{
			return new GetFriendGameInfo_Res();
		}

		/// <summary>
		/// Example: with nested lengths of 8, 30 and 12, the total is 4 + 4 + 8 + 30 + 12 + 1 = 59
		/// bytes. The trailing 1 is the optional-count byte that SaveWithoutOptional does not
		/// write.
		/// </summary>
		public int	GetLength()
		{
			int size_ = 0;
			size_ += 4;				//Uint32
			size_ += 4;				//Uint32
			size_ += userId.GetLength();		//cwUserId
			size_ += useAppFriendGameInfoList.GetLength();		//CSUseAppFriendGameInfoList
			size_ += notUseAppFriendGameInfoList.GetLength();		//CSNotUseAppFriendGameInfoList
			size_ += 1;			//optional flag
			return size_;
		}

		public bool	Save( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(!userId.Save(stream)) { return false; }
			// If a list fails to save, this returns false with earlier fields already in the
			// stream and later ones missing.
			if(!useAppFriendGameInfoList.Save(stream)) { return false; }
			if(!notUseAppFriendGameInfoList.Save(stream)) { return false; }
			byte _optional_count_ = 0;
			StreamHelper.Save(stream, _optional_count_);
			return true;
		}

		public bool 	SaveWithoutOptional( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(!userId.Save(stream)) { return false; }
			if(!useAppFriendGameInfoList.Save(stream)) { return false; }
			if(!notUseAppFriendGameInfoList.Save(stream)) { return false; }
			return true;
		}

		public bool	Load( BinaryReader stream, bool bRequareByteOrder)
		{
			// Field order here must match Save exactly; the error code comes right after the
			// sequence key.
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder)) { return false; }
			if( !userId.Load( stream, bRequareByteOrder)) { return false; }
			if( !useAppFriendGameInfoList.Load( stream, bRequareByteOrder)) { return false; }
			if( !notUseAppFriendGameInfoList.Load( stream, bRequareByteOrder)) { return false; }
			byte _optional_count_ = 0;
			if( !StreamHelper.Load( stream, out _optional_count_, bRequareByteOrder)) { return false; }
			// The low three bits of each 16-bit header decide the skip: 0, 1, 2 and 3 skip 1, 2, 4
			// and 8 bytes, and 4 skips a length-prefixed block. No entry is kept.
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
					// If the 32-bit length cannot be read, loading stops with false.
					if( !StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}

		public bool	LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder)
		{
			// This reads exactly what SaveWithoutOptional writes. Given a stream from Save, it
			// leaves the count byte unread.
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder)) { return false; }
			if( !userId.Load( stream, bRequareByteOrder)) { return false; }
			if( !useAppFriendGameInfoList.Load( stream, bRequareByteOrder)) { return false; }
			if( !notUseAppFriendGameInfoList.Load( stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string	ToString()
		{
			JsonObjectCollection _root_ = new JsonObjectCollection();
			
			// A failure in any nested SaveJSON discards the partial tree and yields "{}".
			if(!SaveJSON(_root_)) return "{}";
			return _root_.ToString();
		}

		/// <summary>
		/// The error code goes out as a number next to seqKey, and each nested object goes into its
		/// own named child collection.
		/// </summary>
		public bool	SaveJSON(JsonObjectCollection Json_root)
		{

			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			Json_root.Add( new JsonNumericValue("errorcode", errorcode));
			{
				JsonObjectCollection _Json_userId = new JsonObjectCollection("userId");
				if(!userId.SaveJSON(_Json_userId)) { return false; }
				Json_root.Add(_Json_userId);
			}
			{
				JsonObjectCollection _Json_useAppFriendGameInfoList = new JsonObjectCollection("useAppFriendGameInfoList");
				if(!useAppFriendGameInfoList.SaveJSON(_Json_useAppFriendGameInfoList)) { return false; }
				Json_root.Add(_Json_useAppFriendGameInfoList);
			}
			{
				JsonObjectCollection _Json_notUseAppFriendGameInfoList = new JsonObjectCollection("notUseAppFriendGameInfoList");
				if(!notUseAppFriendGameInfoList.SaveJSON(_Json_notUseAppFriendGameInfoList)) { return false; }
				Json_root.Add(_Json_notUseAppFriendGameInfoList);
			}
			return true;
		}

	}

};
