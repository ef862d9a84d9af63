/*
 * Holds a response made of a sequence key, an error code, a user key and a request_id string, with
 * binary and JSON conversions. Save writes errorCode between seqKey and userKey and ends with a
 * zero option-count byte. Load must read the fields in exactly that order and then skip any
 * optional entries. SaveWithoutOptional and LoadWithoutOptional omit that byte and the option
 * section, so they work only with each other.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using Telsavex.Quatano.Odin.UserManager;
	using System.IO;
	using System.Net.Sockets;
	using System.Net.Json;
	
	public class GetPaymentRequestId_Res : IDarMsg
	{
		public GetPaymentRequestId_Res()
		{
			this.Init();
		}
		///<summary>
		///로드밸런서에서 검증사용
		///</summary>
		public uint seqKey;
		///<summary>
		///에러코드
		///</summary>
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public string request_id;

		public uint GetMessageId()
		{
			return GetPaymentRequestId_Res.msgid_;
		}
	
		public string GetMessageName()
		{
			return GetPaymentRequestId_Res.msgname_;
		}
	
		/// <summary>
		/// Init leaves userKey as its field initializer created it; Clear is the method that
		/// empties it.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			
			this.errorCode = 0;
			
			this.request_id = string.Empty;
		}
	
		public void Clear()
		{
			this.seqKey = 0;
			
			this.errorCode = 0;
			
			this.userKey.Clear();
			
			this.request_id = string.Empty;
		}
	
		public IDarMsg NewInstance()
		{
			return new GetPaymentRequestId_Res();
		}
	
		public int GetLength()
		{
			// With an empty request_id this comes to 13 plus userKey.GetLength(): 4 + 4 for the
			// two uints, 4 for the string's extra field, 0 encoded bytes, and 1 for the option
			// count.
			int length = 0;
			length += 4; //seqKey
			length += 4; //errorCode
			length += this.userKey.GetLength();
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.request_id);
			length += 1;
			return length;
		}
	
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			// The nested key comes after errorCode; changing this order breaks Load on the reading
			// side.
			if(this.userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, this.request_id);
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return true;
		}
	
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if(this.userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, this.request_id);
			return true;
		}
	
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if(this.userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(!StreamHelper.Load(stream, out this.request_id, bRequareByteOrder)) return false;
			byte optionCount = 0;
			// A count of zero, as Save writes, leaves the loop body unrun.
			if(StreamHelper.Load(stream, out optionCount, bRequareByteOrder) == false) return false;
			for(uint i=0 ; i<optionCount ; ++i)
			{
				ushort option = 0;
				if(StreamHelper.Load(stream, out option, bRequareByteOrder) == false) return false;
				// The low three bits of the header select the payload width: 0 gives 1 byte, 1
				// gives 2, 2 gives 4, 3 gives 8, and 4 gives an int length followed by that many
				// bytes.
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
			if(!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if(this.userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(!StreamHelper.Load(stream, out this.request_id, bRequareByteOrder)) return false;
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// Returns "{}" when userKey cannot render itself.
			if(this.SaveJSON(Json_root) == false) 
			{
				return "{}";
			}
			return Json_root.ToString();
		}
	
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			// errorCode is widened to long so its full uint range prints as a positive number.
			Json_root.Add(new JsonNumericValue("errorCode", (long)this.errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(this.userKey.SaveJSON(Json_userKey) == false) return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("request_id", this.request_id));
			return true;
		}
	
		/// <summary>
		/// Each instance reports this id through GetMessageId.
		/// </summary>
		public static uint msgid_ = 2812829178;
	
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPaymentRequestId_Res";
	}
}
