/*
 * Defines seven message types, each a request or response record that writes itself to a binary
 * stream, reads itself back and renders itself as JSON through the IDarMsg members. Every binary
 * form lays out the fixed fields in declaration order, with each uint taking four bytes and each
 * nested object handled by its own Save and Load. Each form then ends with a one-byte count of
 * optional tagged entries. Save always writes that count as zero, while Load skips whatever
 * entries a sender supplied, so reading stays aligned with longer messages. ChangeTableInfo is
 * both a message of its own and the nested table field of ChangeTableSet_Req, so that request
 * carries an inner count byte as well.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request carrying a sequence value, a user key and an account site key; its wire order is
	/// seqKey, userKey, accountSitekey, then the optional count byte.
	/// </summary>
	public class ChangeAccountSiteKey_Req : IDarMsg
	{
		/// <summary>
		/// Written and read as four bytes; Init and Clear reset it to zero.
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// Created with the object and never reassigned by this class, so Clear and Load always
		/// work on this same instance.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.AccountSiteKey accountSitekey = new Telsavex.Quatano.Odin.UserManager.AccountSiteKey();
		/// <summary>
		/// Shared by every instance and returned by GetMessageId; it is public static and not
		/// readonly, so an assignment changes the id for all instances at once.
		/// </summary>
		public static UInt32 msgid_ = 1129665215;
		/// <summary>
		/// Returned by GetMessageName only; it plays no part in the binary or JSON output.
		/// </summary>
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeAccountSiteKey_Req";

		public ChangeAccountSiteKey_Req()
		{
			// Init resets only seqKey; the nested keys are already fresh from their field
			// initializers.
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			// Unlike Init, Clear also empties both nested keys, so a used instance can be reset
			// before it is filled again.
			seqKey = 0;
			userKey.Clear();
			accountSitekey.Clear();
		}

		public IDarMsg NewInstance()
		{
			// Returns a fresh default object rather than a copy, so no field values carry over
			// from this one.
			return new ChangeAccountSiteKey_Req();
		}


		public Int32 GetLength()
		{
			// Sums the bytes Save writes: 4 for seqKey, the nested lengths, and 1 for the optional
			// count. With a 10-byte user key and a 6-byte site key that is 4 + 10 + 6 + 1 = 21.
			// SaveWithoutOptional writes one byte less than this result.
			Int32 length = 0;
			length += 4;
			length += userKey.GetLength();
			length += accountSitekey.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// Fields go out in the same order Load reads them; reordering either side misaligns
			// every later field.
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream))
				return false;
			if(false == accountSitekey.Save(stream))
				return false;
			// No optional entries are produced, so the trailing count is always zero; a reader
			// that calls Load still expects this byte to be present.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Same layout as Save minus the trailing count byte; only LoadWithoutOptional matches
			// this form, since Load would take the next byte in the stream as the count.
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream))
				return false;
			if(false == accountSitekey.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read stops at the first failure and returns false; fields read before it keep
			// their new values and later ones keep what they held before.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == accountSitekey.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			// The count is a single byte, so at most 255 optional entries can follow.
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				// The low three bits of the tag pick the payload size: types 0, 1, 2 and 3 skip 1,
				// 2, 4 and 8 bytes, and type 4 reads an int length and skips that many bytes. For
				// a tag of 0x000B the type is 3, so 8 bytes are skipped. Types 5 to 7 skip nothing
				// after the tag, and the higher tag bits are never examined.
				UInt16 type = (UInt16)(tagField & 0x7);
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					// The length is read with the same byte-order flag as every other value before
					// its payload is skipped.
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Mirror of SaveWithoutOptional: reads the three fields and stops, leaving any
			// following byte in the stream for the caller.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == accountSitekey.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}

		public override String ToString()
		{
			// Builds a fresh root so that a failed nested SaveJSON yields the literal "{}" instead
			// of a partial object.
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Adds properties in field order; if a nested SaveJSON fails, values already added to
			// Json_root stay there and the failed sub-collection is not attached.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// Each nested object becomes a named sub-collection, filled by its own SaveJSON before
			// it is attached to the root.
			JsonObjectCollection objuserKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(objuserKey))
				return false;
			Json_root.Add(objuserKey);
			JsonObjectCollection objaccountSitekey = new JsonObjectCollection("accountSitekey");
			if(false == accountSitekey.SaveJSON(objaccountSitekey))
				return false;
			Json_root.Add(objaccountSitekey);
			return true;
		}
	} // class ChangeAccountSiteKey_Req

	/// <summary>
	/// Response counterpart of the request above: the same fields with errorcode inserted right
	/// after seqKey, so for equal nested keys its binary form is four bytes longer.
	/// </summary>
	public class ChangeAccountSiteKey_Res : IDarMsg
	{
		public uint seqKey;
		/// <summary>
		/// Four-byte field placed second in every layout; Init and Clear set it to zero.
		/// </summary>
		public uint errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.AccountSiteKey accountSitekey = new Telsavex.Quatano.Odin.UserManager.AccountSiteKey();
		public static UInt32 msgid_ = 921374087;
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeAccountSiteKey_Res";

		public ChangeAccountSiteKey_Res()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
			// Both uints are reset here; the nested keys come from their initializers.
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			accountSitekey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeAccountSiteKey_Res();
		}


		public Int32 GetLength()
		{
			// Two four-byte fields, the nested keys and the count byte: with the same 10- and
			// 6-byte keys the total is 4 + 4 + 10 + 6 + 1 = 25.
			Int32 length = 0;
			length += 4;
			length += 4;
			length += userKey.GetLength();
			length += accountSitekey.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// errorcode follows seqKey directly; Load and LoadWithoutOptional read them back in
			// this order.
			StreamHelper.Save(stream, errorcode);
			if(false == userKey.Save(stream))
				return false;
			if(false == accountSitekey.Save(stream))
				return false;
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(false == userKey.Save(stream))
				return false;
			if(false == accountSitekey.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == accountSitekey.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			// Optional entries are skipped exactly as in the request; none of their contents reach
			// any field.
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				UInt16 type = (UInt16)(tagField & 0x7);
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Stops after accountSitekey, so the stream must have been written by
			// SaveWithoutOptional or the count byte stays unread.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == accountSitekey.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// errorcode is emitted as a plain number beside seqKey, ahead of the nested objects.
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection objuserKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(objuserKey))
				return false;
			Json_root.Add(objuserKey);
			JsonObjectCollection objaccountSitekey = new JsonObjectCollection("accountSitekey");
			if(false == accountSitekey.SaveJSON(objaccountSitekey))
				return false;
			Json_root.Add(objaccountSitekey);
			return true;
		}
	} // class ChangeAccountSiteKey_Res

	/// <summary>
	/// Wraps a single table info and serves both as a message with its own id and as a nested
	/// field; in either role its Save writes the trailing count byte.
	/// </summary>
	public class ChangeTableInfo : IDarMsg
	{
		/// <summary>
		/// Only field; every binary, JSON and Clear operation is passed on to it.
		/// </summary>
		public Telsavex.Quatano.Odin.HostManager.TableInfo tableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
		public static UInt32 msgid_ = 476771278;
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeTableInfo";

		public ChangeTableInfo()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Empty because there is no scalar field to reset; Clear is what empties the table info.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			tableInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTableInfo();
		}


		public Int32 GetLength()
		{
			Int32 length = 0;
			// Table info length plus 1 for the count byte; for a 30-byte table info this returns
			// 31.
			length += tableInfo.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// When this object is nested, this count byte lands in the middle of the outer
			// message, and the outer Load consumes it through this class's Load.
			if(false == tableInfo.Save(stream))
				return false;
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Drops only this object's own count byte; ChangeTableSet_Req calls Save rather than
			// this method, even from its own SaveWithoutOptional.
			if(false == tableInfo.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads the table info, then the same optional block that the other messages carry.
			if(false == tableInfo.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				UInt16 type = (UInt16)(tagField & 0x7);
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads only the table info, so it matches SaveWithoutOptional and not Save.
			if(false == tableInfo.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The table info is placed under a tableInfo key, so a ChangeTableSet_Req renders as
			// tableInfo containing another tableInfo.
			JsonObjectCollection objtableInfo = new JsonObjectCollection("tableInfo");
			if(false == tableInfo.SaveJSON(objtableInfo))
				return false;
			Json_root.Add(objtableInfo);
			return true;
		}
	} // class ChangeTableInfo

	/// <summary>
	/// Request sending a sequence value, a user key and a ChangeTableInfo; since the last field is
	/// itself a message, Save output carries two count bytes, the inner one before the outer.
	/// </summary>
	public class ChangeTableSet_Req : IDarMsg
	{
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Typed as the ChangeTableInfo message rather than the plain table info, which is what
		/// adds the inner count byte and the doubled tableInfo level in JSON.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.ChangeTableInfo tableInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.ChangeTableInfo();
		public static UInt32 msgid_ = 2461629077;
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeTableSet_Req";

		public ChangeTableSet_Req()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			tableInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTableSet_Req();
		}


		public Int32 GetLength()
		{
			// 4 for seqKey, the user key, ChangeTableInfo.GetLength which already includes its own
			// count byte, then 1 more: with a 10-byte user key and a 30-byte table info that is 4
			// + 10 + 31 + 1 = 46.
			Int32 length = 0;
			length += 4;
			length += userKey.GetLength();
			length += tableInfo.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream))
				return false;
			// The nested call writes its own zero count byte before the outer one below.
			if(false == tableInfo.Save(stream))
				return false;
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream))
				return false;
			// tableInfo.Save still writes the inner count byte here, so only the outer byte is
			// dropped and LoadWithoutOptional stays in step through tableInfo.Load.
			if(false == tableInfo.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			// tableInfo.Load consumes the inner count and any inner optional entries before the
			// outer count is read below.
			if(false == tableInfo.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				// Same size rules as the other messages; each payload is skipped, not kept.
				UInt16 type = (UInt16)(tagField & 0x7);
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			// Uses the full tableInfo.Load so the inner count byte written by SaveWithoutOptional
			// is consumed.
			if(false == tableInfo.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection objuserKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(objuserKey))
				return false;
			Json_root.Add(objuserKey);
			JsonObjectCollection objtableInfo = new JsonObjectCollection("tableInfo");
			// ChangeTableInfo.SaveJSON adds its own tableInfo sub-collection inside this one.
			if(false == tableInfo.SaveJSON(objtableInfo))
				return false;
			Json_root.Add(objtableInfo);
			return true;
		}
	} // class ChangeTableSet_Req

	/// <summary>
	/// Response with seqKey, errorcode and the user key only; unlike the request it returns no
	/// table data.
	/// </summary>
	public class ChangeTableSet_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public static UInt32 msgid_ = 3889298125;
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeTableSet_Res";

		public ChangeTableSet_Res()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTableSet_Res();
		}


		public Int32 GetLength()
		{
			// 4 + 4 + user key + 1, so a 10-byte user key gives 19.
			Int32 length = 0;
			length += 4;
			length += 4;
			length += userKey.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(false == userKey.Save(stream))
				return false;
			// The count byte follows the user key directly, since this message has no other nested
			// field.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(false == userKey.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				UInt16 type = (UInt16)(tagField & 0x7);
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			// Ends after the user key, matching SaveWithoutOptional byte for byte.
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Only two numbers and the user key object are emitted; an empty result comes back
			// only through ToString.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection objuserKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(objuserKey))
				return false;
			Json_root.Add(objuserKey);
			return true;
		}
	} // class ChangeTableSet_Res

	/// <summary>
	/// Request carrying seqKey, a user key and a ThemeInfo, laid out in that order before the count
	/// byte.
	/// </summary>
	public class ChangeTheme_Req : IDarMsg
	{
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// ThemeInfo supplies its own length, binary and JSON code; this class only puts the calls
		/// in order.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.ThemeInfo themeInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.ThemeInfo();
		public static UInt32 msgid_ = 23404207;
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeTheme_Req";

		public ChangeTheme_Req()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			// The theme info is not touched here; only Clear empties it.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			themeInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTheme_Req();
		}


		public Int32 GetLength()
		{
			Int32 length = 0;
			// With a 10-byte user key and a 12-byte theme info this is 4 + 10 + 12 + 1 = 27.
			length += 4;
			length += userKey.GetLength();
			length += themeInfo.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream))
				return false;
			if(false == themeInfo.Save(stream))
				return false;
			// Written last so that Load finds it right after the theme info.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if(false == userKey.Save(stream))
				return false;
			if(false == themeInfo.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			// A failed theme read returns false before the optional count is touched, leaving the
			// stream wherever ThemeInfo.Load stopped.
			if(false == themeInfo.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				// Only the type bits decide how far to skip; an entry of type 4 with a length of 5
				// moves past 5 payload bytes.
				UInt16 type = (UInt16)(tagField & 0x7);
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == themeInfo.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection objuserKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(objuserKey))
				return false;
			Json_root.Add(objuserKey);
			JsonObjectCollection objthemeInfo = new JsonObjectCollection("themeInfo");
			// The theme sub-collection is attached only after the user key one, keeping JSON order
			// equal to field order.
			if(false == themeInfo.SaveJSON(objthemeInfo))
				return false;
			Json_root.Add(objthemeInfo);
			return true;
		}
	} // class ChangeTheme_Req

	/// <summary>
	/// Response with seqKey, errorcode, the user key and the theme info, in that order before the
	/// count byte.
	/// </summary>
	public class ChangeTheme_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.ThemeInfo themeInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.ThemeInfo();
		public static UInt32 msgid_ = 2747039095;
		public static String msgname_ = "CALVOBEX::CasinoStar::ChangeTheme_Res";

		public ChangeTheme_Res()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public String GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
			// Both uints are zeroed here; themeInfo keeps whatever its own constructor set.
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			// Also empties the user key and theme info, so the object can be refilled from another
			// stream.
			themeInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new ChangeTheme_Res();
		}


		public Int32 GetLength()
		{
			Int32 length = 0;
			length += 4;
			// 4 + 4 + user key + theme info + 1: with the 10- and 12-byte examples, 31.
			length += 4;
			length += userKey.GetLength();
			length += themeInfo.GetLength();
			++length;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(false == userKey.Save(stream))
				return false;
			if(false == themeInfo.Save(stream))
				return false;
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			// Always zero, since this class has no optional fields to add.
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if(false == userKey.Save(stream))
				return false;
			if(false == themeInfo.Save(stream))
				return false;
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			// The theme info is the last fixed field; the optional count is read only after it
			// succeeds.
			if(false == themeInfo.Load(stream, bRequareByteOrder))
				return false;

			byte optionalCount;
			if(false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			for(uint i = 0; i < optionalCount; ++i)
			{
				UInt16 tagField;
				if(false == StreamHelper.Load(stream, out tagField, bRequareByteOrder))
					return false;
				UInt16 type = (UInt16)(tagField & 0x7);
				// Skipped entries leave every field unchanged, so unknown additions from a sender
				// are dropped silently.
				if(0 == type) { StreamHelper.Skip(stream, 1); }
				else if(1 == type) { StreamHelper.Skip(stream, 2); }
				else if(2 == type) { StreamHelper.Skip(stream, 4); }
				else if(3 == type) { StreamHelper.Skip(stream, 8); }
				else if(4 == type)
				{
					int size;
					if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if(false == userKey.Load(stream, bRequareByteOrder))
				return false;
			if(false == themeInfo.Load(stream, bRequareByteOrder))
				return false;
			// Returns true without reading a count byte, so the caller must know the stream came
			// from SaveWithoutOptional.
			return true;
		}

		public override String ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == SaveJSON(root))
				return "{}";

			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// errorcode is added as a number right after seqKey, before the user key and theme
			// objects.
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection objuserKey = new JsonObjectCollection("userKey");
			if(false == userKey.SaveJSON(objuserKey))
				return false;
			Json_root.Add(objuserKey);
			JsonObjectCollection objthemeInfo = new JsonObjectCollection("themeInfo");
			if(false == themeInfo.SaveJSON(objthemeInfo))
				return false;
			Json_root.Add(objthemeInfo);
			return true;
		}
	} // class ChangeTheme_Res

} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
