/*
 * Holds a reply with a sequence key, an error code, a user key and a 64-bit table id, and converts
 * it to and from a binary stream and a JSON tree. Save and Load handle the fields in one fixed
 * order and then a one-byte count of optional entries. Save writes that count as zero, and Load
 * reads it and skips past any entries it lists. The WithoutOptional pair uses the same field order
 * but leaves out that byte, so both ends must use the same pair. GetLength sizes the Save form,
 * and ToString builds its text through SaveJSON.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar{

	public class GetFriendChannelRecommendedTableInfo_Res : IDarMsg
	{
		public uint		seqKey;
		public uint		errorcode;

		public UserKey userKey;
		public Int64 	tableUid;

		public static uint		msgid_ = 813645334;
		public static string	msgname_ = "CALVOBEX::CasinoStar::GetFriendChannelRecommendedTableInfo_Res";

		/// <summary>
		/// The nested key is built before Init because Init resets only the scalar fields, while
		/// Clear and both loads call into the key.
		/// </summary>
		public GetFriendChannelRecommendedTableInfo_Res()
		{
			userKey = new UserKey();
			Init();
		}

		public uint		GetMessageId()
		{ return msgid_; }
		public string	GetMessageName()
		{ return msgname_; }

		public void	Init()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
			tableUid = (Int64)0;
		}

		/// <summary>
		/// Unlike Init, this also resets the nested user key in place, keeping the same instance.
		/// </summary>
		public void	Clear()
		{
			seqKey = (uint)0;
			errorcode = (uint)0;
			userKey.Clear();
			tableUid = (Int64)0;
		}

		public IDarMsg	NewInstance()
		{
			return new GetFriendChannelRecommendedTableInfo_Res();
		}

		/// <summary>
		/// Example: with a user key of N bytes the total is 4 + 4 + N + 8 + 1 = 17 + N. The last
		/// byte is the optional count, so this matches Save and not SaveWithoutOptional.
		/// </summary>
		public int	GetLength()
		{
			int size_ = 0;
			size_ += 4;				//Uint32
			size_ += 4;				//Uint32
			size_ += userKey.GetLength();		//cwUserKey
			size_ += 8;				//Sint64
			size_ += 1;			//optional flag
			return size_;
		}

		public bool	Save( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			// If the user key fails to save, this returns false with seqKey and errorcode already
			// written to the stream.
			if(!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, tableUid);
			byte _optional_count_ = 0;
			StreamHelper.Save(stream, _optional_count_);
			return true;
		}

		public bool 	SaveWithoutOptional( BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, tableUid);
			return true;
		}

		public bool	Load( BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in the order Save writes them, so a change of order on one side
			// breaks the other.
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder)) { return false; }
			if( !userKey.Load( stream, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out tableUid, bRequareByteOrder)) { return false; }
			byte _optional_count_ = 0;
			if( !StreamHelper.Load( stream, out _optional_count_, bRequareByteOrder)) { return false; }
			// Each optional entry starts with a 16-bit header whose low three bits set how much to
			// skip: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes. Nothing from these entries is stored.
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
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder)) { return false; }
			if( !userKey.Load( stream, bRequareByteOrder)) { return false; }
			if( !StreamHelper.Load( stream, out tableUid, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string	ToString()
		{
			JsonObjectCollection _root_ = new JsonObjectCollection();
			
			// If SaveJSON fails partway, the partly filled tree is dropped and the text is "{}".
			if(!SaveJSON(_root_)) return "{}";
			return _root_.ToString();
		}

		public bool	SaveJSON(JsonObjectCollection Json_root)
		{

			Json_root.Add( new JsonNumericValue("seqKey", seqKey));
			Json_root.Add( new JsonNumericValue("errorcode", errorcode));
			{
				JsonObjectCollection _Json_userKey = new JsonObjectCollection("userKey");
				if(!userKey.SaveJSON(_Json_userKey)) { return false; }
				Json_root.Add(_Json_userKey);
			}
			// The 64-bit id goes into JSON as decimal text, not as a numeric value.
			Json_root.Add( new JsonStringValue("tableUid", tableUid.ToString()));
			return true;
		}

	}

};
