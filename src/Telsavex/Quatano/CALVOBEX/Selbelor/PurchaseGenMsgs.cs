/*
 * Defines five purchase messages that each write themselves to a binary stream, report their
 * encoded size, and dump themselves as JSON. Each message writes its scalars and nested objects in
 * a fixed order, then one byte holding a count of optional fields. Save always writes that count
 * as zero. Load reads the same order and then skips any optional entries it finds, using a tag in
 * each entry's type word. PurchaseRequest and PurchaseResponse hold a summary object plus a
 * counted list of PurchaseProductInfo; PurchaseProducts_Req wraps a request/response pair with
 * user and game keys, and PurchaseProducts_Res adds an error code, charge data and a count.
 * GetLength, Save, Load and SaveJSON must agree field by field, so changing one means changing the
 * others.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;
using Telsavex.Quatano.CALVOBEX;
namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	// Message
	public class PurchaseProductInfo : IDarMsg
	{
		/// <summary>
		/// Field initializers have already built reward before this body runs, so Init only has to
		/// reset the scalar and string fields.
		/// </summary>
		public PurchaseProductInfo()
		{
			Init();
		}

		//GetMessageId
		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		// Init
		public void Init()
		{
			// Init leaves reward untouched, unlike Clear. The strings start empty rather than null
			// because GetLength passes them to GetByteCount, which throws on a null string.
			ItemCategory = 0;
			ItemID = 0;
			ItemUnitCnt = 0;
			ItemUnitPrice = 0;
			ItemType = 0;
			StatProperty1 = string.Empty;
			StatProperty2 = string.Empty;
			StatProperty3 = string.Empty;
		}

		// Clear
		public void Clear()
		{
			ItemCategory = 0;
			ItemID = 0;
			ItemUnitCnt = 0;
			ItemUnitPrice = 0;
			ItemType = 0;
			StatProperty1 = string.Empty;
			StatProperty2 = string.Empty;
			StatProperty3 = string.Empty;

			// Clear also resets the nested reward, which Init does not touch; use Clear to reuse
			// an instance that has already been loaded or filled.
			reward.Clear();
		}

		// NewInstance
		public IDarMsg NewInstance()
		{
			// Returns a new default-initialized object of the same message type, so a caller
			// holding only an IDarMsg can get an empty instance to load into.
			return new PurchaseProductInfo();
		}

		// GetLength
		public int GetLength()
		{
			// Computes the byte count Save produces. The fixed widths follow the field types: 2
			// for ItemCategory, 8 for ItemID, 2 for ItemUnitCnt, 4 for ItemUnitPrice and 2 for
			// ItemType. Each string then costs a 4-byte length prefix plus its encoded bytes,
			// followed by the nested reward and the trailing count byte.
			int length = 0;
			length += 2;
			length += 8;
			length += 2;
			length += 4;
			length += 2;
			// Example: if the encoder yields 5 bytes for StatProperty1 and none for the other two
			// strings, the strings add 9 + 4 + 4 = 17. The scalars add 18 and the count byte 1, so
			// the total is 36 plus reward.GetLength().
			length += (sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(StatProperty1));
			length += (sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(StatProperty2));
			length += (sizeof(int) + StreamHelper.defaultEncoder_.GetByteCount(StatProperty3));
			length += reward.GetLength();


			// Counts the optional-field count byte that ends Save. SaveWithoutOptional omits that
			// byte, so its output is one byte shorter than this value.
			length += sizeof(byte);
			return length;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			// Writes the fields in exactly the order Load reads them. The primitive writes report
			// no result, so only a failing reward.Save can make this return false, and by then the
			// earlier fields are already in the stream.
			StreamHelper.Save(stream, ItemCategory);

			StreamHelper.Save(stream, ItemID);

			StreamHelper.Save(stream, ItemUnitCnt);

			StreamHelper.Save(stream, ItemUnitPrice);

			StreamHelper.Save(stream, ItemType);

			StreamHelper.Save(stream, StatProperty1);

			StreamHelper.Save(stream, StatProperty2);

			StreamHelper.Save(stream, StatProperty3);

			if (reward.Save(stream) == false)
			{
				return false;
			}

			// No optional fields are emitted, so a zero count byte closes the message; Load on the
			// other side still expects to read this byte.
			byte pcount = 0;
			StreamHelper.Save(stream, pcount);
			return true;
		}

		/// <summary>
		/// Same layout as Save minus the trailing count byte, and it pairs only with
		/// LoadWithoutOptional. The nested reward is still written with its full Save, trailing
		/// byte included.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, ItemCategory);

			StreamHelper.Save(stream, ItemID);

			StreamHelper.Save(stream, ItemUnitCnt);

			StreamHelper.Save(stream, ItemUnitPrice);

			StreamHelper.Save(stream, ItemType);

			StreamHelper.Save(stream, StatProperty1);

			StreamHelper.Save(stream, StatProperty2);

			StreamHelper.Save(stream, StatProperty3);

			if (reward.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads the fields in the order Save wrote them, passing bRequareByteOrder unchanged
			// to each read. The first failed read returns false, leaving earlier fields
			// overwritten and the stream positioned mid-message.
			if (StreamHelper.Load(stream, out ItemCategory, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemID, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemUnitCnt, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemUnitPrice, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemType, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out StatProperty1, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out StatProperty2, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out StatProperty3, bRequareByteOrder) == false)
			{
				return false;
			}

			if (reward.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// Reads how many optional entries follow. Save on this type always writes zero here,
			// but the loop below can still step over entries written by other senders.
			byte pcount;
			if (StreamHelper.Load(stream, out pcount, bRequareByteOrder) == false)
			{
				return false;
			}

			// Each optional entry starts with a UInt16 type word whose low three bits say how much
			// data follows, so unknown entries can be skipped without being interpreted.
			for (uint i = 0; i < pcount; i++)
			{
				UInt16 type;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				// Example: a type word of 0x0013 masks to tag 3, so 8 bytes are skipped; a word of
				// 0x000C masks to tag 4, which is a length-prefixed entry.
				UInt16 tag = (UInt16)(type & 0x07);
				if (tag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (tag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (tag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (tag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (tag == 4)
				{
					// Tag 4 carries an int length, read with the same byte-order flag, and then
					// that many bytes are skipped. Tags 5 to 7 match no branch and skip nothing
					// beyond the type word.
					int len;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads only the mandatory fields, matching SaveWithoutOptional. No count byte is read
		/// here, though the nested reward is read with its full Load.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out ItemCategory, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemID, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemUnitCnt, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemUnitPrice, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out ItemType, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out StatProperty1, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out StatProperty2, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out StatProperty3, bRequareByteOrder) == false)
			{
				return false;
			}

			if (reward.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Builds a JSON object through SaveJSON. If any nested SaveJSON fails, the partly filled
		/// collection is discarded and the literal text {} is returned instead.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON( Json_root ))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Adds one entry per field under the field's name and nests reward as a named child
		/// object. ItemID is emitted as a decimal string, while the other numeric fields are
		/// emitted as JSON numbers.
		/// </summary>
		public bool	SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// ItemCategory
			Json_root.Add(new JsonNumericValue("ItemCategory", ItemCategory ));
			// ItemID
			Json_root.Add(new JsonStringValue("ItemID", ItemID.ToString() ));
			// ItemUnitCnt
			Json_root.Add(new JsonNumericValue("ItemUnitCnt", ItemUnitCnt ));
			// ItemUnitPrice
			Json_root.Add(new JsonNumericValue("ItemUnitPrice", ItemUnitPrice ));
			// ItemType
			Json_root.Add(new JsonNumericValue("ItemType", ItemType ));
			// StatProperty1
			Json_root.Add(new JsonStringValue("StatProperty1", StatProperty1 ));
			// StatProperty2
			Json_root.Add(new JsonStringValue("StatProperty2", StatProperty2 ));
			// StatProperty3
			Json_root.Add(new JsonStringValue("StatProperty3", StatProperty3 ));
			// PurchaseReward reward;
			{
				// Naming the child collection makes it appear under the reward key in the parent.
				// It is added only after reward.SaveJSON succeeds.
				JsonObjectCollection childs = new JsonObjectCollection("reward");
				if( !reward.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}

			return true;
		}



		/// <summary>
		/// Serialized as 2 bytes; changing the type of any field here also requires changing its
		/// constant in GetLength.
		/// </summary>
		public UInt16 ItemCategory;

		/// <summary>
		/// Signed 8-byte value, counted as 8 in GetLength and written as text in SaveJSON.
		/// </summary>
		public Int64 ItemID;

		public UInt16 ItemUnitCnt;

		/// <summary>
		/// Unsigned 4 bytes on the wire, counted as 4 in GetLength.
		/// </summary>
		public UInt32 ItemUnitPrice;

		public UInt16 ItemType;

		/// <summary>
		/// Each string is written as a 4-byte length prefix followed by its encoded bytes, which is
		/// how GetLength sizes it; Init and Clear set it empty, never null.
		/// </summary>
		public string StatProperty1;

		public string StatProperty2;

		public string StatProperty3;

		public PurchaseReward reward = new PurchaseReward(); //보상

		/// <summary>
		/// Shared by every instance and returned by GetMessageId; msgname_ below is the matching
		/// qualified name returned by GetMessageName.
		/// </summary>
		public static UInt32 msgid_ = 0xb4e319e3;
		public static string msgname_ = "CALVOBEX::Selbelor::PurchaseProductInfo";
	};
	// Message
	public class PurchaseProducts_Req : IDarMsg
	{
		/// <summary>
		/// The four nested members are built by their field initializers, and Init then resets only
		/// seqKey.
		/// </summary>
		public PurchaseProducts_Req()
		{
			Init();
		}

		//GetMessageId
		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		// Init
		public void Init()
		{
			seqKey = 0;
		}

		// Clear
		public void Clear()
		{
			// Clear cascades into all four nested members, which Init leaves alone.
			seqKey = 0;
			userKey.Clear();

			gameIdInfo.Clear();

			purchaseReq.Clear();

			purchaseRes.Clear();
		}

		// NewInstance
		public IDarMsg NewInstance()
		{
			return new PurchaseProducts_Req();
		}

		// GetLength
		public int GetLength()
		{
			// Adds 4 bytes for seqKey, the lengths of the four nested members in write order, and
			// one trailing byte. Example: nested lengths of 10, 12, 30 and 25 give 4 + 77 + 1 =
			// 82.
			int length = 0;
			length += 4;
			length += userKey.GetLength();
			length += gameIdInfo.GetLength();
			length += purchaseReq.GetLength();
			length += purchaseRes.GetLength();


			length += sizeof(byte);
			return length;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			// Wire order is seqKey, userKey, gameIdInfo, purchaseReq, purchaseRes, then the zero
			// count byte. The first nested failure stops writing and returns false.
			StreamHelper.Save(stream, seqKey);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}

			if (purchaseReq.Save(stream) == false)
			{
				return false;
			}

			if (purchaseRes.Save(stream) == false)
			{
				return false;
			}

			byte pcount = 0;
			StreamHelper.Save(stream, pcount);
			return true;
		}

		/// <summary>
		/// Omits only this message's own trailing byte; each nested member is still written through
		/// its full Save.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}

			if (purchaseReq.Save(stream) == false)
			{
				return false;
			}

			if (purchaseRes.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads back the same sequence as Save. Nested members load into the existing objects
			// in place, so the product lists inside purchaseReq and purchaseRes keep earlier
			// entries unless the message was cleared first.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseReq.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseRes.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			byte pcount;
			if (StreamHelper.Load(stream, out pcount, bRequareByteOrder) == false)
			{
				return false;
			}

			// Same optional-entry skip as in PurchaseProductInfo: tags 0 to 3 skip 1, 2, 4 or 8
			// bytes, and tag 4 skips a length-prefixed block.
			for (uint i = 0; i < pcount; i++)
			{
				UInt16 type;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 tag = (UInt16)(type & 0x07);
				if (tag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (tag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (tag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (tag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (tag == 4)
				{
					int len;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Mandatory fields only, pairing with SaveWithoutOptional; nested members are read with
		/// their full Load.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseReq.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseRes.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON( Json_root ))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Each nested member becomes a named child object. A failing child aborts the whole dump,
		/// so ToString falls back to {}.
		/// </summary>
		public bool	SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey ));
			// UserKey userKey;
			{
				JsonObjectCollection childs = new JsonObjectCollection("userKey");
				if( !userKey.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// GameIdInfo gameIdInfo;
			{
				JsonObjectCollection childs = new JsonObjectCollection("gameIdInfo");
				if( !gameIdInfo.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// PurchaseRequest purchaseReq;
			{
				JsonObjectCollection childs = new JsonObjectCollection("purchaseReq");
				if( !purchaseReq.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// PurchaseResponse purchaseRes;
			{
				JsonObjectCollection childs = new JsonObjectCollection("purchaseRes");
				if( !purchaseRes.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}

			return true;
		}



		/// <summary>
		/// Written first as 4 bytes, and counted as the leading 4 in GetLength.
		/// </summary>
		public UInt32 seqKey;

		/// <summary>
		/// Nested members are created here and never reassigned by this class, so Save, Load and
		/// Clear call into them directly.
		/// </summary>
		public UserKey userKey = new UserKey();
		public GameIdInfo gameIdInfo = new GameIdInfo();
		public PurchaseRequest purchaseReq= new PurchaseRequest();
		public PurchaseResponse purchaseRes = new PurchaseResponse();

		public static UInt32 msgid_ = 0x0276b8e3;
		public static string msgname_ = "CALVOBEX::Selbelor::PurchaseProducts_Req";
	};
	// Message
	public class PurchaseProducts_Res : IDarMsg
	{
		/// <summary>
		/// Init resets the three scalars; the five nested members come from field initializers.
		/// </summary>
		public PurchaseProducts_Res()
		{
			Init();
		}

		//GetMessageId
		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		// Init
		public void Init()
		{
			seqKey = 0;

			errorcode = 0;

			avatarTypeTotalCount = 0;
		}

		// Clear
		public void Clear()
		{
			// Resets the scalars and every nested member, including chargeInfo, so a loaded
			// instance can be filled again.
			seqKey = 0;

			errorcode = 0;
			userKey.Clear();

			gameIdInfo.Clear();

			purchaseReq.Clear();

			purchaseRes.Clear();
			chargeInfo.Clear();

			avatarTypeTotalCount = 0;
		}

		// NewInstance
		public IDarMsg NewInstance()
		{
			return new PurchaseProducts_Res();
		}

		// GetLength
		public int GetLength()
		{
			// Sums two leading 4-byte fields (seqKey and errorcode), five nested lengths, 4 for
			// avatarTypeTotalCount and the trailing byte. Example: nested lengths summing to 100
			// give 4 + 4 + 100 + 4 + 1 = 113.
			int length = 0;
			length += 4;
			length += 4;
			length += userKey.GetLength();
			length += gameIdInfo.GetLength();
			length += purchaseReq.GetLength();
			length += purchaseRes.GetLength();
			length += chargeInfo.GetLength();
			length += 4;


			length += sizeof(byte);
			return length;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			// errorcode follows seqKey directly, and avatarTypeTotalCount comes after all nested
			// members, just before the count byte; both Load variants read in this same order.
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}

			if (purchaseReq.Save(stream) == false)
			{
				return false;
			}

			if (purchaseRes.Save(stream) == false)
			{
				return false;
			}

			if (chargeInfo.Save(stream) == false)
			{
				return false;
			}

			// Signed 4-byte value written after chargeInfo, at the position where both Load and
			// LoadWithoutOptional expect it.
			StreamHelper.Save(stream, avatarTypeTotalCount);

			byte pcount = 0;
			StreamHelper.Save(stream, pcount);
			return true;
		}

		/// <summary>
		/// Same as Save without the final count byte; nested members still write their own trailing
		/// bytes.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}

			if (purchaseReq.Save(stream) == false)
			{
				return false;
			}

			if (purchaseRes.Save(stream) == false)
			{
				return false;
			}

			if (chargeInfo.Save(stream) == false)
			{
				return false;
			}

			StreamHelper.Save(stream, avatarTypeTotalCount);

			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Stops at the first failed read. seqKey and errorcode may already hold new values
			// while nested members are left partly loaded.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseReq.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseRes.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (chargeInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out avatarTypeTotalCount, bRequareByteOrder) == false)
			{
				return false;
			}

			byte pcount;
			if (StreamHelper.Load(stream, out pcount, bRequareByteOrder) == false)
			{
				return false;
			}

			// Skips unknown optional entries by the low three bits of each type word, exactly as
			// the other messages in this file do.
			for (uint i = 0; i < pcount; i++)
			{
				UInt16 type;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 tag = (UInt16)(type & 0x07);
				if (tag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (tag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (tag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (tag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (tag == 4)
				{
					int len;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the mandatory fields only, mirroring SaveWithoutOptional field for field.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseReq.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (purchaseRes.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (chargeInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out avatarTypeTotalCount, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON( Json_root ))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Scalars go out as JSON numbers and nested members as named child objects in write order,
		/// with avatarTypeTotalCount last.
		/// </summary>
		public bool	SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey ));
			// errorcode
			Json_root.Add(new JsonNumericValue("errorcode", errorcode ));
			// UserKey userKey;
			{
				JsonObjectCollection childs = new JsonObjectCollection("userKey");
				if( !userKey.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// GameIdInfo gameIdInfo;
			{
				JsonObjectCollection childs = new JsonObjectCollection("gameIdInfo");
				if( !gameIdInfo.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// PurchaseRequest purchaseReq;
			{
				JsonObjectCollection childs = new JsonObjectCollection("purchaseReq");
				if( !purchaseReq.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// PurchaseResponse purchaseRes;
			{
				JsonObjectCollection childs = new JsonObjectCollection("purchaseRes");
				if( !purchaseRes.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// ChargeInfo chargeInfo;
			{
				JsonObjectCollection childs = new JsonObjectCollection("chargeInfo");
				if( !chargeInfo.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// avatarTypeTotalCount
			Json_root.Add(new JsonNumericValue("avatarTypeTotalCount", avatarTypeTotalCount ));

			return true;
		}



		public UInt32 seqKey;

		/// <summary>
		/// 4-byte code written directly after seqKey and before any nested member.
		/// </summary>
		public UInt32 errorcode;

		public UserKey userKey = new UserKey();
		public GameIdInfo gameIdInfo = new GameIdInfo();
		public PurchaseRequest purchaseReq= new PurchaseRequest();
		public PurchaseResponse purchaseRes = new PurchaseResponse();
		public ChargeInfo chargeInfo = new ChargeInfo();

		/// <summary>
		/// Signed, unlike the unsigned seqKey and errorcode, but still counted as 4 bytes in
		/// GetLength.
		/// </summary>
		public Int32 avatarTypeTotalCount;

		public static UInt32 msgid_ = 0x0fb27349;
		public static string msgname_ = "CALVOBEX::Selbelor::PurchaseProducts_Res";
	};
	// Message
	public class PurchaseRequest : IDarMsg
	{
		/// <summary>
		/// Init has nothing to reset, because both members are objects created by field
		/// initializers.
		/// </summary>
		public PurchaseRequest()
		{
			Init();
		}

		//GetMessageId
		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		// Init
		public void Init()
		{
		}

		// Clear
		public void Clear()
		{
			// Clear empties the product list as well as purchaseInfo. Load only appends to the
			// list, so Clear is how to empty it before loading again.
			purchaseInfo.Clear();

			purchaseProductInfos.Clear();
		}

		// NewInstance
		public IDarMsg NewInstance()
		{
			return new PurchaseRequest();
		}

		// GetLength
		public int GetLength()
		{
			// Adds the purchaseInfo length, a 4-byte item count, each item's own length and the
			// trailing byte. Example: two products of 36 and 40 bytes with a 20-byte purchaseInfo
			// give 20 + 4 + 76 + 1 = 101.
			int length = 0;
			length += purchaseInfo.GetLength();
			length += sizeof(Int32);
			for (int i = 0; i < purchaseProductInfos.Count; i++)
			{
				length += purchaseProductInfos[i].GetLength();
			}


			length += sizeof(byte);
			return length;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			if (purchaseInfo.Save(stream) == false)
			{
				return false;
			}

			// The count is written as an int before the items so Load knows how many records
			// follow. Each item writes its own trailing byte through its full Save.
			int count_purchaseProductInfos = purchaseProductInfos.Count;
			StreamHelper.Save(stream, count_purchaseProductInfos);
			for (int i = 0; i < count_purchaseProductInfos; i++)
			{
				if (purchaseProductInfos[i].Save(stream) == false)
				{
					return false;
				}
			}

			byte pcount = 0;
			StreamHelper.Save(stream, pcount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			if (purchaseInfo.Save(stream) == false)
			{
				return false;
			}

			int count_purchaseProductInfos = purchaseProductInfos.Count;
			StreamHelper.Save(stream, count_purchaseProductInfos);
			for (int i = 0; i < count_purchaseProductInfos; i++)
			{
				if (purchaseProductInfos[i].Save(stream) == false)
				{
					return false;
				}
			}

			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads purchaseInfo, then the item count, then that many items, then the
			// optional-entry section; any failed read returns false at once.
			if (purchaseInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// An int count precedes the items. A count of zero or below runs the loop zero times,
			// and each item read is appended after whatever the list already holds.
			int purchaseProductInfosCount;
			if (StreamHelper.Load(stream, out purchaseProductInfosCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < purchaseProductInfosCount; i++)
			{
				// Each item is a fresh object, so a failure partway leaves the earlier items in
				// the list and drops only the one that failed.
				PurchaseProductInfo item = new PurchaseProductInfo();
				if (item.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				purchaseProductInfos.Add(item);
			}

			byte pcount;
			if (StreamHelper.Load(stream, out pcount, bRequareByteOrder) == false)
			{
				return false;
			}

			for (uint i = 0; i < pcount; i++)
			{
				UInt16 type;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 tag = (UInt16)(type & 0x07);
				if (tag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (tag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (tag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (tag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (tag == 4)
				{
					int len;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Mandatory fields only. The list items are still read with their full Load, because
		/// SaveWithoutOptional writes them with full Save.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (purchaseInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			int purchaseProductInfosCount;
			if (StreamHelper.Load(stream, out purchaseProductInfosCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < purchaseProductInfosCount; i++)
			{
				PurchaseProductInfo item = new PurchaseProductInfo();
				if (item.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				purchaseProductInfos.Add(item);
			}

			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON( Json_root ))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// purchaseInfo becomes a named child, and the products become an array of unnamed objects
		/// in list order; an empty list yields an empty array.
		/// </summary>
		public bool	SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// PurchaseInfo purchaseInfo;
			{
				JsonObjectCollection childs = new JsonObjectCollection("purchaseInfo");
				if( !purchaseInfo.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// PurchaseProductInfo purchaseProductInfos[];
			{
				// Array elements are added as unnamed collections, since each is identified by its
				// position in the array.
				JsonArrayCollection array = new JsonArrayCollection("purchaseProductInfos");
				for (int i = 0; i < purchaseProductInfos.Count; i++)
				{
					JsonObjectCollection childs = new JsonObjectCollection();
					if( !purchaseProductInfos[i].SaveJSON( childs))
					{
						return false;
					}
					array.Add(childs);
				}
				Json_root.Add(array);
			}

			return true;
		}



		public PurchaseInfo purchaseInfo = new PurchaseInfo(); //상품 주문 정보
		/// <summary>
		/// List order is the order of the items on the wire and in the JSON array.
		/// </summary>
		public List < PurchaseProductInfo > purchaseProductInfos = new List < PurchaseProductInfo > ();

		public static UInt32 msgid_ = 0x6f70f559;
		public static string msgname_ = "CALVOBEX::Selbelor::PurchaseRequest";
	};
	// Message
	public class PurchaseResponse : IDarMsg
	{
		/// <summary>
		/// Both members come from field initializers, so Init has nothing to reset.
		/// </summary>
		public PurchaseResponse()
		{
			Init();
		}

		//GetMessageId
		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		// Init
		public void Init()
		{
		}

		// Clear
		public void Clear()
		{
			// Empties the product list as well as purchaseResponseInfo; Load only appends, so
			// clear before reusing an instance.
			purchaseResponseInfo.Clear();

			purchaseProductInfos.Clear();
		}

		// NewInstance
		public IDarMsg NewInstance()
		{
			return new PurchaseResponse();
		}

		// GetLength
		public int GetLength()
		{
			// Same shape as PurchaseRequest.GetLength, with purchaseResponseInfo first, then the
			// 4-byte count, each item's length and the trailing byte.
			int length = 0;
			length += purchaseResponseInfo.GetLength();
			length += sizeof(Int32);
			for (int i = 0; i < purchaseProductInfos.Count; i++)
			{
				length += purchaseProductInfos[i].GetLength();
			}


			length += sizeof(byte);
			return length;
		}

		// Save
		public bool Save(System.IO.BinaryWriter stream)
		{
			if (purchaseResponseInfo.Save(stream) == false)
			{
				return false;
			}

			// Count first, then each item through its full Save; the first failing item stops the
			// write and returns false.
			int count_purchaseProductInfos = purchaseProductInfos.Count;
			StreamHelper.Save(stream, count_purchaseProductInfos);
			for (int i = 0; i < count_purchaseProductInfos; i++)
			{
				if (purchaseProductInfos[i].Save(stream) == false)
				{
					return false;
				}
			}

			byte pcount = 0;
			StreamHelper.Save(stream, pcount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			if (purchaseResponseInfo.Save(stream) == false)
			{
				return false;
			}

			int count_purchaseProductInfos = purchaseProductInfos.Count;
			StreamHelper.Save(stream, count_purchaseProductInfos);
			for (int i = 0; i < count_purchaseProductInfos; i++)
			{
				if (purchaseProductInfos[i].Save(stream) == false)
				{
					return false;
				}
			}

			return true;
		}

		// Load
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (purchaseResponseInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// A count of zero or below reads no items, and items that are read are appended to the
			// existing list.
			int purchaseProductInfosCount;
			if (StreamHelper.Load(stream, out purchaseProductInfosCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < purchaseProductInfosCount; i++)
			{
				// A fresh item per record, so the earlier items stay in the list if a later one
				// fails.
				PurchaseProductInfo item = new PurchaseProductInfo();
				if (item.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				purchaseProductInfos.Add(item);
			}

			byte pcount;
			if (StreamHelper.Load(stream, out pcount, bRequareByteOrder) == false)
			{
				return false;
			}

			for (uint i = 0; i < pcount; i++)
			{
				UInt16 type;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 tag = (UInt16)(type & 0x07);
				if (tag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (tag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (tag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (tag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (tag == 4)
				{
					int len;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Mandatory fields only, pairing with SaveWithoutOptional; items are still read with their
		/// full Load.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (purchaseResponseInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			int purchaseProductInfosCount;
			if (StreamHelper.Load(stream, out purchaseProductInfosCount, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < purchaseProductInfosCount; i++)
			{
				PurchaseProductInfo item = new PurchaseProductInfo();
				if (item.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}
				purchaseProductInfos.Add(item);
			}

			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON( Json_root ))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// purchaseResponseInfo becomes a named child and the products an array of unnamed objects;
		/// any child failure makes ToString return {}.
		/// </summary>
		public bool	SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// PurchaseResponseInfo purchaseResponseInfo;
			{
				JsonObjectCollection childs = new JsonObjectCollection("purchaseResponseInfo");
				if( !purchaseResponseInfo.SaveJSON( childs))
				{
					return false;
				}
				Json_root.Add(childs);
			}
			// PurchaseProductInfo purchaseProductInfos[];
			{
				// The array keeps list order, so its indexes match the order of the items on the
				// wire.
				JsonArrayCollection array = new JsonArrayCollection("purchaseProductInfos");
				for (int i = 0; i < purchaseProductInfos.Count; i++)
				{
					JsonObjectCollection childs = new JsonObjectCollection();
					if( !purchaseProductInfos[i].SaveJSON( childs))
					{
						return false;
					}
					array.Add(childs);
				}
				Json_root.Add(array);
			}

			return true;
		}



		public PurchaseResponseInfo purchaseResponseInfo = new PurchaseResponseInfo(); //상품 주문 정보
		/// <summary>
		/// Filled by Load in stream order and emptied only by Clear.
		/// </summary>
		public List < PurchaseProductInfo > purchaseProductInfos = new List < PurchaseProductInfo > ();

		public static UInt32 msgid_ = 0x572B8B62;
		public static string msgname_ = "CALVOBEX::Selbelor::PurchaseResponse";
	};
}
