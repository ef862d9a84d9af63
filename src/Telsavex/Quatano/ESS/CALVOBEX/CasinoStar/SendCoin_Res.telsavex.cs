/*
 * Carries a sequence number, an error code, a user key, a receiver id, a 64-bit sendMoney amount
 * and a nested info object, and converts them to and from a binary stream and to JSON. The layout
 * repeats SendCoin_Req's fields, with errorCode inserted after seqKey and info appended after
 * sendMoney. Save and Load follow that exact order. Their full forms end with a one-byte
 * optional-entry count that Save writes as zero and Load reads and skips past. The WithoutOptional
 * pair omits that byte, so streams must be read by the same pair that wrote them.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SendCoin_Res : IDarMsg
	{
		public static uint msgid_ = 729542987;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SendCoin_Res";
		public SendCoin_Res() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Resets only the scalar fields; userKey, receiverId and info keep their contents until
		/// Clear is called.
		/// </summary>
		public void Init(){ seqKey = 0; errorCode = 0; sendMoney = 0; }
		// Clears the properties of this instance.
		public void Clear(){
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			receiverId.Clear();
			sendMoney = 0;
			info.Clear();
		}
		// Creates an instance of this class.
		public IDarMsg NewInstance() { return new SendCoin_Res(); }
		// Returns the length of this message. (bytes)
		public int GetLength(){
			// Sums 4 for each uint, 8 for sendMoney, the three nested lengths and 1 for the count
			// byte; with nested lengths of 16, 10 and 6, the total is 4 + 4 + 16 + 10 + 8 + 6 + 1
			// = 49.
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength ();
			len += receiverId.GetLength ();
			len += 8;
			len += info.GetLength ();
			len += 1; // optional data
			return len;
		}
		// Outputs this instance to a stream.
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			if (false == userKey.Save(stream)) { return false; }
			if (false == receiverId.Save(stream)) { return false; }
			StreamHelper.Save(stream,sendMoney);
			// info is written after sendMoney, and a failure here returns false with the earlier
			// fields already in the stream.
			if (false == info.Save(stream)) { return false; }
			byte len = 0;
			StreamHelper.Save(stream,len);
			return true;
		}
		// Outputs this instance to a stream. (optional parameters are discard)
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorCode);
			if (false == userKey.Save(stream)) { return false; }
			if (false == receiverId.Save(stream)) { return false; }
			StreamHelper.Save(stream,sendMoney);
			if (false == info.Save(stream)) { return false; }
			return true;
		}
		// Inputs this instance from a stream.
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) { return false; }
			if (false == StreamHelper.Load( stream, out errorCode, bRequareByteOrder )) { return false; }
			if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (false == receiverId.Load(stream, bRequareByteOrder)) { return false; }
			if (false == StreamHelper.Load( stream, out sendMoney, bRequareByteOrder )) { return false; }
			if (false == info.Load(stream, bRequareByteOrder)) { return false; }
			byte len=0;
			// A zero count, as Save writes, skips the loop and leaves the stream just past this
			// byte.
			if (false == StreamHelper.Load(stream,out len,bRequareByteOrder)) { return false; }
			for( uint i=0;i<len;i++)
			{
				ushort key=0;
				if (false == StreamHelper.Load(stream,out key,bRequareByteOrder)) { return false; }
				// Option values 5 to 7 reach the empty branch, so only their key is consumed.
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
			// Reads the same fields as Load but stops before the count byte, which suits streams
			// from SaveWithoutOptional; a stream from Save would leave that byte unread.
			if (false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) { return false; }
			if (false == StreamHelper.Load( stream, out errorCode, bRequareByteOrder )) { return false; }
			if (false == userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (false == receiverId.Load(stream, bRequareByteOrder)) { return false; }
			if (false == StreamHelper.Load( stream, out sendMoney, bRequareByteOrder )) { return false; }
			if (false == info.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection j = new JsonObjectCollection();
			// Any nested SaveJSON failure yields an empty JSON object rather than a partial one.
			if (false == SaveJSON (j)) {
				return "{}";
			}
			return j.ToString ();
		}
		public bool SaveJSON(JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue(      "seqKey",    seqKey) );
			Json_root.Add(new JsonNumericValue(      "errorCode",    errorCode) );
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
			// Like the request, sendMoney is written as a decimal string, while seqKey and
			// errorCode are written as numbers.
			Json_root.Add(new JsonStringValue("sendMoney", sendMoney.ToString()) );
			{
				JsonObjectCollection Json_info = new JsonObjectCollection("info");
				if (false == info.SaveJSON(Json_info)) { return false; }
				Json_root.Add( Json_info);
			}
			return true;
		}
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public UserId receiverId = new UserId();
		public long sendMoney;
		public SendCoinInfo info = new SendCoinInfo();
	}

}
