/*
 * Defines five binary messages that implement IDarMsg: a request and a response for accepting a
 * gift list, a request and a response for accepting promotion prize info, and a request for
 * accepting a slot tournament prize. Each class writes its fields in a fixed order with
 * StreamHelper, and its Load methods must read them back in the same order. The full Save/Load
 * pair adds a one-byte optional-tag count followed by tagged entries. The WithoutOptional pair
 * writes and reads only the fixed fields. GetLength predicts the byte size that Save produces, and
 * ToString/SaveJSON give a JSON view of the same fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request carrying a user id, a sequence key and a list of string keys; it has no optional
	/// tagged fields, so Save always writes a tag count of zero.
	/// </summary>
	public class AcceptGiftList_Req : IDarMsg
	{
	    public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
	    public System.UInt32 seqKey;
	    public System.Collections.Generic.List<System.String> fullRequestKeyList = new System.Collections.Generic.List<System.String>();
	    /// <summary>
	    /// Static, so every instance reports the same id through GetMessageId.
	    /// </summary>
	    public static System.UInt32 msgid_ = 3195444817; // CRC("ESS::CALVOBEX::CasinoStar::AcceptGiftList_Req")
	    public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptGiftList_Req";

	    public AcceptGiftList_Req()
	    {
			// Running Init here gives seqKey and the key list their defaults; userId starts as
			// whatever its own constructor produces.
			Init();
	    }

		// implements IDarMsg interface
		public System.UInt32 GetMessageId()
		{ return msgid_; }
		
		// implements IDarMsg interface
		public System.String GetMessageName()
		{ return msgname_; }

		// implements IDarMsg interface
		public void Init()
		{
			// Init resets only seqKey and the list and leaves userId unchanged; Clear below also
			// resets userId.
			seqKey = 0;
			fullRequestKeyList.Clear();
		}

		// implements IDarMsg interface
		public void Clear()
		{
			seqKey = 0;
			userId.Clear();
			fullRequestKeyList.Clear();
		}

		// implements IDarMsg interface
		public IDarMsg NewInstance()
		{
			return new AcceptGiftList_Req();
		}

		// implements IDarMsg interface
		public System.Int32 GetLength()
		{
			// Mirrors Save byte for byte. For example, with keys "ab" and "c" and an encoder that
			// gives one byte per character, the size is 4 + userId + 4 + (4+2) + (4+1) + 1, which
			// is 20 bytes plus userId's length.
			System.Int32 length = 0;
			length += sizeof(System.UInt32);			// for seqKey
			length += userId.GetLength();
			length += sizeof(System.Int32);				// for the fullRequestKeyList's length
			for (int i=0; i<fullRequestKeyList.Count; i++)
			{
				length += sizeof(System.Int32);			// for size of string
				length += StreamHelper.defaultEncoder_.GetByteCount(fullRequestKeyList[i]);
			}
			length += 1;				// for optional tag count

			return (length);
		}

		// implements IDarMsg interface
		public Boolean Save(BinaryWriter stream)
		{
			// The write order (seqKey, userId, list) is the wire layout, and both Load methods
			// read in exactly this order.
			StreamHelper.Save(stream, seqKey);
			// If userId fails to save, seqKey has already been written and stays in the stream.
			if (!userId.Save(stream))
			{
				return (false);
			}
			// The element count is written as an Int32 before the strings, so the reader knows how
			// many strings to read.
			StreamHelper.Save( stream, fullRequestKeyList.Count );
			for (int i=0; i<fullRequestKeyList.Count; i++)
			{
				StreamHelper.Save(stream, fullRequestKeyList[i]);
			}

			// This message declares no optional fields, so the count is zero and no tagged entries
			// follow.
			Byte tagCount = 0;
		
			StreamHelper.Save(stream, tagCount);

			return (true);
		}
		
		// implements IDarMsg interface
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			// Same layout as Save but without the trailing tag-count byte, so only
			// LoadWithoutOptional can read its output.
			StreamHelper.Save(stream, seqKey);
			if (!userId.Save(stream))
			{
				return (false);
			}
			StreamHelper.Save( stream, fullRequestKeyList.Count );
			for (int i=0; i<fullRequestKeyList.Count; i++)
			{
				StreamHelper.Save(stream, fullRequestKeyList[i]);
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
		    // Reads fields in Save's order and returns false at the first read that fails; fields
		    // read before the failure keep their new values.
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userId.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
			Int32 fullRequestKeyListCount = 0;
			if (!StreamHelper.Load(stream, out fullRequestKeyListCount, bRequareByteOrder))
			{
				return (false);
			}
			// Decoded strings are appended to whatever fullRequestKeyList already holds; a count
			// of zero or less adds nothing.
			for (int i=0; i<fullRequestKeyListCount; i++)
			{
                #region Initialize temp variable
                String fullRequestKeyList_elem = String.Empty;
                #endregion
				if (!StreamHelper.Load(stream, out fullRequestKeyList_elem, bRequareByteOrder))
				{
					return (false);
				}
				fullRequestKeyList.Add(fullRequestKeyList_elem);
			}
			// Every optional entry is skipped here, because this message knows no tag keys.
			Byte tagCount_ = 0;
			if (!StreamHelper.Load(stream, out tagCount_, bRequareByteOrder))
			{
				return (false);
			}
			for (UInt32 i = 0; i < tagCount_; i++)
			{
				UInt16 tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return (false);
				}
				// The low three bits of a tag give the size of its value: 0, 1, 2 and 3 mean 1, 2,
				// 4 and 8 bytes, and 4 means an Int32 length prefix followed by that many bytes.
				// Any other value skips nothing.
				UInt16 sizeType = (UInt16)(tag & 0x07);//mask: 00000111
				if (sizeType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 4) {
					// For variable-size entries, the Int32 read here is the number of bytes to
					// skip after it.
					Int32 size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
					{
						return (false);
					}
					StreamHelper.Skip(stream, size);
				}
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
		    // Counterpart of SaveWithoutOptional: it reads no tag-count byte, so it must not be
		    // given bytes written by Save when more data follows in the same stream.
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userId.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
			Int32 fullRequestKeyListCount = 0;
			if (!StreamHelper.Load(stream, out fullRequestKeyListCount, bRequareByteOrder))
			{
				return (false);
			}
			for (int i=0; i<fullRequestKeyListCount; i++)
			{
                #region Initialize temp variable
                String fullRequestKeyList_elem = String.Empty;
                #endregion
				if (!StreamHelper.Load(stream, out fullRequestKeyList_elem, bRequareByteOrder))
				{
					return (false);
				}
				fullRequestKeyList.Add(fullRequestKeyList_elem);
			}

			return (true);
		}
		
        /// <summary>
        /// Return JSON value as string.
        /// </summary>
        public override String ToString()
        {
            // If any nested SaveJSON fails, the partial collection is discarded and "{}" is
            // returned.
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Save the message fields into a JsonObjectCollection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // seqKey is widened to long, so the full UInt32 range appears without sign wrap.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
            if (!userId.SaveJSON(Json_userId))
            {
                return false;
            }
            Json_root.Add(Json_userId);
            JsonArrayCollection Json_fullRequestKeyList = new JsonArrayCollection("fullRequestKeyList");
            for (int i = 0; i < fullRequestKeyList.Count; i++)
            {
                // Each array element is a string value that carries the list's name; the order
                // follows the list.
                Json_fullRequestKeyList.Add(new JsonStringValue("fullRequestKeyList", fullRequestKeyList[i]));
            }
            Json_root.Add(Json_fullRequestKeyList);

            return true;
        }
	}
}

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Response echoing seqKey and userId, with an error code and the per-gift result list; like
	/// the request, it has no optional fields.
	/// </summary>
	public class AcceptGiftList_Res : IDarMsg
	{
	    public uint seqKey;
	    public uint errorCode;
	    public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
	    public Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResultList resultList = new Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResultList();
	    public static uint msgid_ = 1426567807; // CRC("ESS::CALVOBEX::CasinoStar::AcceptGiftList_Res")
	    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptGiftList_Res";

	    public AcceptGiftList_Res()
	    {
			Init();
	    }

		// implements IDarMsg interface
		public uint GetMessageId()
		{ return msgid_; }
		
		// implements IDarMsg interface
		public string GetMessageName()
		{ return msgname_; }

		// implements IDarMsg interface
		public void Init()
		{
			// As in the request, Init leaves the nested userId and resultList untouched, while
			// Clear resets them.
			seqKey = 0;
			errorCode = 0;
		}

		// implements IDarMsg interface
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userId.Clear();
			resultList.Clear();
		}

		// implements IDarMsg interface
		public IDarMsg NewInstance()
		{
			return new AcceptGiftList_Res();
		}

		// implements IDarMsg interface
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);		// for seqKey
			length += sizeof(uint);		// for errorCode
			length += userId.GetLength();
			// The result list reports its own serialized size, so this total stays correct
			// whatever the list contains.
			length += resultList.GetLength();
			length += 1;				// for optional tag count

			return (length);
		}

		// implements IDarMsg interface
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userId.Save(stream))
			{
				return (false);
			}
			// A failure here leaves seqKey, errorCode and userId already written to the stream.
			if (!resultList.Save(stream))
			{
				return (false);
			}

			// No optional fields are defined, so a zero count ends the message.
			byte tagCount = 0;
		
			StreamHelper.Save(stream, tagCount);

			return (true);
		}
		
		// implements IDarMsg interface
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userId.Save(stream))
			{
				return (false);
			}
			if (!resultList.Save(stream))
			{
				return (false);
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
		    if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userId.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
			// resultList must be read last among the fixed fields because Save writes it last.
			if (!resultList.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
			byte tagCount_ = 0;
			if (!StreamHelper.Load(stream, out tagCount_, bRequareByteOrder))
			{
				return (false);
			}
			// Unknown optional entries are skipped using the size type in each tag, so a sender
			// that adds tagged fields can still be read.
			for (uint i = 0; i < tagCount_; i++)
			{
				ushort tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return (false);
				}
				ushort sizeType = (ushort)(tag & 0x07);//mask: 00000111
				if (sizeType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 4) {
					int size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
					{
						return (false);
					}
					StreamHelper.Skip(stream, size);
				}
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
		    if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userId.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
			if (!resultList.Load(stream, bRequareByteOrder))
			{
				return (false);
			}

			return (true);
		}
		
        /// <summary>
        /// Return JSON value as string.
        /// </summary>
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
        /// Save the message fields into a JsonObjectCollection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));
            JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
            if (!userId.SaveJSON(Json_userId))
            {
                return false;
            }
            Json_root.Add(Json_userId);
            // The nested result list becomes a named JSON object rather than an array.
            JsonObjectCollection Json_resultList = new JsonObjectCollection("resultList");
            if (!resultList.SaveJSON(Json_resultList))
            {
                return false;
            }
            Json_root.Add(Json_resultList);

            return true;
        }
	}
}

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request with a user key, sequence key and promotion key as fixed fields, plus extraInfo as
	/// its single optional tagged field.
	/// </summary>
	public class AcceptPromotionPrizeInfo_Req : IDarMsg
	{
	    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	    public uint seqKey;
	    public string promotionKey;
	    public string extraInfo;
	    public static uint msgid_ = 2179140070; // CRC("ESS::CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Req")
	    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Req";

	    public AcceptPromotionPrizeInfo_Req()
	    {
			Init();
	    }

		// implements IDarMsg interface
		public uint GetMessageId()
		{ return msgid_; }
		
		// implements IDarMsg interface
		public string GetMessageName()
		{ return msgname_; }

		// implements IDarMsg interface
		public void Init()
		{
			// userKey is not touched by Init; Clear resets it.
			seqKey = 0;
			promotionKey = String.Empty;
			extraInfo = String.Empty;
		}

		// implements IDarMsg interface
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			promotionKey = String.Empty;
			extraInfo = String.Empty;
		}

		// implements IDarMsg interface
		public IDarMsg NewInstance()
		{
			return new AcceptPromotionPrizeInfo_Req();
		}

		// implements IDarMsg interface
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);		// for seqKey
			length += userKey.GetLength();
			length += sizeof(int);					// for the promotionKey's length
			length += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);
			// The tag-count byte, then the fixed overhead of the one optional entry: a 2-byte tag,
			// a 4-byte entry length and the string's own 4-byte length prefix. With empty strings
			// the total is 4 + userKey + 4 + 1 + 2 + 4 + 4, which is 19 bytes plus userKey's
			// length.
			length += 1;				// for optional tag count

				length += sizeof(UInt16);		// tag
				length += sizeof(UInt32);		// length
				length += sizeof(int);					// for the extraInfo's length
			length += StreamHelper.defaultEncoder_.GetByteCount(extraInfo);

			return (length);
		}

		// implements IDarMsg interface
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return (false);
			}
			StreamHelper.Save(stream, promotionKey);

			byte tagCount = 0;
		
			// Counts the single optional entry (extraInfo), which is always written, even when it
			// is empty.
			tagCount += 1;
			StreamHelper.Save(stream, tagCount);

			// save extraInfo
			ushort extraInfo_tagKey = (7052 << 3) + 4;
			// The tag packs key 7052 into the upper 13 bits and size type 4 into the low 3 bits:
			// 7052 << 3 is 56416, plus 4 gives 56420, which fits in a UInt16. Load recovers the
			// key with tag >> 3 and the size type with tag & 7.
			StreamHelper.Save(stream, extraInfo_tagKey);
			// The entry length covers the string's length prefix plus its bytes; for a value that
			// encodes to 3 bytes it is 3 + 4 = 7.
			uint extraInfo_tagValueLength = (uint)(StreamHelper.defaultEncoder_.GetByteCount(extraInfo) + sizeof(int));
			StreamHelper.Save(stream, extraInfo_tagValueLength);		
			StreamHelper.Save(stream, extraInfo);

			return (true);
		}
		
		// implements IDarMsg interface
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return (false);
			}
			// extraInfo is not written at all here, so a LoadWithoutOptional reader keeps its
			// existing extraInfo.
			StreamHelper.Save(stream, promotionKey);

			return (true);
		}
		
		// implements IDarMsg interface
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
		    if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			byte tagCount_ = 0;
			if (!StreamHelper.Load(stream, out tagCount_, bRequareByteOrder))
			{
				return (false);
			}
			// Each entry starts with a UInt16 tag; known keys are decoded, and any other key falls
			// through to the generic skip below.
			for (uint i = 0; i < tagCount_; i++)
			{
				ushort tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return (false);
				}
				// Upper 13 bits identify the field; they must match the key that Save packs into
				// the tag.
				ushort tagKey = (ushort)(tag >> 3);
				ushort sizeType = (ushort)(tag & 0x07);//mask: 00000111
				switch (tagKey)
				{
					case (7052):
					{
						// The entry length is read only to move past it; extraInfo is then read
						// with its own length prefix.
						uint tagLength = 0;
						if (!StreamHelper.Load(stream, out tagLength, bRequareByteOrder))
						{
							return (false);
						}
						{
							if (!StreamHelper.Load(stream, out extraInfo, bRequareByteOrder))
							{
								return (false);
							}
						}
						// Goes to the next tag so the known entry is not also skipped by the
						// size-type logic below.
						continue;
					}
				}
				// Reached only for tag keys this class does not recognize.
				if (sizeType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 4) {
					int size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
					{
						return (false);
					}
					StreamHelper.Skip(stream, size);
				}
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
		    // extraInfo is not read and keeps its prior value (String.Empty after Init or Clear).
		    if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder))
		    {
		        return (false);
		    }

			return (true);
		}
		
        /// <summary>
        /// Return JSON value as string.
        /// </summary>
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
        /// Save the message fields into a JsonObjectCollection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
            // extraInfo is always included in JSON, even though the WithoutOptional binary forms
            // leave it out.
            Json_root.Add(new JsonStringValue("extraInfo", extraInfo));

            return true;
        }
	}
}

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Response echoing seqKey, userKey and promotionKey, with an error code, the promotion details
	/// and the same optional extraInfo entry (key 7052) as the request.
	/// </summary>
	public class AcceptPromotionPrizeInfo_Res : IDarMsg
	{
	    public uint seqKey;
	    public uint errorCode;
	    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	    public string promotionKey;
	    public Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfo promotionInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.PromotionInfo();
	    public string extraInfo;
	    public static uint msgid_ = 528745298; // CRC("ESS::CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Res")
	    public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptPromotionPrizeInfo_Res";

	    public AcceptPromotionPrizeInfo_Res()
	    {
			Init();
	    }

		// implements IDarMsg interface
		public uint GetMessageId()
		{ return msgid_; }
		
		// implements IDarMsg interface
		public string GetMessageName()
		{ return msgname_; }

		// implements IDarMsg interface
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			promotionKey = String.Empty;
			extraInfo = String.Empty;
		}

		// implements IDarMsg interface
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			promotionKey = String.Empty;
			promotionInfo.Clear();
			extraInfo = String.Empty;
		}

		// implements IDarMsg interface
		public IDarMsg NewInstance()
		{
			return new AcceptPromotionPrizeInfo_Res();
		}

		// implements IDarMsg interface
		public int GetLength()
		{
			int length = 0;
			length += sizeof(uint);		// for seqKey
			length += sizeof(uint);		// for errorCode
			length += userKey.GetLength();
			length += sizeof(int);					// for the promotionKey's length
			length += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);
			// promotionInfo reports its own serialized size, and it sits between promotionKey and
			// the tag-count byte.
			length += promotionInfo.GetLength();
			length += 1;				// for optional tag count

				length += sizeof(UInt16);		// tag
				length += sizeof(UInt32);		// length
				length += sizeof(int);					// for the extraInfo's length
			length += StreamHelper.defaultEncoder_.GetByteCount(extraInfo);

			return (length);
		}

		// implements IDarMsg interface
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userKey.Save(stream))
			{
				return (false);
			}
			StreamHelper.Save(stream, promotionKey);
			// promotionInfo follows promotionKey on the wire, and both Load methods read it in
			// that position.
			if (!promotionInfo.Save(stream))
			{
				return (false);
			}

			byte tagCount = 0;
		
			tagCount += 1;
			StreamHelper.Save(stream, tagCount);

			// save extraInfo
			ushort extraInfo_tagKey = (7052 << 3) + 4;
			// Same packed tag as the request: key 7052 shifted left 3 bits plus size type 4,
			// giving 56420.
			StreamHelper.Save(stream, extraInfo_tagKey);
			uint extraInfo_tagValueLength = (uint)(StreamHelper.defaultEncoder_.GetByteCount(extraInfo) + sizeof(int));
			StreamHelper.Save(stream, extraInfo_tagValueLength);		
			StreamHelper.Save(stream, extraInfo);

			return (true);
		}
		
		// implements IDarMsg interface
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userKey.Save(stream))
			{
				return (false);
			}
			StreamHelper.Save(stream, promotionKey);
			if (!promotionInfo.Save(stream))
			{
				return (false);
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
		    if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
		    if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			// Must be read after promotionKey and before the tag count to match Save's layout.
			if (!promotionInfo.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
			byte tagCount_ = 0;
			if (!StreamHelper.Load(stream, out tagCount_, bRequareByteOrder))
			{
				return (false);
			}
			for (uint i = 0; i < tagCount_; i++)
			{
				ushort tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return (false);
				}
				// Key 7052 is decoded into extraInfo; any other key is skipped by its size type.
				ushort tagKey = (ushort)(tag >> 3);
				ushort sizeType = (ushort)(tag & 0x07);//mask: 00000111
				switch (tagKey)
				{
					case (7052):
					{
						uint tagLength = 0;
						if (!StreamHelper.Load(stream, out tagLength, bRequareByteOrder))
						{
							return (false);
						}
						{
							// Overwrites extraInfo with the transmitted string; if the entry is
							// absent, extraInfo keeps its earlier value.
							if (!StreamHelper.Load(stream, out extraInfo, bRequareByteOrder))
							{
								return (false);
							}
						}
						continue;
					}
				}
				if (sizeType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 4) {
					int size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
					{
						return (false);
					}
					StreamHelper.Skip(stream, size);
				}
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
		    if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
		    if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			// Ends the read without touching the optional section, matching SaveWithoutOptional.
			if (!promotionInfo.Load(stream, bRequareByteOrder))
			{
				return (false);
			}

			return (true);
		}
		
        /// <summary>
        /// Return JSON value as string.
        /// </summary>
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
        /// Save the message fields into a JsonObjectCollection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
            JsonObjectCollection Json_promotionInfo = new JsonObjectCollection("promotionInfo");
            if (!promotionInfo.SaveJSON(Json_promotionInfo))
            {
                return false;
            }
            Json_root.Add(Json_promotionInfo);
            // Written after promotionInfo, following the same field order as the binary layout.
            Json_root.Add(new JsonStringValue("extraInfo", extraInfo));

            return true;
        }
	}
}

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request with a user key, sequence key and a 64-bit game id; it has no optional fields.
	/// </summary>
	public class AcceptSlotTournamentPrize_Req : IDarMsg
	{
	    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
	    public System.UInt32 seqKey;
	    public System.Int64 gameUid;
	    public static System.UInt32 msgid_ = 3370843340; // CRC("ESS::CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Req")
	    public static System.String msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptSlotTournamentPrize_Req";

	    public AcceptSlotTournamentPrize_Req()
	    {
			Init();
	    }

		// implements IDarMsg interface
		public System.UInt32 GetMessageId()
		{ return msgid_; }
		
		// implements IDarMsg interface
		public System.String GetMessageName()
		{ return msgname_; }

		// implements IDarMsg interface
		public void Init()
		{
			seqKey = 0;
			gameUid = 0;
		}

		// implements IDarMsg interface
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			gameUid = 0;
		}

		// implements IDarMsg interface
		public IDarMsg NewInstance()
		{
			return new AcceptSlotTournamentPrize_Req();
		}

		// implements IDarMsg interface
		public System.Int32 GetLength()
		{
			System.Int32 length = 0;
			length += sizeof(System.UInt32);			// for seqKey
			length += userKey.GetLength();
			// gameUid takes a fixed 8 bytes, so the total is 4 + userKey + 8 + 1, which is 13
			// bytes plus userKey's length.
			length += sizeof(System.Int64);		// for gameUid
			length += 1;				// for optional tag count

			return (length);
		}

		// implements IDarMsg interface
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return (false);
			}
			// gameUid is written after userKey, and both Load methods read it in that order.
			StreamHelper.Save(stream, gameUid);

			Byte tagCount = 0;
		
			// Zero optional entries; Load still reads this byte and skips any entries another
			// sender may add.
			StreamHelper.Save(stream, tagCount);

			return (true);
		}
		
		// implements IDarMsg interface
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return (false);
			}
			StreamHelper.Save(stream, gameUid);

			return (true);
		}
		
		// implements IDarMsg interface
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
		    // A failure here leaves seqKey and userKey already replaced with the new values.
		    if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
		    {
		        return (false);
		    }
			Byte tagCount_ = 0;
			if (!StreamHelper.Load(stream, out tagCount_, bRequareByteOrder))
			{
				return (false);
			}
			for (UInt32 i = 0; i < tagCount_; i++)
			{
				UInt16 tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return (false);
				}
				// Only the size type matters here, since no tag key is recognized.
				UInt16 sizeType = (UInt16)(tag & 0x07);//mask: 00000111
				if (sizeType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (sizeType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (sizeType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (sizeType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (sizeType == 4) {
					Int32 size = 0;
					if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
					{
						return (false);
					}
					StreamHelper.Skip(stream, size);
				}
			}

			return (true);
		}
		
		// implements IDarMsg interface
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
		    if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
		    {
		        return (false);
		    }
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return (false);
			}
		    // Stops after gameUid and reads no tag-count byte.
		    if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
		    {
		        return (false);
		    }

			return (true);
		}
		
        /// <summary>
        /// Return JSON value as string.
        /// </summary>
        public override String ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        /// <summary>
        /// Save the message fields into a JsonObjectCollection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);
            // gameUid is written as a decimal string rather than a JsonNumericValue, so JSON
            // readers receive text.
            Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));

            return true;
        }
	}
}
