/*
 * Carries a request holding a sequence key and two user keys, userKey and targetUserKey, and
 * converts it to and from a binary stream and JSON. Both keys serialize themselves in the order
 * userKey then targetUserKey, and Load and LoadWithoutOptional must read them in that order. Save
 * appends a zero option-count byte, which Load consumes along with any optional entries. The
 * WithoutOptional variants leave that byte out.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using Telsavex.Quatano.Odin.UserManager;
	using System.IO;
	using System.Net.Sockets;
	using System.Net.Json;
	
	public class GetPrivateRoomInfo_Req : IDarMsg
	{
		public GetPrivateRoomInfo_Req()
		{
			this.Init();
		}
		///<summary>
		///로드밸런서에서 검증사용
		///</summary>
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public UserKey targetUserKey = new UserKey();

		public uint GetMessageId()
		{
			return GetPrivateRoomInfo_Req.msgid_;
		}
	
		public string GetMessageName()
		{
			return GetPrivateRoomInfo_Req.msgname_;
		}
	
		/// <summary>
		/// Only seqKey is reset here; both keys keep their state until Clear.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
		}
	
		public void Clear()
		{
			this.seqKey = 0;
			
			this.userKey.Clear();
			
			this.targetUserKey.Clear();
		}
	
		public IDarMsg NewInstance()
		{
			return new GetPrivateRoomInfo_Req();
		}
	
		public int GetLength()
		{
			// The total is 5 plus the two keys' own lengths: 4 for seqKey and 1 for the option
			// count.
			int length = 0;
			length += 4; //seqKey
			length += this.userKey.GetLength();
			length += this.targetUserKey.GetLength();
			length += 1;
			return length;
		}
	
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if(this.userKey.Save(stream) == false) return false;
			// The second key is written only if the first succeeded; a false return leaves a
			// partial message in the stream.
			if(this.targetUserKey.Save(stream) == false) return false;
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return true;
		}
	
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if(this.userKey.Save(stream) == false) return false;
			if(this.targetUserKey.Save(stream) == false) return false;
			return true;
		}
	
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if(this.userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(this.targetUserKey.Load(stream, bRequareByteOrder) == false) return false;
			byte optionCount = 0;
			// Consumes the zero byte from Save, or a larger count from a sender that appends
			// options.
			if(StreamHelper.Load(stream, out optionCount, bRequareByteOrder) == false) return false;
			for(uint i=0 ; i<optionCount ; ++i)
			{
				ushort option = 0;
				if(StreamHelper.Load(stream, out option, bRequareByteOrder) == false) return false;
				// The low three bits of each header choose the skip: 0x0001 skips 2 bytes, 0x0002
				// skips 4, and 0x0004 reads an int length and then skips that many bytes.
				ushort dataType = (ushort)(option & 0x0007);
				
				if(dataType == 0)
				{
					StreamHelper.Skip(stream, sizeof(byte)); // skip
				}
				else if(dataType == 1)
				{
					StreamHelper.Skip(stream, sizeof(ushort)); // skip
				}
				else if(dataType == 2)
				{
					StreamHelper.Skip(stream, sizeof(uint)); // skip
				}
				else if(dataType == 3)
				{
					StreamHelper.Skip(stream, sizeof(ulong)); // skip
				}
				else if(dataType == 4)
				{
					int size = 0;
					if(StreamHelper.Load(stream, out size, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, size); // skip
				}

			}
			return true;
		}
	
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if(this.userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(this.targetUserKey.Load(stream, bRequareByteOrder) == false) return false;
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// Falls back to "{}" if either key fails to produce its JSON.
			if(this.SaveJSON(Json_root) == false) 
			{
				return "{}";
			}
			return Json_root.ToString();
		}
	
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The two keys become separate nested objects named "userKey" and "targetUserKey".
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(this.userKey.SaveJSON(Json_userKey) == false) return false;
			Json_root.Add(Json_userKey);
			JsonObjectCollection Json_targetUserKey = new JsonObjectCollection("targetUserKey");
			if(this.targetUserKey.SaveJSON(Json_targetUserKey) == false) return false;
			Json_root.Add(Json_targetUserKey);
			return true;
		}
	
		/// <summary>
		/// The message id that GetMessageId reports for every instance.
		/// </summary>
		public static uint msgid_ = 562622008;
	
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPrivateRoomInfo_Req";
	}
}
