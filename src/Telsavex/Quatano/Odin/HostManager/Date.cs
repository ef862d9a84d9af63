/*
 * Date carries a year, month and day as 16-bit values and moves them between binary streams and
 * JSON text. Save pairs with Load: both add one optional-field count byte after the three fields.
 * SaveWithoutOptional pairs with LoadWithoutOptional and omits that byte. GetLength matches Save's
 * output, and every read and write goes through StreamHelper.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    using System.IO;
    using System.Net.Json;

    #pragma warning disable 219
    #pragma warning disable 168
    
    /** 일짜 구조 
	*/
	public class Date : IDarMsg
	{
	    public short year;
	    public short month;
	    public short day;


		public Date()
		{
			Init();
		}

		/// <summary>
		/// The id and name come from static fields, so every instance reports the same pair.
		/// </summary>
		public uint GetMessageId()
		{
			return Date.msgid_;
		}

		public string GetMessageName()
		{
			return Date.msgname_;
		}

		/// <summary>
		/// Init and Clear set the same zeros, and the constructor calls Init, so a new Date
		/// serializes as 0, 0, 0.
		/// </summary>
		public void Init()
		{
            year = 0;
            month = 0;
            day = 0;
        }

		public void Clear()
		{
            year = 0;
            month = 0;
            day = 0;
        }


		public IDarMsg NewInstance()
		{
			Date ret = new Date();
			return ret;
		}

		/// <summary>
		/// Counts what Save writes, not SaveWithoutOptional. Two bytes for each field plus one for
		/// the optional count gives 7, one more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 2;  // year  
			len += 2;  // month  
			len += 2;  // day  
			len += 1;
				
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, year);
			StreamHelper.Save(stream, month);
			StreamHelper.Save(stream, day);
			// Writes a count of zero, so no optional fields follow; Load reads this byte as its
			// loop count.
			byte optional = 0;
			StreamHelper.Save(stream, optional);

		
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, year);
			StreamHelper.Save(stream, month);
			StreamHelper.Save(stream, day);

		
			return true;
		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read returns false at once on failure, and fields read before that point stay
			// overwritten.
			if(StreamHelper.Load(stream, out year, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out month, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out day, bRequareByteOrder) == false)
				return false; 

			byte optionalfield_count = 0;
			if(StreamHelper.Load(stream, out optionalfield_count, bRequareByteOrder) == false)
				return false;

			// Optional fields are stepped over rather than stored, so a message that carries them
			// still loads into the same three fields.
			for ( uint i=0 ;i<optionalfield_count ; i++)
			{
				ushort optional_field_property = 0;
				if(StreamHelper.Load(stream, out optional_field_property, bRequareByteOrder) == false)
					return false;
		
				// Only the low three bits of the property word pick how many bytes to skip; the
				// rest of the word is not used here.
				ushort optional_field_type = (ushort)(optional_field_property & 0x7);

				
				if(optional_field_type == 0)			// 1 바이트 
				{
					StreamHelper.Skip(stream , 1);
				}
				else if(optional_field_type == 1)		// 2 바이트 
				{
					StreamHelper.Skip(stream , 2);
				}
				else if(optional_field_type == 2)		// 4 바이트 
				{
					StreamHelper.Skip(stream , 4);
				}
				else if(optional_field_type == 3)		// 8 바이트 
				{
					StreamHelper.Skip(stream , 8);
				}
				else if(optional_field_type == 4)		// 가변 
				{
					// A variable field's length is read as an int through StreamHelper, and that
					// many bytes are then skipped.
					int variable_len= 0;
					if(StreamHelper.Load(stream, out variable_len, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream , variable_len);
				}
			}

		

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out year, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out month, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out day, bRequareByteOrder) == false)
				return false; 


			return true;
		}

		public override string ToString( )
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if( SaveJSON( root ) == false )
			{
				return "{}";
			}
			
			return root.ToString();
		}


		public bool SaveJSON( JsonObjectCollection Json_root )
		{
            // The short fields are widened to int before being added as JSON numbers.
            Json_root.Add(new JsonNumericValue("year", (int)year));
            Json_root.Add(new JsonNumericValue("month", (int)month));
            Json_root.Add(new JsonNumericValue("day", (int)day));
            
			return true;
		}

		public static uint msgid_ = 457567813;
		public static string msgname_ = "Odin::HostManager::Date";
	};
}
