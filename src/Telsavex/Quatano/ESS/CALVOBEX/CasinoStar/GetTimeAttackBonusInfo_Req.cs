/*
 * Carries a request made of a sequence number, a promotion key string and a UserKey. Save writes
 * seqKey, promotionKey and the key in that order, then a zero optional count. Load reads the same
 * order and skips any tagged entries that follow. The WithoutOptional pair leave out the count.
 * SaveJSON emits the string as a JSON string value and the key as a nested object.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetTimeAttackBonusInfo_Req : IDarMsg
	{


		public static uint msgid_ = 1350950931u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTimeAttackBonusInfo_Req";

		
		
		public uint seqKey;
		public string promotionKey;
		public UserKey userKey = new UserKey();


		public GetTimeAttackBonusInfo_Req()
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
		/// promotionKey starts as an empty string rather than null, and Clear restores the same
		/// value. The UserKey is reset only by Clear.
		/// </summary>
		public void Init()
		{
			
			seqKey = 0;
			promotionKey = string.Empty;
		}


		public void Clear()
		{
			
			seqKey = 0;
			promotionKey = string.Empty;
			userKey.Clear();
		}


		public IDarMsg NewInstance()
		{
			var res = new GetTimeAttackBonusInfo_Req();

			return res;
		}


		public int GetLength()
		{
			int sz = 0;
			
			sz += 4; // seqKey
			// The string counts as four bytes plus its encoded byte count. If the encoder gives
			// one byte per character, "abc" adds 4 + 3 = 7, so with a UserKey of N bytes the total
			// would be 4 + 7 + N + 1 = 12 + N.
			sz += 4 + StreamHelper.defaultEncoder_.GetByteCount(promotionKey); // promotionKey
			sz += userKey.GetLength(); // userKey
			
			sz += 1;
			return sz;
		}


		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, promotionKey);
			
			// A failure here leaves seqKey and promotionKey already written to the stream.
			if(false == userKey.Save(stream))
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

			StreamHelper.Save(stream, promotionKey);
			
			if(false == userKey.Save(stream))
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
			
			
			// The string is read between seqKey and the key, exactly where Save places it. The
			// same byte-order flag applies.
			if(false == StreamHelper.Load(stream, out promotionKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			

			byte count = 0;

			if(false == StreamHelper.Load(stream, out count, bRequareByteOrder))
			{
				return false;
			}

			for(uint i=0; i<count; ++i)
			{
				ushort tag = 0;

				if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// For example, tag 0x0019 gives 0x19 & 7 = 1, so two bytes are skipped. Tag 0x001B
				// gives 3, so eight bytes are skipped.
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
					// This reads the int length of a wire-type-4 payload, then skips that many
					// bytes. A failed read returns false.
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
			
			
			if(false == StreamHelper.Load(stream, out promotionKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			return true;

		}


		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();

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
			
			
			// Unlike seqKey, the promotion key is added as a JSON string value.
			Json_root.Add(
				new JsonStringValue("promotionKey", promotionKey));
			
			
			JsonObjectCollection jsonuserKey = new JsonObjectCollection("userKey");

			if(false == userKey.SaveJSON(jsonuserKey))
			{
				return false;
			}

			Json_root.Add(jsonuserKey);
			
			
			

			return true;

		}
	}
}
