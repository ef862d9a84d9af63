/*
 * Carries a sequence number, a user key, a receiver id and a 64-bit sendMoney amount, and converts
 * them to and from a binary stream and to JSON. Fields go out and come back in one order: seqKey,
 * userKey, receiverId, sendMoney. The full forms then add a one-byte optional-entry count. Save
 * always writes that count as zero, while Load reads it and skips whatever entries it announces.
 * The WithoutOptional variants omit the count byte, so they must only read what the matching
 * variant wrote.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SendCoin_Req : IDarMsg
	{
		public static uint msgid_ = 3031137107;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SendCoin_Req";
		public SendCoin_Req() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Unlike Clear, this leaves userKey and receiverId untouched.
		/// </summary>
		public void Init(){ seqKey = 0; sendMoney = 0; }
		// Clears the properties of this instance.
		public void Clear(){
			seqKey = 0;
			userKey.Clear();
			receiverId.Clear();
			sendMoney = 0;
		}
		// Creates an instance of this class.
		public IDarMsg NewInstance() { return new SendCoin_Req(); }
		// Returns the length of this message. (bytes)
		public int GetLength(){
			// The 8 covers the long sendMoney; with a 16-byte userKey and a 10-byte receiverId,
			// the total is 4 + 16 + 10 + 8 + 1 = 39.
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += receiverId.GetLength();
			len += 8;
			len += 1; // optional data
			return len;
		}
		// Outputs this instance to a stream.
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream,seqKey);
			if (false == userKey.Save(stream)) { return false; }
			if (false == receiverId.Save(stream)) { return false; }
			StreamHelper.Save(stream,sendMoney);
			byte len = 0;
			StreamHelper.Save(stream,len);
			return true;
		}
		// Outputs this instance to a stream. (optional parameters are discard)
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream,seqKey);
			if (false == userKey.Save(stream)) { return false; }
			if (false == receiverId.Save(stream)) { return false; }
			StreamHelper.Save(stream,sendMoney);
			return true;
		}
		// Inputs this instance from a stream.
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) { return false; }
			if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (false == receiverId.Load(stream, bRequareByteOrder)) { return false; }
			// sendMoney has to follow receiverId because Save writes it there; reordering either
			// side misaligns every later read.
			if (false == StreamHelper.Load( stream, out sendMoney, bRequareByteOrder )) { return false; }
			byte len=0;
			if (false == StreamHelper.Load(stream,out len,bRequareByteOrder)) { return false; }
			// Each entry's ushort key picks its payload size by its low three bits; for example,
			// key 0x000C gives option 4, so an int size such as 5 is read and then 5 bytes are
			// skipped.
			for( uint i=0;i<len;i++)
			{
				ushort key=0;
				if (false == StreamHelper.Load(stream,out key,bRequareByteOrder)) { return false; }
				ushort option = (ushort)(key & 0x0007);
				if(option==0){ StreamHelper.Skip(stream,1); }else
				if(option==1){ StreamHelper.Skip(stream,2); }else
				if(option==2){ StreamHelper.Skip(stream,4); }else
				if(option==3){ StreamHelper.Skip(stream,8); }else
				if(option==4)
				{
					int size=0;
					if (false == StreamHelper.Load(stream,out size,bRequareByteOrder)) { return false; }
					StreamHelper.Skip( stream, size );
				}else
				{ }
			}
			return true;
		}
		// Inputs this instance from a stream. (optional parameters are discard)
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) { return false; }
			if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (false == receiverId.Load(stream, bRequareByteOrder)) { return false; }
			if (false == StreamHelper.Load( stream, out sendMoney, bRequareByteOrder )) { return false; }
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection j = new JsonObjectCollection();
			if (false == SaveJSON (j)) {
				return "{}";
			}
			return j.ToString ();
		}
		public bool SaveJSON(JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue(      "seqKey",    seqKey) );
			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if (false == userKey.SaveJSON(Json_userKey)) { return false; }
				Json_root.Add( Json_userKey);
			}
			{
				JsonObjectCollection Json_receiverId = new JsonObjectCollection("receiverId");
				if (false == receiverId.SaveJSON(Json_receiverId)) { return false; }
				Json_root.Add( Json_receiverId);
			}
			// sendMoney goes into JSON as a string of its decimal digits, whereas seqKey is added
			// as a number.
			Json_root.Add(new JsonStringValue("sendMoney", sendMoney.ToString()) );
			return true;
		}
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public UserId receiverId = new UserId();
		public long sendMoney;
	}

}
