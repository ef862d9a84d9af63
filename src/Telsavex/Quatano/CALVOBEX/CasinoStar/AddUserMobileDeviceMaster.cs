/*
 * Defines a request and a response message that each carry a uint seqKey and a
 * UserMobileDeviceMaster record, and the response adds a uint errorcode between the two. Both
 * classes encode to a binary stream in declared field order and pass the record to its own Save,
 * Load, GetLength and SaveJSON. The full encoding ends with a one-byte optional-field count, which
 * Load reads and then skips past. The WithoutOptional methods omit that byte on both sides, so
 * writer and reader have to use the same pair. ToString renders the JSON form, or "{}" when the
 * nested record fails to serialize.
 */
using System;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AddUserMobileDeviceMaster_Req : IDarMsg
	{
		static public uint	msgid_ = 334466698;
		static public string	msgname_ = "CALVOBEX::CasinoStar::AddUserMobileDeviceMaster_Req";

		public		uint	seqKey;
		public		UserMobileDeviceMaster	addInfo = new UserMobileDeviceMaster();

		public		AddUserMobileDeviceMaster_Req()
		{
			Init();
		}

		public		uint	GetMessageId()
		{
			return msgid_;
		}

		public		string	GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Zeroes seqKey but leaves addInfo untouched; Clear also resets addInfo.
		/// </summary>
		public		void	Init()
		{
			seqKey = 0;
		}

		public		void	Clear()
		{
			seqKey = 0;
			addInfo.Clear();
		}

		public		IDarMsg	NewInstance()
		{
			return new AddUserMobileDeviceMaster_Req();
		}

		/// <summary>
		/// Length is 4 for seqKey, plus the record's own length, plus 1 for the optional count. A
		/// 30-byte record makes 35, and SaveWithoutOptional writes one byte less.
		/// </summary>
		public		int	GetLength()
		{
			int		length	= 0;

			length	+= 4;	// seqKey
			length	+= addInfo.GetLength();
			length	+= 1;

			return length;
		}

		public		bool	Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// A failed record write returns false with seqKey already written, so the stream may
			// hold a partial message.
			if (addInfo.Save(stream) == false)
			{
				return false;
			}

			byte	OptionalNum = 0;
			StreamHelper.Save(stream, OptionalNum);

			return true;
		}

		public		bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (addInfo.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		public		bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// bRequareByteOrder is passed unchanged to every read here and to the nested record's
			// Load.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (addInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			byte		OptionalNum = 0;
			if (StreamHelper.Load(stream, out OptionalNum, bRequareByteOrder) == false)
			{
				return false;
			}
			
			// Each optional header's low three bits choose how far to skip: 1, 2, 4 or 8 bytes for
			// types 0 to 3, an int-prefixed length for type 4, and nothing for other types.
			for (uint i=0 ; i<OptionalNum ; ++i)
			{
				ushort	OptionalHeader = 0;
				if (StreamHelper.Load(stream, out OptionalHeader, bRequareByteOrder) == false)
				{
					return false;
				}
				ushort	Type	= (ushort)(OptionalHeader & 0x0007);
				if (Type == 0)	StreamHelper.Skip(stream, 1);
				else if (Type == 1)	StreamHelper.Skip(stream, 2);
				else if (Type == 2)	StreamHelper.Skip(stream, 4);
				else if (Type == 3)	StreamHelper.Skip(stream, 8);
				else if (Type == 4)
				{
					int		length = 0;
					if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		public		bool	LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (addInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}
		
		public		override string	ToString()
		{
			JsonObjectCollection	jRoot = new JsonObjectCollection();
			if (this.SaveJSON(jRoot) == false)
			{
				return "{}";
			}

			return jRoot.ToString();
		}

		public		bool	SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			{
				JsonObjectCollection	jObj_addInfo = new JsonObjectCollection("addInfo");
				if (addInfo.SaveJSON(jObj_addInfo) == false)
				{
					return false;
				}
				Json_root.Add(jObj_addInfo);
			}
			return true;
		}
	};

	/// <summary>
	/// Same layout as the request with errorcode inserted after seqKey, so the two encodings differ
	/// by those 4 bytes and are not read interchangeably.
	/// </summary>
	public class AddUserMobileDeviceMaster_Res : IDarMsg
	{
		static public uint	msgid_ = 2594420210;
		static public string	msgname_ = "CALVOBEX::CasinoStar::AddUserMobileDeviceMaster_Res";

		public		uint	seqKey;
		public		uint	errorcode;
		public		UserMobileDeviceMaster	addInfo = new UserMobileDeviceMaster();

		public		AddUserMobileDeviceMaster_Res()
		{
			Init();
		}

		public		uint	GetMessageId()
		{
			return msgid_;
		}

		public		string	GetMessageName()
		{
			return msgname_;
		}

		public		void	Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public		void	Clear()
		{
			seqKey = 0;
			errorcode = 0;
			addInfo.Clear();
		}

		public		IDarMsg	NewInstance()
		{
			return new AddUserMobileDeviceMaster_Res();
		}

		/// <summary>
		/// Length is 8 for seqKey and errorcode, plus the record's length, plus 1, so a 30-byte
		/// record gives 39.
		/// </summary>
		public		int	GetLength()
		{
			int		length	= 0;

			length	+= 4;	// seqKey
			length	+= 4;	// errorcode
			length	+= addInfo.GetLength();
			length	+= 1;

			return length;
		}

		public		bool	Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (addInfo.Save(stream) == false)
			{
				return false;
			}

			byte	OptionalNum = 0;
			StreamHelper.Save(stream, OptionalNum);

			return true;
		}

		public		bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (addInfo.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		public		bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			// errorcode must be read between seqKey and addInfo to match the order in which Save
			// writes them.
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (addInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			byte		OptionalNum = 0;
			if (StreamHelper.Load(stream, out OptionalNum, bRequareByteOrder) == false)
			{
				return false;
			}
			
			for (uint i=0 ; i<OptionalNum ; ++i)
			{
				ushort	OptionalHeader = 0;
				if (StreamHelper.Load(stream, out OptionalHeader, bRequareByteOrder) == false)
				{
					return false;
				}
				ushort	Type	= (ushort)(OptionalHeader & 0x0007);
				if (Type == 0)	StreamHelper.Skip(stream, 1);
				else if (Type == 1)	StreamHelper.Skip(stream, 2);
				else if (Type == 2)	StreamHelper.Skip(stream, 4);
				else if (Type == 3)	StreamHelper.Skip(stream, 8);
				else if (Type == 4)
				{
					int		length = 0;
					if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the three fields in Save's order and stops, so any trailing optional-count byte
		/// stays unread in the stream.
		/// </summary>
		public		bool	LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (addInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}
		
		public		override string	ToString()
		{
			JsonObjectCollection	jRoot = new JsonObjectCollection();
			if (this.SaveJSON(jRoot) == false)
			{
				return "{}";
			}

			return jRoot.ToString();
		}

		/// <summary>
		/// The scalars are added before the nested addInfo object. If the record fails, seqKey and
		/// errorcode remain in the given root, and ToString then returns "{}" instead.
		/// </summary>
		public		bool	SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			{
				JsonObjectCollection	jObj_addInfo = new JsonObjectCollection("addInfo");
				if (addInfo.SaveJSON(jObj_addInfo) == false)
				{
					return false;
				}
				Json_root.Add(jObj_addInfo);
			}
			return true;
		}
	};
}
