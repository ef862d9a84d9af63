/*
 * DepositInfo holds a pair of 64-bit limits, Min and Max, and converts them to and from binary
 * streams and JSON. Save and Load write and read Min then Max, followed by an optional-field count
 * byte. The WithoutOptional variants leave that byte out. GetLength sizes Save's output.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
    using System;
    using System.IO;
    using System.Net.Json;

    #pragma warning disable 219
    #pragma warning disable 168
    
    /** 입금 한도 정보 전문 
	*/
	public class DepositInfo : IDarMsg
	{
	    /// <summary>
	    /// Each bound takes 8 bytes, both on the wire and in GetLength.
	    /// </summary>
	    public Int64 Min;
	    public Int64 Max;


		public DepositInfo()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return DepositInfo.msgid_;
		}

		public string GetMessageName()
		{
			return DepositInfo.msgname_;
		}

		public void Init()
		{
            // Init and Clear both zero the bounds, and the constructor relies on Init for that.
            Min = 0;
            Max = 0;
        }

		public void Clear()
		{
            Min = 0;
            Max = 0;
        }


		public IDarMsg NewInstance()
		{
			DepositInfo ret = new DepositInfo();
			return ret;
		}

		/// <summary>
		/// The fields take 8+8 bytes and the optional count takes 1, giving 17 to match Save;
		/// SaveWithoutOptional writes 16.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 8;  // Min  
			len += 8;  // Max  
			len += 1;
				
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, Min);
			StreamHelper.Save(stream, Max);
			byte optional = 0;
			StreamHelper.Save(stream, optional);

		
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, Min);
			StreamHelper.Save(stream, Max);

		
			return true;
		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Min is read before Max, mirroring the write order in Save; a failed read returns
			// false at once.
			if(StreamHelper.Load(stream, out Min, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out Max, bRequareByteOrder) == false)
				return false; 

			byte optionalfield_count = 0;
			if(StreamHelper.Load(stream, out optionalfield_count, bRequareByteOrder) == false)
				return false;

			for ( uint i=0 ;i<optionalfield_count ; i++)
			{
				ushort optional_field_property = 0;
				if(StreamHelper.Load(stream, out optional_field_property, bRequareByteOrder) == false)
					return false;
		
				// The low three bits of the property word decide how far to advance past each
				// optional field.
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
					int variable_len= 0;
					if(StreamHelper.Load(stream, out variable_len, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream , variable_len);
				}
			}

		

			return true;
		}

		/// <summary>
		/// There is no count byte here, so this reads only data written by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out Min, bRequareByteOrder) == false)
				return false; 

			if(StreamHelper.Load(stream, out Max, bRequareByteOrder) == false)
				return false; 


			return true;
		}

		public override string ToString( )
		{
			// A fresh collection is built on each call, so the JSON always reflects the current
			// Min and Max.
			JsonObjectCollection root = new JsonObjectCollection();
			if( SaveJSON( root ) == false )
			{
				return "{}";
			}
			
			return root.ToString();
		}


		public bool SaveJSON( JsonObjectCollection Json_root )
		{
            // Min and Max are added as JSON strings through ToString, not as numbers, so a value
            // of 5000000000 appears quoted.
            Json_root.Add(new JsonStringValue("Min", Min.ToString()));
            Json_root.Add(new JsonStringValue("Max", Max.ToString()));
            
			return true;
		}

		public static uint msgid_ = 4220873336;
		public static string msgname_ = "Odin::HostManager::DepositInfo";
	};
}
