/*
 * Carries the reply to a set-language request: a sequence key, an error code, a UserKey and the
 * language, in that wire order. Save appends a zero option count after the fixed fields. Load
 * reads the same order and then skips tagged optional fields. The WithoutOptional variants stop
 * after the language string. GetLength sizes the Save form, and SaveJSON builds the same fields as
 * a JSON object that ToString prints.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SetUserLanguage_Res : IDarMsg
	{
		public static uint msgid_ = 272867268;
		public uint GetMessageId() { return msgid_; }

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SetUserLanguage_Res";
		public string GetMessageName() { return msgname_; }


		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public string language;

		public SetUserLanguage_Res()
		{
			Init();
		}

		/// <summary>
		/// Clears only the scalars, because userKey is already a new object from its field
		/// initializer. Clear additionally calls userKey.Clear so a reused reply starts empty.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			language = string.Empty;
		}

		public void Clear()
		{
 			seqKey = 0;
 			errorCode = 0;
 			userKey.Clear();
 			language = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new SetUserLanguage_Res();
 		}

		/// <summary>
		/// Counts 4 each for seqKey and errorCode, the key's length, 4 plus the encoded byte count
		/// of language, and 1 for the option count. With a key of K bytes and a language of 5
		/// encoded bytes, the total is 4 + 4 + K + 4 + 5 + 1 = K + 18.
		/// </summary>
		public int GetLength()
		{
 			int length = 0;
			length += 4;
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
 			StreamHelper.Save(stream, errorCode);
 			if (!userKey.Save(stream)) { return false; }
 			StreamHelper.Save(stream, language);
 			// Written even when empty, since Load always expects this count byte after the fixed
 			// fields.
 			byte count = 0;
 			StreamHelper.Save(stream, count);
 			return true;
 		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
 			StreamHelper.Save(stream, seqKey);
 			StreamHelper.Save(stream, errorCode);
 			if (!userKey.Save(stream)) { return false; }
 			StreamHelper.Save(stream, language);
 			return true;
 		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
 			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
 			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out language, bRequareByteOrder)) { return false; }
 			byte optioncount = 0;
 			if (!StreamHelper.Load(stream, out optioncount, bRequareByteOrder)) { return false; }
 			// The low three bits of each tag choose how much to skip: 1, 2, 4 or 8 bytes for types
 			// 0 to 3, or an int length followed by that many bytes for type 4.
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
 			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
 			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out language, bRequareByteOrder)) { return false; }
 			return true;
 		}

		public override string ToString()
		{
 			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			// If nested serialisation fails partway, the partial object is dropped and an empty
			// JSON object is returned.
			if(false == SaveJSON(jsonRoot))
				return "{}";

			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Unsigned fields are widened to long so values above int range stay exact in JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (false == userKey.SaveJSON(Json_userKey))
				return false;
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("language", language));
			return true;
		}

	}
}
