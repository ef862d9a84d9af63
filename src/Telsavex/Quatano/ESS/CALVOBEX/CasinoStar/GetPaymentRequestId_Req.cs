/*
 * Carries a request made of a sequence key, a user key, three strings and a channel code, and
 * converts it between fields, a binary stream and JSON. Save writes the fields in declaration
 * order and then a zero option-count byte. Load reads them back in the same order and then steps
 * over any optional entries the sender appended. The WithoutOptional pair leaves out that trailing
 * byte on both sides, so each writer must be matched with its own reader. GetLength sizes the
 * output of Save, and ToString builds its text through SaveJSON.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using Telsavex.Quatano.Odin.UserManager;
	using System.IO;
	using System.Net.Sockets;
	using System.Net.Json;
	
	public class GetPaymentRequestId_Req : IDarMsg
	{
		public GetPaymentRequestId_Req()
		{
			this.Init();
		}
		///<summary>
		///로드밸런서에서 검증사용
		///</summary>
		public uint seqKey;
		public UserKey userKey = new UserKey();
		///<summary>
		///로컬라이즈 정보
		///</summary>
		public string loc;
		public string gameId;
		public string subGameId;
		///<summary>
		///pc:0 ios:1 android:2 webview_ios:3 webviw_and:4
		///</summary>
		public int channel;

		public uint GetMessageId()
		{
			return GetPaymentRequestId_Req.msgid_;
		}
	
		public string GetMessageName()
		{
			return GetPaymentRequestId_Req.msgname_;
		}
	
		/// <summary>
		/// Resets seqKey, the strings and channel but not userKey, which only Clear resets, so an
		/// instance being reused should go through Clear to empty the nested key too.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			
			this.loc = string.Empty;
			
			this.gameId = string.Empty;
			
			this.subGameId = string.Empty;
			
			this.channel = 0;
		}
	
		public void Clear()
		{
			this.seqKey = 0;
			
			this.userKey.Clear();
			
			this.loc = string.Empty;
			
			this.gameId = string.Empty;
			
			this.subGameId = string.Empty;
			
			this.channel = 0;
		}
	
		public IDarMsg NewInstance()
		{
			return new GetPaymentRequestId_Req();
		}
	
		public int GetLength()
		{
			// With all three strings empty the total is 21 plus userKey.GetLength(): 4 for seqKey,
			// 4 for each of the three strings, 4 for channel and 1 for the option count.
			int length = 0;
			length += 4; //seqKey
			length += this.userKey.GetLength();
			// Each string costs 4 bytes plus its byte count under StreamHelper.defaultEncoder_.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.loc);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.subGameId);
			length += 4; //channel
			// This is the option-count byte that only Save writes, so SaveWithoutOptional output
			// is one byte shorter than this total.
			length += 1;
			return length;
		}
	
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			// A failed nested save stops the write and returns false, with seqKey already in the
			// stream.
			if(this.userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, this.loc);
			StreamHelper.Save(stream, this.gameId);
			StreamHelper.Save(stream, this.subGameId);
			StreamHelper.Save(stream, this.channel);
			// Zero options are written, so the peer's Load finds an empty optional section.
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return true;
		}
	
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if(this.userKey.Save(stream) == false) return false;
			StreamHelper.Save(stream, this.loc);
			StreamHelper.Save(stream, this.gameId);
			StreamHelper.Save(stream, this.subGameId);
			StreamHelper.Save(stream, this.channel);
			return true;
		}
	
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Every read passes bRequareByteOrder through, including into userKey; the first
			// failed read returns false with the earlier fields already overwritten.
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if(this.userKey.Load(stream, bRequareByteOrder) == false) return false;
			if(!StreamHelper.Load(stream, out this.loc, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.channel, bRequareByteOrder)) return false;
			byte optionCount = 0;
			if(StreamHelper.Load(stream, out optionCount, bRequareByteOrder) == false) return false;
			// Each optional entry begins with a ushort header whose low three bits choose how much
			// payload follows; entries are not stored, only stepped over.
			for(uint i=0 ; i<optionCount ; ++i)
			{
				ushort option = 0;
				if(StreamHelper.Load(stream, out option, bRequareByteOrder) == false) return false;
				// For example, a header of 0x000A masks to 2, so the next sizeof(uint) = 4 bytes
				// are skipped.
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
					// Variable-size entries carry their own int byte count, which is read with the
					// same byte-order flag and then skipped.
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
			if(!StreamHelper.Load(stream, out this.loc, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.channel, bRequareByteOrder)) return false;
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// Any nested SaveJSON failure turns the whole text into "{}", discarding the partially
			// filled root.
			if(this.SaveJSON(Json_root) == false) 
			{
				return "{}";
			}
			return Json_root.ToString();
		}
	
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// uint values are widened to long so that values above int.MaxValue stay positive in
			// the JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(this.userKey.SaveJSON(Json_userKey) == false) return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("loc", this.loc));
			Json_root.Add(new JsonStringValue("gameId", this.gameId));
			Json_root.Add(new JsonStringValue("subGameId", this.subGameId));
			Json_root.Add(new JsonNumericValue("channel", (long)this.channel));
			return true;
		}
	
		/// <summary>
		/// GetMessageId and GetMessageName return these static values for every instance.
		/// </summary>
		public static uint msgid_ = 3209467422;
	
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPaymentRequestId_Req";
	}
}
