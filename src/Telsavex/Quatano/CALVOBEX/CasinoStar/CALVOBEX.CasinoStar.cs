using System;
using System.IO;


using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
    #region DeleteFriendsResult 


	/// <summary>
	/// Message with no fields. On the wire it is a single flag byte with no optional fields.
	/// </summary>
	public class DeleteFriendsResult : IDarMsg {
		public static uint msgid_ = (uint)3573554871;
		public static string msgname_ = "CALVOBEX::CasinoStar::DeleteFriendsResult";
		public DeleteFriendsResult () {
			Init();
		}
	
		public uint GetMessageId()
		{ return msgid_; }
	
		public string GetMessageName()
		{ return msgname_; }

		public void Init () {



		}

		public void Clear () {



		}

		public IDarMsg NewInstance () {
			return new DeleteFriendsResult ();
		}

		public int GetLength () {
			int len = 0;
			// The whole body is the flag byte, so the length is always 1.
			len += sizeof(byte);

			return len;
		}
		
		public bool Save(BinaryWriter stream) {
			// A flag of 0 tells readers that no optional fields follow.
			byte flag = 0;
			StreamHelper.Save(stream, flag);
			
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream) {
			
			return true;
		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			byte flag;
			if (!StreamHelper.Load(stream, out flag, bRequareByteOrder))
				return false;
			
			// flag counts the optional fields that follow. This message knows none of them, so
			// each is skipped by its tag, and a flag of 0 reads nothing more.
			for (uint i = 0; i < flag; i++)
			{
				ushort tag;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
					return false;
				// The low three bits of each tag give the wire type of an unknown optional field.
				// Types 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and type 4 reads a 4-byte length
				// and skips that many bytes.
				ushort tagTemp = (ushort) (tag & 0x7);
				if (tagTemp == (ushort)0) {
					StreamHelper.Skip(stream, 1);
				} else if (tagTemp == (ushort)1) {
					StreamHelper.Skip(stream, 2);
				} else if (tagTemp == (ushort)2) {
					StreamHelper.Skip(stream, 4);
				} else if (tagTemp == (ushort)3) {
					StreamHelper.Skip(stream, 8);
				} else if (tagTemp == (ushort)4) {
					int length1;
					if (!StreamHelper.Load(stream, out length1, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, length1);
				}	
			}
			
			return true;
		}
		
		
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {


			return true;
		}

		public override string ToString () {
			JsonObjectCollection  root = new JsonObjectCollection();
			if (!SaveJSON (root)) {
				return "{}";
			}
			return root.ToString ();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {



			return true;
		}

	}
#endregion

#region EndSlotTournamentUserGameResult 


	public class EndSlotTournamentUserGameResult : IDarMsg {
		public static uint msgid_ = (uint)159741176;
		public static string msgname_ = "CALVOBEX::CasinoStar::EndSlotTournamentUserGameResult";
		public EndSlotTournamentUserGameResult () {
			Init();
		}
	
		public uint GetMessageId()
		{ return msgid_; }
	
		public string GetMessageName()
		{ return msgname_; }

		public void Init () {



		}

		public void Clear () {



		}

		public IDarMsg NewInstance () {
			return new EndSlotTournamentUserGameResult ();
		}

		public int GetLength () {
			int len = 0;
			len += sizeof(byte);

			return len;
		}
		
		public bool Save(BinaryWriter stream) {
			byte flag = 0;
			StreamHelper.Save(stream, flag);
			
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream) {
			
			return true;
		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			byte flag;
			if (!StreamHelper.Load(stream, out flag, bRequareByteOrder))
				return false;
			
			for (uint i = 0; i < flag; i++)
			{
				ushort tag;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
					return false;
				// Same skip rule as in DeleteFriendsResult.Load.
				ushort tagTemp = (ushort) (tag & 0x7);
				if (tagTemp == (ushort)0) {
					StreamHelper.Skip(stream, 1);
				} else if (tagTemp == (ushort)1) {
					StreamHelper.Skip(stream, 2);
				} else if (tagTemp == (ushort)2) {
					StreamHelper.Skip(stream, 4);
				} else if (tagTemp == (ushort)3) {
					StreamHelper.Skip(stream, 8);
				} else if (tagTemp == (ushort)4) {
					int length1;
					if (!StreamHelper.Load(stream, out length1, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, length1);
				}	
			}
			
			return true;
		}
		
		
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {


			return true;
		}

		public override string ToString () {
			JsonObjectCollection  root = new JsonObjectCollection();
			if (!SaveJSON (root)) {
				return "{}";
			}
			return root.ToString ();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {



			return true;
		}

	}
#endregion

#region FacebookPayErrorHist_Dlv 


	/// <summary>
	/// Four required fields, then the optional-field count byte.
	/// </summary>
	public class FacebookPayErrorHist_Dlv : IDarMsg {
		public static uint msgid_ = (uint)2218810065;
		public static string msgname_ = "CALVOBEX::CasinoStar::FacebookPayErrorHist_Dlv";
		public string request_id;
		public long uid;
		public int error_code;
		public string error_message;

		public FacebookPayErrorHist_Dlv () {
			Init();
		}
	
		public uint GetMessageId()
		{ return msgid_; }
	
		public string GetMessageName()
		{ return msgname_; }

		public void Init () {


			// Strings start empty rather than null because GetLength passes them to GetByteCount,
			// which throws on null.
			request_id = String.Empty;
			uid = 0L;
			error_code = 0;
			error_message = String.Empty;

		}

		public void Clear () {


			request_id = String.Empty;
			uid = 0L;
			error_code = 0;
			error_message = String.Empty;

		}

		public IDarMsg NewInstance () {
			return new FacebookPayErrorHist_Dlv ();
		}

		/// <summary>
		/// Each string counts as a 4-byte length plus its encoded bytes. A request_id of 3 encoded
		/// bytes and an empty error_message give 4+3+8+4+4+0+1 = 24.
		/// </summary>
		public int GetLength () {
			int len = 0;
			len += sizeof(Int32);
			len += StreamHelper.defaultEncoder_.GetByteCount(request_id);
			len += sizeof(Int64);
			len += sizeof(Int32);
			len += sizeof(Int32);

			len += StreamHelper.defaultEncoder_.GetByteCount(error_message);
			len += sizeof(byte);

			return len;
		}
		
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, request_id);
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, error_code);
			StreamHelper.Save(stream, error_message);
			// The flag byte comes after the required fields, which is where Load reads it.
			byte flag = 0;
			StreamHelper.Save(stream, flag);
			
			return true;
		}

		/// <summary>
		/// No flag byte is written here, so this output must be read with LoadWithoutOptional. Load
		/// would expect one more byte after error_message.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, request_id);
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, error_code);
			StreamHelper.Save(stream, error_message);
			
			return true;
		}


		/// <summary>
		/// The required fields must be read in the same order Save writes them. Only the optional
		/// block after them is skipped by tag.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out request_id, bRequareByteOrder))
				return false;			
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
				return false;			
			if (!StreamHelper.Load(stream, out error_code, bRequareByteOrder))
				return false;			
			if (!StreamHelper.Load(stream, out error_message, bRequareByteOrder))
				return false;

			byte flag;
			if (!StreamHelper.Load(stream, out flag, bRequareByteOrder))
				return false;
			
			for (uint i = 0; i < flag; i++)
			{
				ushort tag;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
					return false;
				ushort tagTemp = (ushort) (tag & 0x7);
				if (tagTemp == (ushort)0) {
					StreamHelper.Skip(stream, 1);
				} else if (tagTemp == (ushort)1) {
					StreamHelper.Skip(stream, 2);
				} else if (tagTemp == (ushort)2) {
					StreamHelper.Skip(stream, 4);
				} else if (tagTemp == (ushort)3) {
					StreamHelper.Skip(stream, 8);
				} else if (tagTemp == (ushort)4) {
					int length1;
					if (!StreamHelper.Load(stream, out length1, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, length1);
				}	
			}
			
			return true;
		}
		
		
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			
			if (!StreamHelper.Load(stream, out request_id, bRequareByteOrder))
				return false;			
			if (!StreamHelper.Load(stream, out uid, bRequareByteOrder))
				return false;			
			if (!StreamHelper.Load(stream, out error_code, bRequareByteOrder))
				return false;			
			if (!StreamHelper.Load(stream, out error_message, bRequareByteOrder))
				return false;			

			return true;
		}

		public override string ToString () {
			JsonObjectCollection  root = new JsonObjectCollection();
			if (!SaveJSON (root)) {
				return "{}";
			}
			return root.ToString ();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {

			Json_root.Add(new JsonStringValue("request_id", request_id));
			// uid goes out as a string, so JSON readers that hold numbers as doubles keep all 64
			// bits.
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			Json_root.Add(new JsonNumericValue("error_code", error_code));
			Json_root.Add(new JsonStringValue("error_message", error_message));

			return true;
		}

	}
#endregion
}
