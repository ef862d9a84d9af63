/*
 * Moves a message holding a sequence key, an error code, a nested user ID and two strings between
 * this object, a binary stream and a JSON collection. Save and Load walk the fields in one fixed
 * order and then handle a one-byte count of extra entries: Save always writes zero, and Load skips
 * whatever entries it finds. The WithoutOptional pair leaves that byte out, so each save method
 * must be matched with its own load method. GetLength reckons the size of Save's output, and
 * ToString renders the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetLinkToken_Res : IDarMsg
	{
		public uint seqKey; // 시퀀스키
		public uint errorCode; // 에러코드
		/// <summary>
		/// Created once with the object; Init leaves it untouched, so only Clear resets its
		/// contents.
		/// </summary>
		public UserId userId = new UserId(); // 대상소유자 유저ID
		public string linktype; // LinkType
		public string linktoken; // LinkToken
		public static uint msgid_ = 1642140588;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetLinkToken_Res";
		public GetLinkToken_Res()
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
		/// Run by the constructor; it resets the scalars and strings only, so a reused instance
		/// keeps its last userId unless Clear is called.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			linktype = string.Empty;
			linktoken = string.Empty;
		}
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userId.Clear();
			linktype = string.Empty;
			linktoken = string.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new GetLinkToken_Res();
		}
		/// <summary>
		/// Counts 4 bytes per uint, the user ID's own length, 4 bytes plus the encoded byte count
		/// per string, and 1 for the trailing count byte. With an encoder giving one byte per
		/// character, linktype "ab" adds 4 + 2 = 6.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += userId.GetLength();
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(linktype);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(linktoken);
			length += 1;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			StreamHelper.Save(stream, errorCode); // 에러코드
			// A failed user ID stops the write here, leaving the stream partly written and the
			// strings unwritten.
			if (!userId.Save(stream)) // 대상소유자 유저ID
			{
				return false;
			}
			StreamHelper.Save(stream, linktype); // LinkType
			StreamHelper.Save(stream, linktoken); // LinkToken
			// The count is always zero, so a reader of this output loops no times.
			byte opCount = 0;
			StreamHelper.Save(stream, opCount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			StreamHelper.Save(stream, errorCode); // 에러코드
			if (!userId.Save(stream)) // 대상소유자 유저ID
			{
				return false;
			}
			StreamHelper.Save(stream, linktype); // LinkType
			StreamHelper.Save(stream, linktoken); // LinkToken
			return true;
		}
		/// <summary>
		/// Reads in Save's order and returns false at the first failed read; fields read before
		/// that failure keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) // 에러코드
			{
				return false;
			}
			if (!userId.Load(stream, bRequareByteOrder)) // 대상소유자 유저ID
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out linktype, bRequareByteOrder)) // LinkType
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out linktoken, bRequareByteOrder)) // LinkToken
			{
				return false;
			}
			byte opCount = 0;
			if (!StreamHelper.Load(stream, out opCount, bRequareByteOrder))
			{
				return false;
			}
			// opCount is a byte, so at most 255 entries; each is skipped unread.
			for (uint i = 0; i < opCount; ++i)
			{
				ushort operatorField = 0;
				if (!StreamHelper.Load(stream, out operatorField, bRequareByteOrder))
				{
					return false;
				}
				// Only the low three bits choose the skip; 0x0012 is 18, and 18 & 7 = 2, so 4
				// bytes are skipped.
				ushort mask = (ushort)(operatorField & 7);
				if (mask == 0)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (mask == 1)
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if (mask == 2)
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if (mask == 3)
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if (mask == 4)
				{
					// A collection entry carries an int length, and that many bytes are skipped.
					int opCollectionCount = 0;
					if (!StreamHelper.Load(stream, out opCollectionCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, opCollectionCount);
				}
			}
			return true;
		}
		/// <summary>
		/// Expects no trailing count byte, so it pairs with SaveWithoutOptional and would leave
		/// that byte unread on Save's output.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) // 에러코드
			{
				return false;
			}
			if (!userId.Load(stream, bRequareByteOrder)) // 대상소유자 유저ID
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out linktype, bRequareByteOrder)) // LinkType
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out linktoken, bRequareByteOrder)) // LinkToken
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// If SaveJSON fails, anything it had already added is dropped and "{}" is returned.
		/// </summary>
		public override string ToString ()
		{
			JsonObjectCollection colJson = new JsonObjectCollection();
			if (!SaveJSON (colJson))
			{
				return "{}";
			}
			return colJson.ToString ();
		}
		/// <summary>
		/// The uints are widened to long, and userId becomes a nested object keyed "userId". If
		/// userId fails, false is returned with seqKey and errorCode already added to the caller's
		/// collection.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue("seqKey", (long)seqKey)); // 시퀀스키
			Json_root.Add (new JsonNumericValue("errorCode", (long)errorCode)); // 에러코드
			JsonObjectCollection Json_parent_userId = new JsonObjectCollection ("userId");
			if (!userId.SaveJSON (Json_parent_userId)) // 대상소유자 유저ID
			{
				return false;
			}
			Json_root.Add (Json_parent_userId);
			Json_root.Add (new JsonStringValue ("linktype", linktype)); // LinkType
			Json_root.Add (new JsonStringValue ("linktoken", linktoken)); // LinkToken
			return true;
		}
	}
}
