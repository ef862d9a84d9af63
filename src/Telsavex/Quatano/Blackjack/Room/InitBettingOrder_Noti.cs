/*
 * Carries a single seat number as a wire message and converts it between a field, a binary stream
 * and JSON text. Save writes the seat as a uint followed by a zero byte that counts optional
 * elements. Load reads the seat, then reads that count and steps over each optional element it
 * announces. The WithoutOptional pair reads and writes only the seat, so a stream must be read
 * with the partner of the method that wrote it. The message id and name come from static fields
 * shared by every instance.
 */
namespace Telsavex.Quatano.Blackjack.Room
{
	public class InitBettingOrder_Noti : IDarMsg
	{
		public uint nBettingSeatId;

		public InitBettingOrder_Noti()
		{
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
			nBettingSeatId = (uint)0;
		}

		public void Clear()
		{
			nBettingSeatId = (uint)0;
		}

		public IDarMsg NewInstance()
		{
			return new InitBettingOrder_Noti();
		}

		public int GetLength()
		{
			// Five bytes in all: four for the seat and one for the optional count that Save
			// appends, so SaveWithoutOptional writes one byte less than this.
			int length = 0; 
			length += sizeof(uint);			// nBettingSeatId // uint
			length++; // optional dummy
			return  length; 

		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, nBettingSeatId);

			byte optional_size = 0;
			StreamHelper.Save(stream, optional_size);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, nBettingSeatId);
			
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder) ) return false;

			byte optional_size = 0;
			if( !StreamHelper.Load(stream, out optional_size, bRequareByteOrder) ) return false;

			for( uint i = 0; i < optional_size; ++i )
			{
				ushort Optional_Element = 0;
				if( !StreamHelper.Load(stream, out Optional_Element, bRequareByteOrder) ) return false;

				// Only the low three bits pick the payload size to skip; for a header of 0x000B
				// the type is 3, so eight bytes are passed over.
				ushort element_type = (ushort)(Optional_Element & 0x0007);

				if( element_type == 0 ) // boolean
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if( element_type == 1 ) // short
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if( element_type == 2 ) // int
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if( element_type == 3 ) // long
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if( element_type == 4 ) // string
				{
					int string_length = 0;
					if( !StreamHelper.Load(stream, out string_length, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, string_length);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder) ) return false;
			
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if( !SaveJSON(Json_root) ) return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("nBettingSeatId", nBettingSeatId));
			
			return true;
		}

		public static uint msgid_ = 3230721444; // InitBettingOrder_Noti
		public static string msgname_ = "Blackjack::Room::InitBettingOrder_Noti";
	}
}
