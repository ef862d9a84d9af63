/*
 * DealerInfo holds a dealer number, name and color and converts them to and from binary streams
 * and JSON. The fields go out in the order number, name, color, and both Load variants read them
 * back in that order. Save and Load add an optional-field count byte after the fields; the
 * WithoutOptional pair does not. GetLength sizes Save's output, including the encoded byte count
 * of the name.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    using System.IO;
    using System.Net.Json;

    #pragma warning disable 219
    #pragma warning disable 168
    
    /** 딜러 정보 전문 
	*/
	public class DealerInfo : IDarMsg
	{
	    public int dealerNo;
	    public string dealerName;
	    public int dealerColor;


		public DealerInfo()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return DealerInfo.msgid_;
		}

		public string GetMessageName()
		{
			return DealerInfo.msgname_;
		}

		public void Init()
		{
            dealerNo = 0;
            // The name is set to empty rather than null, so a fresh instance already has a string
            // for GetLength's byte count and for Save.
            dealerName = string.Empty;
            dealerColor = 0;
        }

		public void Clear()
		{
            dealerNo = 0;
            dealerName = string.Empty;
            dealerColor = 0;
        }


		public IDarMsg NewInstance()
		{
			DealerInfo ret = new DealerInfo();
			return ret;
		}

		/// <summary>
		/// The total is 4+4+n+4+1 = 13+n, where n is the name's byte count under StreamHelper's
		/// default encoder. A name that encodes to 5 bytes gives 18. The final 1 is the optional
		/// count byte that Save writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;  // dealerNo  
			len += 4;  // dealerName (length)  
			len += StreamHelper.defaultEncoder_.GetByteCount(dealerName); // dealerName  

			len += 4;  // dealerColor  
			len += 1;
				
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, dealerNo);
			StreamHelper.Save(stream, dealerName);
			StreamHelper.Save(stream, dealerColor);
			byte optional = 0;
			// The zero count here is what the loop in Load reads; a nonzero count would make Load
			// expect property words to follow.
			StreamHelper.Save(stream, optional);

		
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, dealerNo);
			StreamHelper.Save(stream, dealerName);
			StreamHelper.Save(stream, dealerColor);

		
			return true;
		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out dealerNo, bRequareByteOrder) == false)
				return false; 

			// The name sits between the two ints, so changing the field order here without
			// matching Save breaks the layout for both sides.
			if(StreamHelper.Load(stream, out dealerName, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out dealerColor, bRequareByteOrder) == false)
				return false; 

			byte optionalfield_count = 0;
			if(StreamHelper.Load(stream, out optionalfield_count, bRequareByteOrder) == false)
				return false;

			// Each optional field is consumed and discarded, so data a writer appends this way
			// never reaches the three fields.
			for ( uint i=0 ;i<optionalfield_count ; i++)
			{
				ushort optional_field_property = 0;
				if(StreamHelper.Load(stream, out optional_field_property, bRequareByteOrder) == false)
					return false;
		
				// The property word's low three bits choose the skip size: 1, 2, 4 or 8 bytes, or
				// a length-prefixed run.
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
					// For a variable field, an int length is read first and that many bytes are
					// then skipped.
					int variable_len= 0;
					if(StreamHelper.Load(stream, out variable_len, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream , variable_len);
				}
			}

		

			return true;
		}

		/// <summary>
		/// This reads exactly the three fields with no count byte, so it only suits data written by
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out dealerNo, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out dealerName, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out dealerColor, bRequareByteOrder) == false)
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
            // The name goes out as a JSON string and the two ints as JSON numbers.
            Json_root.Add(new JsonNumericValue("dealerNo", dealerNo));
            Json_root.Add(new JsonStringValue("dealerName", dealerName));
            Json_root.Add(new JsonNumericValue("dealerColor", dealerColor));
            
			return true;
		}

		public static uint msgid_ = 4052520400;
		public static string msgname_ = "Odin::HostManager::DealerInfo";
	};
}
