/*
 * Holds a result message with one string field named value, serialized in binary through
 * StreamHelper and as JSON. Save writes value and then an optional-field count of zero. Load reads
 * value and then skips any optional fields that follow, using the type tag in each field's header
 * to tell how many bytes to pass over.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar

{
	public class GetUserConfigEntryResult : IDarMsg
	{
		public GetUserConfigEntryResult()
		{
			// Init sets value to an empty string rather than null, so GetLength can count its
			// bytes right after construction.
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
			value = string.Empty;
		}
		public void Clear()
		{
			value = string.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new GetUserConfigEntryResult();
		}
		public int GetLength()
		{
			int length = 0;
			// The 4 reserves room for the message id, which Save itself does not write.
			length += 4; //msgid_
			//string
			length += StreamHelper.defaultEncoder_.GetByteCount(value);
			length += 1; //optional field
			return length;
		}
		
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, value);
			//Save optional field range.
			byte opcount = 0;
			StreamHelper.Save(stream, opcount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, value);
			return true;
		}
		
		/// <summary>
		/// Returns false as soon as any read fails; value may already be overwritten by then.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out value, bRequareByteOrder))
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
				// The mask keeps the tag in 0 to 7. For example, a header of 0x0B gives tag 3, and
				// eight bytes are skipped.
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
					// The skip count comes from the int length prefix just read.
					StreamHelper.Skip(stream, utf8_str_size);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out value, bRequareByteOrder))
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
			Json_root.Add (new JsonStringValue("value", value) );
			return true;
		}
		

		
		/// <summary>
		/// This is the id returned by GetMessageId for every instance.
		/// </summary>
		public static uint msgid_ = 4254522512U;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetUserConfigEntryResult";
		
		public string value;
	}

}
