/*
 * Carries a set-language request as a binary message made of a sequence key, a UserKey and a
 * language string, and can also render it as JSON. Save writes these fields in that order and then
 * a zero option count. Load reads them back in the same order, then skips any tagged optional
 * fields it finds. The WithoutOptional pair reads and writes the fixed fields only. GetLength
 * sizes the Save form, so it has to change along with Save and Load.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SetUserLanguage_Req : IDarMsg
	{
		/// <summary>
		/// Static, so every instance reports the same id through GetMessageId.
		/// </summary>
		public static uint msgid_ = 3436871644;
		public uint GetMessageId() { return msgid_; }

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUserLanguage_Req";
		public string GetMessageName() { return msgname_; }


		public uint seqKey;
		public UserKey userKey = new UserKey();
		public string language;

		public SetUserLanguage_Req()
		{
			Init();
		}

		/// <summary>
		/// Resets only the scalar fields, because the field initializer already gives each new
		/// instance its own UserKey. Clear also resets userKey, so an existing instance can be
		/// reused.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			language = string.Empty;
		}

		public void Clear()
		{
 			seqKey = 0;
 			userKey.Clear();
 			language = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new SetUserLanguage_Req();
 		}

		/// <summary>
		/// Sums 4 for seqKey, the nested key's own length, 4 plus the encoded byte count for
		/// language, and 1 for the option count. With a key of K bytes and a language that encodes
		/// to 2 bytes, the result is 4 + K + 4 + 2 + 1 = K + 11.
		/// </summary>
		public int GetLength()
		{
 			int length = 0;
			length += 4;
 			length += userKey.GetLength();
			length += 4;
 			length += StreamHelper.defaultEncoder_.GetByteCount(language);
			length += 1;
 			return length;
		}

		public bool Save(BinaryWriter stream)
		{
 			StreamHelper.Save(stream, seqKey);
 			if (!userKey.Save(stream)) { return false; }
 			StreamHelper.Save(stream, language);
 			// A zero option count tells the reader's tag loop that there are no optional fields to
 			// skip.
 			byte count = 0;
 			StreamHelper.Save(stream, count);
 			return true;
 		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
 			StreamHelper.Save(stream, seqKey);
 			if (!userKey.Save(stream)) { return false; }
 			StreamHelper.Save(stream, language);
 			return true;
 		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
 			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
 			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out language, bRequareByteOrder)) { return false; }
 			byte optioncount = 0;
 			if (!StreamHelper.Load(stream, out optioncount, bRequareByteOrder)) { return false; }
 			// Each optional field starts with a 16-bit tag whose low three bits give its size.
 			// Types 0 to 3 skip 1, 2, 4 or 8 bytes, and type 4 reads an int length and skips that
 			// many bytes. Values are discarded, so fields this class does not define are read
 			// past.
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
 			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
 			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out language, bRequareByteOrder)) { return false; }
 			return true;
 		}

		public override string ToString()
		{
 			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			// A failed nested SaveJSON can leave jsonRoot partly filled, so a bare empty object is
			// returned instead.
			if(false == SaveJSON(jsonRoot))
				return "{}";

			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Cast to long so the whole uint range fits the numeric JSON value.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (false == userKey.SaveJSON(Json_userKey))
				return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("language", language));
			return true;
		}

	}
}
