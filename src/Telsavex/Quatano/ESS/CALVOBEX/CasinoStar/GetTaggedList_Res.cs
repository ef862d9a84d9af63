/*
 * Carries the reply to a tagged-list request: the sequence number, an error code, the UserKey, the
 * tagged type and a nested GameUserList. Save writes these fields in a fixed order and ends with a
 * one-byte optional count of zero. Load reads them in that same order and then skips any tagged
 * entries the count announces. SaveWithoutOptional and LoadWithoutOptional stop after the
 * GameUserList. SaveJSON nests the two composite fields as named sub-objects, and ToString wraps
 * SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetTaggedList_Res : IDarMsg
	{


		public static uint msgid_ = 3009006091u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTaggedList_Res";

		
		
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public int taggedType;
		public GameUserList gameUserList = new GameUserList();


		public GetTaggedList_Res()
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
		/// Only the three integers are reset here. The nested UserKey and GameUserList keep
		/// whatever the field initializers built, and Clear is the method that resets them as well.
		/// </summary>
		public void Init()
		{
			
			seqKey = 0;
			errorCode = 0;
			taggedType = 0;
		}


		public void Clear()
		{
			
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			taggedType = 0;
			gameUserList.Clear();
		}


		public IDarMsg NewInstance()
		{
			var res = new GetTaggedList_Res();

			return res;
		}


		public int GetLength()
		{
			int sz = 0;
			
			sz += 4; // seqKey
			sz += 4; // errorCode
			sz += userKey.GetLength(); // userKey
			sz += 4; // taggedType
			sz += gameUserList.GetLength(); // gameUserList
			
			// This adds the trailing count byte. With a UserKey of N bytes and a list of M bytes,
			// the total is 4 + 4 + N + 4 + M + 1 = 13 + N + M, one more than SaveWithoutOptional
			// writes.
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
			

			StreamHelper.Save(stream, taggedType);
			
			
			// A failure here returns false after seqKey, errorCode, userKey and taggedType are
			// already written.
			if(false == gameUserList.Save(stream))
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
			

			StreamHelper.Save(stream, taggedType);
			
			
			if(false == gameUserList.Save(stream))
			{
				return false;
			}
			
			
			return true;

		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			// Reads must follow exactly the order Save writes. The byte-order flag is handed to
			// every read, including the nested UserKey and GameUserList loads.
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
			
			
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == gameUserList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			

			byte count = 0;

			if(false == StreamHelper.Load(stream, out count, bRequareByteOrder))
			{
				return false;
			}

			// The loop runs from 0 to the count byte, so at most 255 entries are consumed. Any
			// failed tag or length read ends the load with false.
			for(uint i=0; i<count; ++i)
			{
				ushort tag = 0;

				if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// For example, tag 0x0021 gives 0x21 & 7 = 1, so two bytes are skipped. Tag 0x0010
				// gives 0, so one byte is skipped.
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
					// A wire type of 4 carries its own int length, and that many payload bytes are
					// passed over.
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
			
			
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == gameUserList.Load(stream, bRequareByteOrder))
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
			
			
			Json_root.Add(
				new JsonNumericValue("errorCode", errorCode));
			
			
			JsonObjectCollection jsonuserKey = new JsonObjectCollection("userKey");

			if(false == userKey.SaveJSON(jsonuserKey))
			{
				return false;
			}

			Json_root.Add(jsonuserKey);
			

			Json_root.Add(
				new JsonNumericValue("taggedType", taggedType));
			

			JsonObjectCollection jsongameUserList = new JsonObjectCollection("gameUserList");

			// An early return here leaves seqKey, errorCode, userKey and taggedType already added
			// to the caller's collection.
			if(false == gameUserList.SaveJSON(jsongameUserList))
			{
				return false;
			}

			Json_root.Add(jsongameUserList);
			
			
			

			return true;

		}
	}
}
