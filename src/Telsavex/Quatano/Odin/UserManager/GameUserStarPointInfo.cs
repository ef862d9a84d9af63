/*
 * Holds a star level, star point, the point range, a rank and a rank registration value as a
 * message that can be written to and read from a binary stream and rendered as JSON. Save writes
 * the six fields in declaration order and then a zero byte that counts optional entries. Load
 * reads the same six fields and then that count, and skips any entries it finds, since this type
 * keeps no optional fields. The WithoutOptional pair leaves out the count byte on both sides, so
 * output from one must be read by the other. GetLength reports the byte size Save produces.
 */
namespace Telsavex.Quatano.Odin.UserManager
{
	public class GameUserStarPointInfo : IDarMsg
	{
		// messageId
		public static uint msgid_ = 452203147u;
		/// <summary>
		/// GetMessageId and GetMessageName return these static values, so all instances share them.
		/// </summary>
		public static string msgname_ = "Odin::UserManager::GameUserStarPointInfo";

		public int starLevel;
		public int starPoint;
		public int minStarLevelPoint;
		public int maxStarLevelPoint;
		public int rank; // 1 beginning
		public long rankRegDate;

		public GameUserStarPointInfo()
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
			starLevel = 0;
			starPoint = 0;
			minStarLevelPoint = 0;
			maxStarLevelPoint = 0;
			rank = 0;
			rankRegDate = 0;
		}
		
		/// <summary>
		/// Resets the same fields to the same zero values as Init, so an instance can be reused
		/// after Clear.
		/// </summary>
		public void Clear()
		{
			starLevel = 0;
			starPoint = 0;
			minStarLevelPoint = 0;
			maxStarLevelPoint = 0;
			rank = 0;
			rankRegDate = 0;
		}

		/// <summary>
		/// Returns a fresh zeroed instance, not a copy of this one's field values.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GameUserStarPointInfo();
		}

		/// <summary>
		/// Five 4-byte ints and one 8-byte long give 28 bytes, and the final 1 is the count byte
		/// Save writes, so the result is always 29 whatever the field values are.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += 4; // var(s) : 1, req : 1, fix-size : 
			len += 8; // var(s) : 1, req : 1, fix-size : 
			len += 1;

			return len;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, starLevel);
			StreamHelper.Save(stream, starPoint);
			StreamHelper.Save(stream, minStarLevelPoint);
			StreamHelper.Save(stream, maxStarLevelPoint);
			StreamHelper.Save(stream, rank);
			StreamHelper.Save(stream, rankRegDate);

			// Save declares zero optional entries, and Load still expects this byte after
			// rankRegDate.
			byte size_0 = (byte)0;
			StreamHelper.Save(stream, size_0);
			
			return true;
		}

		/// <summary>
		/// Omits the count byte, so its output lines up only with LoadWithoutOptional and not with
		/// Load.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, starLevel);
			StreamHelper.Save(stream, starPoint);
			StreamHelper.Save(stream, minStarLevelPoint);
			StreamHelper.Save(stream, maxStarLevelPoint);
			StreamHelper.Save(stream, rank);
			StreamHelper.Save(stream, rankRegDate);

			return true;
		}
		
		/// <summary>
		/// Reads the fields in Save's order and returns false at the first failed read. Because the
		/// fields are passed as out arguments, those read before the failure keep their newly
		/// loaded values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out starLevel, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out starPoint, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out minStarLevelPoint, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out maxStarLevelPoint, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rankRegDate, bRequareByteOrder))
			{
				return false;
			}

			// For data written by Save this count is 0, and the loop below runs no times.
			byte otpMgmt_0 = (byte)0;
			
			if (!StreamHelper.Load(stream, out otpMgmt_0, bRequareByteOrder))
			{
				return false;
			}
			
			for (uint i=0; i<otpMgmt_0; ++i)
			{
				ushort otpMgmt_t = (ushort)0;
			
				if (!StreamHelper.Load(stream, out otpMgmt_t, bRequareByteOrder))
				{
					return false;
				}
	
				// The low three bits of each two-byte header give the wire type. Every entry is
				// skipped by that type: types 0 to 3 skip 1, 2, 4 or 8 bytes, and type 4 reads an
				// int length and then skips that many bytes.
				ushort otpMgmt_type = (ushort)(otpMgmt_t&7);
				
				switch (otpMgmt_type)
				{
				case 0x00:
					{
						StreamHelper.Skip(stream, 1);
						break;
					}
				case 0x01:
					{
						StreamHelper.Skip(stream, 2);
						break;
					}
				case 0x02:
					{
						StreamHelper.Skip(stream, 4);
						break;
					}
				case 0x03:
					{
						StreamHelper.Skip(stream, 8);
						break;
					}
				case 0x04:
					{
						int dataLen = 0;
					
						if (!StreamHelper.Load(stream, out dataLen, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, dataLen);
						break;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Stops after rankRegDate without reading a count byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out starLevel, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out starPoint, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out minStarLevelPoint, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out maxStarLevelPoint, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rank, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out rankRegDate, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The SaveJSON shown always returns true, so the "{}" fallback is not reached.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// Adds each field under its own name. The int fields go in as JSON numbers, while
		/// rankRegDate goes in as its decimal string.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("starLevel", starLevel));
			Json_root.Add(new System.Net.Json.JsonNumericValue("starPoint", starPoint));
			Json_root.Add(new System.Net.Json.JsonNumericValue("minStarLevelPoint", minStarLevelPoint));
			Json_root.Add(new System.Net.Json.JsonNumericValue("maxStarLevelPoint", maxStarLevelPoint));
			Json_root.Add(new System.Net.Json.JsonNumericValue("rank", rank));
			Json_root.Add(new System.Net.Json.JsonStringValue("rankRegDate", rankRegDate.ToString()));

			return true;
		}

	}
	
}
