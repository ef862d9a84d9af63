/*
 * Holds a result message with a single avatarCode string, written to and read from a binary stream
 * through StreamHelper and rendered as JSON for ToString. Save writes the string and then a zero
 * count of optional fields. Load reads the string back, then reads that count and skips each
 * optional field it announces, so senders that add fields still parse.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar

{
	public class GetUserAvatarInfoResult : IDarMsg
	{
		public GetUserAvatarInfoResult()
		{
			// Init sets avatarCode to an empty string, so GetLength's GetByteCount call never
			// receives null on a fresh instance.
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
			avatarCode = string.Empty;
		}
		public void Clear()
		{
			avatarCode = string.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new GetUserAvatarInfoResult();
		}
		public int GetLength()
		{
			int length = 0;
			length += 4; //msgid_
			//string
			length += StreamHelper.defaultEncoder_.GetByteCount(avatarCode);
			// This 1 covers the optional-field count byte that Save writes after the string.
			length += 1; //optional field
			return length;
		}
		
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, avatarCode);
			//Save optional field range.
			byte opcount = 0;
			StreamHelper.Save(stream, opcount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, avatarCode);
			return true;
		}
		
		/// <summary>
		/// Any failed read returns false at once, leaving the stream part-way through the message.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out avatarCode, bRequareByteOrder))
			return false;
			//skip optional field.
			byte opcount;
			if(!StreamHelper.Load(stream, out opcount, bRequareByteOrder))
				return false;
			for(uint i=0; i < opcount; ++i)
			{
				ushort opheader;
				if(!StreamHelper.Load(stream, out opheader, bRequareByteOrder))
					return false;
				// The low three bits of each header give the payload width. For example, header
				// 0x12 gives 2, so four bytes are skipped; tags 5 to 7 skip nothing beyond the
				// header.
				ushort type = (ushort)(opheader & 0x07);
				if(type == 0) //byte
				StreamHelper.Skip(stream, 1);
				else if(type == 1) //short
				StreamHelper.Skip(stream, 2);
				else
				if(type == 2) //int
				StreamHelper.Skip(stream, 4);
				else if(type == 3) //long
				StreamHelper.Skip(stream, 8);
				else if(type == 4) //string
				{
					int utf8_str_size;
					if(!StreamHelper.Load(stream, out utf8_str_size, bRequareByteOrder))
					return false;
					// String payloads are read as an int byte count followed by that many bytes.
					StreamHelper.Skip(stream, utf8_str_size);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out avatarCode, bRequareByteOrder))
			return false;
			return true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection Json_root_ = new JsonObjectCollection();
			if(!SaveJSON(Json_root_) )
			return "{}";
			return Json_root_.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonStringValue("avatarCode", avatarCode) );
			return true;
		}
		

		
		/// <summary>
		/// These fields are static, so every instance reports the same id and name through
		/// GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 2100634160U;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserAvatarInfoResult";
		
		public string avatarCode;
	}

}
