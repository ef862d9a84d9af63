using System.Net.Json;
using System.IO;
using System.Numerics;
using System;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request for a tournament game's history. On the wire it is seqKey, then gameUid, then a byte
	/// counting optional fields.
	/// </summary>
	public class GetSlotTournamentGameHist_Req : IDarMsg
	{
		public static uint msgid_ = 2949420546;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentGameHist_Req";
		public uint seqKey;
		public Int64 gameUid;

		public GetSlotTournamentGameHist_Req()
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
			seqKey = 0;
			gameUid = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			gameUid = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GetSlotTournamentGameHist_Req();
		}

		public int GetLength()
		{
			int size = 0;
			size += 4; // seqKey
			size += 8; // gameUid
			// The total is 13 bytes (4 + 8 + 1), because Save never writes optional fields.
			size += 1; // for spec byte
			return size;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameUid);
			
			
			// Zero tells readers that no optional fields follow.
			byte specByte = 0;
			StreamHelper.Save(stream, specByte);
			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, gameUid);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// On a failed read, the fields already read keep their new values.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
				return false;
		
			byte specByte = 0;
			if(!StreamHelper.Load(stream, out specByte, bRequareByteOrder))
				return false;
			// Each optional field starts with a ushort whose low three bits give its size, so
			// unknown fields can be skipped. For example, spec 0x0009 gives type 1, so two bytes
			// are skipped.
			for(uint i = 0; i < specByte; ++i)
			{
				ushort spec = 0;
				if(!StreamHelper.Load(stream, out spec, bRequareByteOrder))
					return false;
				ushort type = (ushort)(spec & 7);
				if(type == 0)
					StreamHelper.Skip(stream, 1);
				else if(type == 1)
					StreamHelper.Skip(stream, 2);
				else if(type == 2)
					StreamHelper.Skip(stream, 4);
				else if(type == 3)
					StreamHelper.Skip(stream, 8);
				else if(type == 4)
				{
					// Type 4 carries an int length, then that many bytes.
					int bytes = 0;
					if(!StreamHelper.Load(stream, out bytes, bRequareByteOrder))
						return false;	
					StreamHelper.Skip(stream, bytes);
				}
			}
			return true;
		}

		/// <summary>
		/// Matches only SaveWithoutOptional, because no count byte is read here.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
				return false;
		
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// Written as a string so 64-bit ids above 2^53 keep their precision in JSON readers
			// that parse numbers as doubles.
			Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
			return true;
		}
	}
}
