/*
 * Carries one user's profile: a nested UserId and LoginInfo, a set of string and int fields, and a
 * status value. Save writes the fields in a fixed order, followed by an optional section whose
 * single tagged entry is status. Load reads the same order, takes status when it meets that tag,
 * and skips other entries by their type bits. GetLength counts the bytes of that layout. The
 * WithoutOptional pair drops the whole optional section and so never carries status.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class GameUserMaster : IDarMsg
	{
		
		public static uint msgid_ = 2114679846;
		public static string msgname_ = "Odin::UserManager::GameUserMaster";
		public UserId userId = new UserId();
		public string firstname;
		public string lastname;
		public string gender;
		public string locale;
		public string birthday;
		public string email;
		public string link;
		public string username;
		public int timezone;
		public int verified;
		public string updateddate;
		public LoginInfo loginInfo = new LoginInfo();
		public string revision;
		public int tableCnt;
		public int regDate;
		public int ageMin;
		public int ageMax;
		public string countryCode;
		/// <summary>
		/// Sent only inside the optional section, so it survives Save and Load but not the
		/// WithoutOptional methods; if Load finds no matching tag, the field keeps its current
		/// value.
		/// </summary>
		public int status;

		public GameUserMaster()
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
		/// Resets string and int fields but not userId or loginInfo, which the field initializers
		/// create; Clear is the method that also resets those nested objects.
		/// </summary>
		public void Init()
		{
			firstname = string.Empty;
			lastname = string.Empty;
			gender = string.Empty;
			locale = string.Empty;
			birthday = string.Empty;
			email = string.Empty;
			link = string.Empty;
			username = string.Empty;
			timezone = 0;
			verified = 0;
			updateddate = string.Empty;
			revision = string.Empty;
			tableCnt = 0;
			regDate = 0;
			ageMin = 0;
			ageMax = 0;
			countryCode = string.Empty;
			status = 0;
		}

		public void Clear()
		{
			userId.Clear();
			firstname = string.Empty;
			lastname = string.Empty;
			gender = string.Empty;
			locale = string.Empty;
			birthday = string.Empty;
			email = string.Empty;
			link = string.Empty;
			username = string.Empty;
			timezone = 0;
			verified = 0;
			updateddate = string.Empty;
			loginInfo.Clear();
			revision = string.Empty;
			tableCnt = 0;
			regDate = 0;
			ageMin = 0;
			ageMax = 0;
			countryCode = string.Empty;
			status = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GameUserMaster();
		}

		/// <summary>
		/// Counts each string as a 4-byte prefix plus its byte count under
		/// StreamHelper.defaultEncoder_, each int as 4, and the nested objects by their own
		/// GetLength. If the encoder gives 3 bytes for a firstname of "Ann", that field counts 4+3
		/// = 7.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += userId.GetLength();
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(firstname);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(lastname);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(gender);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(locale);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(birthday);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(email);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(link);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(username);
			// Covers timezone, verified, and the 4-byte prefix of updateddate.
			length += 4;
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(updateddate);
			length += loginInfo.GetLength();
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(revision);
			// Covers tableCnt, regDate, ageMin and ageMax, then the prefix of countryCode.
			length += 4;
			length += 4;
			length += 4;
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(countryCode);
			// The optional section takes 1 byte for its count, 2 for the status tag and 4 for
			// status itself.
			length += 1;
			length += 2;
			length += 4;
			return length;
		}

		/// <summary>
		/// The write order must match Load field for field, since the stream carries no field
		/// names. A false from userId or loginInfo stops the write with earlier fields already in
		/// the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			if(!userId.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream, firstname);
			StreamHelper.Save(stream, lastname);
			StreamHelper.Save(stream, gender);
			StreamHelper.Save(stream, locale);
			StreamHelper.Save(stream, birthday);
			StreamHelper.Save(stream, email);
			StreamHelper.Save(stream, link);
			StreamHelper.Save(stream, username);
			StreamHelper.Save(stream, timezone);
			StreamHelper.Save(stream, verified);
			StreamHelper.Save(stream, updateddate);
			if(!loginInfo.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream, revision);
			StreamHelper.Save(stream, tableCnt);
			StreamHelper.Save(stream, regDate);
			StreamHelper.Save(stream, ageMin);
			StreamHelper.Save(stream, ageMax);
			StreamHelper.Save(stream, countryCode);
			// One optional entry follows. The tag 63946 is 7993 × 8 + 2, which Load splits back
			// into key 7993 and type 2 (4 bytes), and then reads status.
			byte OptionaldCount = 1;
			StreamHelper.Save(stream, OptionaldCount);
			ushort key = 63946;
			StreamHelper.Save(stream, key);
			StreamHelper.Save(stream, status);
			return true;
		}

		/// <summary>
		/// Writes the same fields in the same order as Save, but without the optional count, tag or
		/// status; read it back only with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!userId.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream, firstname);
			StreamHelper.Save(stream, lastname);
			StreamHelper.Save(stream, gender);
			StreamHelper.Save(stream, locale);
			StreamHelper.Save(stream, birthday);
			StreamHelper.Save(stream, email);
			StreamHelper.Save(stream, link);
			StreamHelper.Save(stream, username);
			StreamHelper.Save(stream, timezone);
			StreamHelper.Save(stream, verified);
			StreamHelper.Save(stream, updateddate);
			if(!loginInfo.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream, revision);
			StreamHelper.Save(stream, tableCnt);
			StreamHelper.Save(stream, regDate);
			StreamHelper.Save(stream, ageMin);
			StreamHelper.Save(stream, ageMax);
			StreamHelper.Save(stream, countryCode);
			return true;
		}

		/// <summary>
		/// Reads the fields in Save's order and returns false at the first one that fails, leaving
		/// earlier fields already overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!userId.Load(stream, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out firstname, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out lastname, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out gender, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out locale, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out birthday, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out email, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out link, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out username, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out timezone, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out verified, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out updateddate, bRequareByteOrder)){
				return false;
			}
			if(!loginInfo.Load(stream, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out revision, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out tableCnt, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out regDate, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out ageMin, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out ageMax, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out countryCode, bRequareByteOrder)){
				return false;
			}
			byte OptionaldCount = 0;
			if (!StreamHelper.Load(stream, out OptionaldCount, bRequareByteOrder))
			{
				return false;
			}
			// Splits each optional entry's ushort tag into a key (the bits above the low three)
			// and a type (the low three bits). Key 7993 loads status, and any other key is skipped
			// by its type's size.
			for (uint i = 0; i < OptionaldCount; i++)
			{
				ushort temp = 0;
				if (!StreamHelper.Load(stream, out temp, bRequareByteOrder))
				{
					return false;
				}
				ushort key = (ushort)(temp >> 3);
				ushort type = (ushort)(temp & (ushort)7);
				if (key == 7993)
				{
					if (!StreamHelper.Load(stream, out status, bRequareByteOrder))
					{
						return false;
					}
					continue;
				}
				else if (type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (type == 4)
				{
					// Type 4 entries carry their own int length before the data, so that length is
					// read and then that many bytes are skipped.
					int Length = 0;
					if (!StreamHelper.Load(stream, out Length, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, Length);
				}
			}
			return true;
		}

		/// <summary>
		/// Leaves status untouched, because the matching writer never sends it.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!userId.Load(stream, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out firstname, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out lastname, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out gender, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out locale, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out birthday, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out email, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out link, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out username, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out timezone, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out verified, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out updateddate, bRequareByteOrder)){
				return false;
			}
			if(!loginInfo.Load(stream, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out revision, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out tableCnt, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out regDate, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out ageMin, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out ageMax, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out countryCode, bRequareByteOrder)){
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Nested userId and loginInfo become JSON objects under their field names. The other
		/// fields are added as string or number values in the same order as the binary layout, with
		/// status last.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// put member Data collection
			JsonObjectCollection userId_object = new JsonObjectCollection("userId");
			if(!userId.SaveJSON(userId_object))
			{
				return false; 
			}
			Json_root.Add(userId_object);
			// put member collection
			Json_root.Add(new JsonStringValue("firstname", this.firstname));
			// put member collection
			Json_root.Add(new JsonStringValue("lastname", this.lastname));
			// put member collection
			Json_root.Add(new JsonStringValue("gender", this.gender));
			// put member collection
			Json_root.Add(new JsonStringValue("locale", this.locale));
			// put member collection
			Json_root.Add(new JsonStringValue("birthday", this.birthday));
			// put member collection
			Json_root.Add(new JsonStringValue("email", this.email));
			// put member collection
			Json_root.Add(new JsonStringValue("link", this.link));
			// put member collection
			Json_root.Add(new JsonStringValue("username", this.username));
			// put member collection
			Json_root.Add(new JsonNumericValue("timezone", this.timezone));
			// put member collection
			Json_root.Add(new JsonNumericValue("verified", this.verified));
			// put member collection
			Json_root.Add(new JsonStringValue("updateddate", this.updateddate));
			// put member Data collection
			JsonObjectCollection loginInfo_object = new JsonObjectCollection("loginInfo");
			// A failed nested object returns false before loginInfo is added, so ToString falls
			// back to "{}".
			if(!loginInfo.SaveJSON(loginInfo_object))
			{
				return false; 
			}
			Json_root.Add(loginInfo_object);
			// put member collection
			Json_root.Add(new JsonStringValue("revision", this.revision));
			// put member collection
			Json_root.Add(new JsonNumericValue("tableCnt", this.tableCnt));
			// put member collection
			Json_root.Add(new JsonNumericValue("regDate", this.regDate));
			// put member collection
			Json_root.Add(new JsonNumericValue("ageMin", this.ageMin));
			// put member collection
			Json_root.Add(new JsonNumericValue("ageMax", this.ageMax));
			// put member collection
			Json_root.Add(new JsonStringValue("countryCode", this.countryCode));
			// put member collection
			Json_root.Add(new JsonNumericValue("status", this.status));
			return true;
		}
	}
}
