/*
 * Carries a user key and a short ad type as one message, with a binary encoding and a JSON form.
 * The user key is written and read first through its own Save and Load, then adType as two bytes,
 * then, in Save and Load only, the one-byte optional-field count.
 */
using System;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AdWatchCompleted_dlv : IDarMsg
	{
		static public uint	msgid_ = 3031663428;
		static public string	msgname_ = "CALVOBEX::CasinoStar::AdWatchCompleted_dlv";

		public		UserKey	userKey = new UserKey();
		public		short	adType;

		public		AdWatchCompleted_dlv()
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
		/// Resets only adType; userKey is emptied only by Clear.
		/// </summary>
		public		void	Init()
		{
			adType = 0;
		}

		public		void	Clear()
		{
			userKey.Clear();
			adType = 0;
		}

		public		IDarMsg	NewInstance()
		{
			return new AdWatchCompleted_dlv();
		}

		/// <summary>
		/// Size is the user key's own length plus 2 for adType and 1 for the optional count, so a
		/// 12-byte key gives 15.
		/// </summary>
		public		int	GetLength()
		{
			int		length	= 0;

			length	+= userKey.GetLength();
			length	+= 2;	// adType
			length	+= 1;

			return length;
		}

		public		bool	Save(System.IO.BinaryWriter stream)
		{
			// A failed user-key write returns before adType, so nothing after the key reaches the
			// stream.
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, adType);

			byte	OptionalNum = 0;
			StreamHelper.Save(stream, OptionalNum);

			return true;
		}

		public		bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, adType);

			return true;
		}

		public		bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out adType, bRequareByteOrder) == false)
			{
				return false;
			}

			byte		OptionalNum = 0;
			if (StreamHelper.Load(stream, out OptionalNum, bRequareByteOrder) == false)
			{
				return false;
			}
			
			// Optional fields are skipped by the size their header's low three bits select, the
			// same rule AdInfo.Load applies.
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
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out adType, bRequareByteOrder) == false)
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
		/// userKey is nested as a JSON object named userKey. If it fails, adType is not added and
		/// ToString falls back to "{}".
		/// </summary>
		public		bool	SaveJSON(JsonObjectCollection Json_root)
		{
			{
				JsonObjectCollection	jObj_userKey = new JsonObjectCollection("userKey");
				if (userKey.SaveJSON(jObj_userKey) == false)
				{
					return false;
				}
				Json_root.Add(jObj_userKey);
			}
			Json_root.Add(new JsonNumericValue("adType", adType));
			return true;
		}
	};
}
