/*
 * Delivers a user's web access time as a binary message: a UserKey followed by a 32-bit time
 * value. Save adds a zero option count after these, and Load reads them in the same order before
 * skipping any tagged optional fields. SaveWithoutOptional and LoadWithoutOptional handle just the
 * two fixed fields. SaveJSON nests the key as an object and adds the time as a number.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SetWebAccessTime_Dlv : IDarMsg
	{
		public static uint msgid_ = 373133356;
		public uint GetMessageId() { return msgid_; }

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetWebAccessTime_Dlv";
		public string GetMessageName() { return msgname_; }


		public UserKey userKey = new UserKey();
		public uint webAccessTime;

		public SetWebAccessTime_Dlv()
		{
			Init();
		}

		/// <summary>
		/// Only webAccessTime needs setting, because the field initializer creates userKey. Clear
		/// resets both, for reuse of an existing instance.
		/// </summary>
		public void Init()
		{
			webAccessTime = 0;
		}

		public void Clear()
		{
 			userKey.Clear();
 			webAccessTime = 0;
		}

		public IDarMsg NewInstance()
		{
			return new SetWebAccessTime_Dlv();
 		}

		/// <summary>
		/// For a key of K bytes the Save form is K + 4 for the time + 1 for the option count, for
		/// example 13 when K is 8.
		/// </summary>
		public int GetLength()
		{
 			int length = 0;
 			length += userKey.GetLength();
			length += 4;
			length += 1;
 			return length;
		}

		public bool Save(BinaryWriter stream)
		{
 			if (!userKey.Save(stream)) { return false; }
 			StreamHelper.Save(stream, webAccessTime);
 			// This zero count byte is what Load reads before its skip loop, and GetLength counts
 			// it.
 			byte count = 0;
 			StreamHelper.Save(stream, count);
 			return true;
 		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
 			if (!userKey.Save(stream)) { return false; }
 			StreamHelper.Save(stream, webAccessTime);
 			return true;
 		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
 			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out webAccessTime, bRequareByteOrder)) { return false; }
 			byte optioncount = 0;
 			if (!StreamHelper.Load(stream, out optioncount, bRequareByteOrder)) { return false; }
 			// Tags are 16-bit, and their low three bits select the skip width: 1, 2, 4 or 8 bytes,
 			// or an int-prefixed length for type 4. Skipped values are not stored.
 			for (uint j=0; j<optioncount; ++j) 
 			{
 				ushort tagAttr = 0;
 				if (!StreamHelper.Load(stream, out tagAttr, bRequareByteOrder)) { return false; }
 				ushort tagType = (ushort)(tagAttr & 0x7);
 				if (tagType == 0) StreamHelper.Skip(stream, 1);
 				else if (tagType == 1) StreamHelper.Skip(stream, 2);
 				else if (tagType == 2) StreamHelper.Skip(stream, 4);
 				else if (tagType == 3) StreamHelper.Skip(stream, 8);
 				else if (tagType == 4) { int length=0; if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; } StreamHelper.Skip(stream, length); }
 			}
 			return true;
 		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
 			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out webAccessTime, bRequareByteOrder)) { return false; }
 			return true;
 		}

		public override string ToString()
		{
 			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			if(false == SaveJSON(jsonRoot))
				return "{}";

			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The key is added to the root only after its own SaveJSON succeeds, so a failure
			// returns before the time is added.
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (false == userKey.SaveJSON(Json_userKey))
				return false;
			Json_root.Add(Json_userKey);
			// Widened to long so the full uint range is kept in the JSON number.
			Json_root.Add(new JsonNumericValue("webAccessTime", (long)webAccessTime));
			return true;
		}

	}
}
