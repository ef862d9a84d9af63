/*
 * Carries a game id string and two integer ids as a network message, with binary serialization, a
 * byte-length count and a JSON view. Save writes the three fields, then an optional-field count
 * byte that is always zero. Load reads the fields, then that count, and skips each tagged optional
 * value it finds. The WithoutOptional variants omit the count byte, so a stream must be read with
 * the variant matching the one that wrote it.
 */
using System;
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	public class GameIdInfo : IDarMsg
	{
		public static UInt32 msgid_ = 0x1F4D10C6;
		public static String msgname_ = "CALVOBEX::Selbelor::GameIdInfo";
		public String gameId;
		public Int32 arenaId;
		public Int32 channelId;
		/// <summary>
		/// Init runs here so a new instance starts with an empty gameId rather than null; Clear
		/// resets the same values.
		/// </summary>
		public GameIdInfo(){Init();}
		public UInt32 GetMessageId() { return msgid_; }
		public String GetMessageName() { return msgname_; }
		public void Init()
		{
			gameId = string.Empty;
			arenaId = 0;
			channelId = 0;
		}
		public void Clear()
		{
			gameId = string.Empty;
			arenaId = 0;
			channelId = 0;
		}
		public IDarMsg NewInstance()
		{
			return new GameIdInfo();
		}
		public Int32 GetLength()
		{
			// Mirrors Save: a 4-byte term plus gameId's encoded bytes, 4 each for the two Int32
			// ids, and 1 for the count byte. For example, a gameId encoding to 2 bytes gives
			// 4+2+4+4+1 = 15.
			Int32 length = 0;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId); //gameId String Length : StreamHelper.defaultEncoder_.GetByteCount
			length += 4;
			length += 4;
			length += 1; //optional의 갯수!
			return length;
		}
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream,gameId);
			StreamHelper.Save(stream,arenaId);
			StreamHelper.Save(stream,channelId);
			// This class writes no optional fields, but Load still expects this count byte.
			Byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream,gameId);
			StreamHelper.Save(stream,arenaId);
			StreamHelper.Save(stream,channelId);
			return true;
		}
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out arenaId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out channelId, bRequareByteOrder) ) return false;
			Byte numOfOptional = 0;
			if (!StreamHelper.Load(stream,out numOfOptional, bRequareByteOrder)) return false;
			for (UInt32 n = 0; n < numOfOptional; n++)
			{
				UInt16 tag = 0;
				if (!StreamHelper.Load(stream,out tag, bRequareByteOrder)) return false;
				// The low three bits of the tag select the kind of value, and so how many bytes to
				// skip.
				UInt16 kType = (UInt16)(tag & 0x7);
				if (kType == 0) //Byte
				{
					StreamHelper.Skip(stream, sizeof(Byte));
				}
				else if (kType == 1) //Int16
				{
					StreamHelper.Skip(stream, sizeof(Int16));
				}
				else if (kType == 2) //Int32
				{
					StreamHelper.Skip(stream, sizeof(Int32));
				}
				else if (kType == 3) //Int64
				{
					StreamHelper.Skip(stream, sizeof(Int64));
				}
				else if (kType == 4) //Data{
				{
					Int32 size;
					// Data values carry an Int32 size before their bytes, so the size is read
					// first and then that many bytes are skipped.
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, size);
				}
			}
			return true;
		}
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if( !StreamHelper.Load(stream, out arenaId, bRequareByteOrder)) return false;
			if( !StreamHelper.Load(stream, out channelId, bRequareByteOrder)) return false;
			return true;
		}
		public override String ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			// SaveJSON in this class always returns true, so this fallback is not reached here.
			if (!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		////JSON  함수
		public Boolean SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue( "gameId" , gameId ) );
			Json_root.Add(new JsonNumericValue( "arenaId" , arenaId ) );
			Json_root.Add(new JsonNumericValue( "channelId" , channelId ) );
			return true;
		}
	};
};
