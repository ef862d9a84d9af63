/*
 * Carries the reply to a time-attack bonus request: a sequence number, an error code, the UserKey
 * and a nested TimeAttackBonusInfos. Save writes the four fields in order and closes with a zero
 * optional count. Load reads them back in the same order, then consumes the count and skips each
 * tagged entry by its wire type. The WithoutOptional pair handle only the four fields. SaveJSON
 * adds both composite fields as named sub-objects.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetTimeAttackBonusInfo_Res : IDarMsg
	{


		public static uint msgid_ = 2986401639u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTimeAttackBonusInfo_Res";

		
		
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public TimeAttackBonusInfos timeAttackBonusInfos = new TimeAttackBonusInfos();


		public GetTimeAttackBonusInfo_Res()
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


		/// <summary>
		/// Only the integers are reset here; the nested key and bonus infos keep their contents
		/// until Clear runs.
		/// </summary>
		public void Init()
		{
			
			seqKey = 0;
			errorCode = 0;
		}


		public void Clear()
		{
			
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			timeAttackBonusInfos.Clear();
		}


		public IDarMsg NewInstance()
		{
			var res = new GetTimeAttackBonusInfo_Res();

			return res;
		}


		public int GetLength()
		{
			int sz = 0;
			
			sz += 4; // seqKey
			sz += 4; // errorCode
			sz += userKey.GetLength(); // userKey
			sz += timeAttackBonusInfos.GetLength(); // timeAttackBonusInfos
			
			// This adds the optional count byte. With a UserKey of N bytes and bonus infos of M
			// bytes, Save writes 9 + N + M bytes and SaveWithoutOptional writes 8 + N + M.
			sz += 1;
			return sz;
		}


		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			
			if(false == userKey.Save(stream))
			{
				return false;
			}
			
			
			// If the bonus infos fail, the two integers and the key are already written when false
			// comes back.
			if(false == timeAttackBonusInfos.Save(stream))
			{
				return false;
			}
			
			
			byte count = 0;

			StreamHelper.Save(stream, count);
			
			return true;
		}


		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			
			if(false == userKey.Save(stream))
			{
				return false;
			}
			
			
			if(false == timeAttackBonusInfos.Save(stream))
			{
				return false;
			}
			
			
			return true;

		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			// The bonus infos are read after the key, mirroring Save. The byte-order flag is
			// passed down to the nested load.
			if(false == timeAttackBonusInfos.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			

			byte count = 0;

			if(false == StreamHelper.Load(stream, out count, bRequareByteOrder))
			{
				return false;
			}

			// The loop bound comes from a single byte, so at most 255 entries are passed over. A
			// zero count skips it.
			for(uint i=0; i<count; ++i)
			{
				ushort tag = 0;

				if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// For example, tag 0x0030 gives 0x30 & 7 = 0, so one byte is skipped. Tag 0x0034
				// gives 4, so a length-prefixed block is skipped.
				ushort Wire_Type = (ushort)(tag & 0x0007);

				if(0 == Wire_Type)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(1 == Wire_Type)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(2 == Wire_Type)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(3 == Wire_Type)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(4 == Wire_Type)
				{
					int nLength = 0;
					// The int length uses the same byte-order flag. A failed read ends the load
					// with false.
					if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nLength);
				}
			}
			
			return true;
		}


		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == timeAttackBonusInfos.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			return true;

		}


		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			// A failed nested render makes ToString return an empty object instead of partial
			// text.
			if(false == SaveJSON(jsonRoot))
			{
				return "{}";
			}

			return jsonRoot.ToString();
		}


		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(
				new JsonNumericValue("seqKey", seqKey));
			
			
			Json_root.Add(
				new JsonNumericValue("errorCode", errorCode));
			
			
			JsonObjectCollection jsonuserKey = new JsonObjectCollection("userKey");

			if(false == userKey.SaveJSON(jsonuserKey))
			{
				return false;
			}

			Json_root.Add(jsonuserKey);
			

			JsonObjectCollection jsontimeAttackBonusInfos = new JsonObjectCollection("timeAttackBonusInfos");

			// An early return here leaves seqKey, errorCode and userKey already in the caller's
			// collection.
			if(false == timeAttackBonusInfos.SaveJSON(jsontimeAttackBonusInfos))
			{
				return false;
			}

			Json_root.Add(jsontimeAttackBonusInfos);
			
			
			

			return true;

		}
	}
}
