/*
 * Defines four message types that write their public fields to a binary stream, read them back,
 * measure their encoded size and dump them as JSON through the IDarMsg members. Save writes the
 * fixed fields in declaration order and then a one-byte count of optional entries. Each optional
 * entry is a ushort tag followed by its value, and Load must read in exactly that order. A tag
 * keeps a field number in its upper bits and a type code in its low three bits, so a reader that
 * does not know a field can still skip it by size. The WithoutOptional pair leaves out the count
 * byte and every entry, so output from one pair can only be read by the matching pair.
 */
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Carries no fields: its whole encoding is the optional-count byte, so GetLength returns 1 and
	/// SaveWithoutOptional writes nothing.
	/// </summary>
	public class IOS_PurchaseItemResult : IDarMsg
	{
		#region 属性
		/// <summary>
		/// Static identifier returned by GetMessageId; each class here has its own value, paired
		/// with the name string below.
		/// </summary>
		public static uint  msgid_ = 3671266541;
		public static string  msgname_ = "CALVOBEX::CasinoStar::IOS_PurchaseItemResult";
		#endregion		
		#region IDarMsg
		public IOS_PurchaseItemResult()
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

		public void Init()
		{

		}

		public void Clear()
		{
		}

		/// <summary>
		/// Returns a fresh default object of the same type, so code holding only an IDarMsg can
		/// create another message of the same kind.
		/// </summary>
		public IDarMsg NewInstance()
		{	
			return new IOS_PurchaseItemResult();
		}
		public Int32  GetLength()
		{
			Int32 ret = 0;
			// One byte for the optional count that Save always writes.
			ret += 1;
			return ret;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			//optional data
			byte optionalcount = 0;
			// The count byte is written even when it is zero, because Load always reads it.
			StreamHelper.Save(stream , optionalcount);
			return true;
		}
		//do not save optional data
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Writes nothing, since the only thing Save writes is the optional section.
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			byte optionalcount = 0;
			// Fails if the count byte cannot be read; any entries that follow are unknown to this
			// type, so they are skipped rather than stored.
			if (! StreamHelper.Load(stream , out optionalcount , bRequareByteOrder))
			{
				return false;
			}
			for(uint n = 0; n < optionalcount; n++)
			{
				ushort tag;
				if (! StreamHelper.Load(stream , out tag,  bRequareByteOrder))
				{
					return false;
				}
				// The low three bits give the size to skip: 0 skips 1 byte, 1 skips 2, 2 skips 4,
				// 3 skips 8, and 4 reads an Int32 length and skips that many bytes. For example,
				// tag 43106 has type 2, so four bytes are skipped.
				ushort datatype = (ushort)(tag & 0x07);
				if(datatype == 0)
				{
					StreamHelper.Skip(stream , 1);
				} else if(datatype == 1)
				{
					StreamHelper.Skip(stream , 2);
				} else if(datatype == 2)
				{
					StreamHelper.Skip(stream , 4);
				} else if(datatype == 3)
				{
					StreamHelper.Skip(stream , 8);
				} else if(datatype == 4)
				{
					int length = 0;
					if (! StreamHelper.Load(stream , out length , bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream , length);
				}
			}
			return true;
		}
		//do not load optional data
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// Reads nothing, matching SaveWithoutOptional, and always succeeds.
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection coll = new JsonObjectCollection();
			// The "{}" fallback applies only when SaveJSON reports failure; for this type SaveJSON
			// adds no members, so the collection stays empty.
			if (!SaveJSON(coll)){
				return "{}";
			}
		
			return coll.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
		 return true;
		}		
		#endregion

	}
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Holds receipt details as six fixed fields plus one optional Int32, tester, which travels as
	/// a tagged entry after the count byte.
	/// </summary>
	public class IOS_ReceiptInfo : IDarMsg
	{
		#region 属性
		public static uint  msgid_ = 2916406381;
		public static string  msgname_ = "CALVOBEX::CasinoStar::IOS_ReceiptInfo";
		public string transaction_id;
		public string original_transaction_id;
		public string product_id;
		public Int32  quantity;
		public Int64  purchase_date_mt;
		public string receipt;
		/// <summary>
		/// The only field sent in the optional section, under field number 5388.
		/// </summary>
		public Int32  tester;
		#endregion		
		#region IDarMsg
		public IOS_ReceiptInfo()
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

		public void Init()
		{
			// Strings start empty rather than null, so GetLength and Save always have a value to
			// encode.
			transaction_id = string.Empty;
			original_transaction_id = string.Empty;
			product_id = string.Empty;
			quantity = 0;
			purchase_date_mt = 0;
			receipt = string.Empty;
			tester = 0;

		}

		/// <summary>
		/// Resets the same defaults as Init, so one object can be reused for another Load.
		/// </summary>
		public void Clear()
		{
			transaction_id = string.Empty;
			original_transaction_id = string.Empty;
			product_id = string.Empty;
			quantity = 0;
			purchase_date_mt = 0;
			receipt = string.Empty;
			tester = 0;
		}

		public IDarMsg NewInstance()
		{	
			return new IOS_ReceiptInfo();
		}
		public Int32  GetLength()
		{
			Int32 ret = 0;
			// Each string costs four bytes plus its encoded byte count; quantity takes 4 and
			// purchase_date_mt 8. With all strings empty the total is 4+4+4+4+8+4+1+2+4 = 35.
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(transaction_id);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(original_transaction_id);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(product_id);
			ret += sizeof(Int32);
			ret += sizeof(Int64);
			ret += sizeof(Int32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(receipt);
			ret += 1;
			// optional
			ret += 2;
			ret += sizeof(Int32);
			return ret;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream , transaction_id);
			StreamHelper.Save(stream , original_transaction_id);
			StreamHelper.Save(stream , product_id);
			StreamHelper.Save(stream , quantity);
			StreamHelper.Save(stream , purchase_date_mt);
			StreamHelper.Save(stream , receipt);
			
			//optional data
			byte optionalcount = 1;
			StreamHelper.Save(stream , optionalcount);
			// 5388 << 3 is 43104; OR-ing type code 2 (a four-byte value, matching Int32 tester)
			// gives 43106, which still fits in a ushort because the field number is below 8192.
			ushort tester_tag = (5388 << 3) | 2;
			StreamHelper.Save(stream , tester_tag);
			StreamHelper.Save(stream , tester);
			
			return true;
		}
		//do not save optional data
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// Writes the same fixed fields in the same order as Save but no count byte, so only
			// LoadWithoutOptional can read this output.
			StreamHelper.Save(stream , transaction_id);
			StreamHelper.Save(stream , original_transaction_id);
			StreamHelper.Save(stream , product_id);
			StreamHelper.Save(stream , quantity);
			StreamHelper.Save(stream , purchase_date_mt);
			StreamHelper.Save(stream , receipt);
			
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Fixed fields must load in Save's order; the first failed read returns false, and
			// fields after it keep their previous values.
			if (! StreamHelper.Load(stream , out transaction_id , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out original_transaction_id , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out product_id , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out quantity , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out purchase_date_mt , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out receipt , bRequareByteOrder))
			{
				return false;
			}
			byte optionalcount = 0;
			if (! StreamHelper.Load(stream , out optionalcount , bRequareByteOrder))
			{
				return false;
			}
			for(uint n = 0; n < optionalcount; n++)
			{
				ushort tag;
				if (! StreamHelper.Load(stream , out tag,  bRequareByteOrder))
				{
					return false;
				}
				// Splits the tag back into field number and type code; 43106 gives field 5388 and
				// type 2.
				ushort fieldID = (ushort)(tag >> 3);
				ushort datatype = (ushort)(tag & 0x07);
				// The known field is read straight into tester as an Int32; its type bits are not
				// consulted.
				if (fieldID == 5388)
				{
					if (! StreamHelper.Load(stream , out tester , bRequareByteOrder))
					{
						return false;
					}
					continue;
				}
				// Any other field number is skipped according to its type code, so extra entries
				// do not disturb the read position.
				if(datatype == 0)
				{
					StreamHelper.Skip(stream , 1);
				} else if(datatype == 1)
				{
					StreamHelper.Skip(stream , 2);
				} else if(datatype == 2)
				{
					StreamHelper.Skip(stream , 4);
				} else if(datatype == 3)
				{
					StreamHelper.Skip(stream , 8);
				} else if(datatype == 4)
				{
					int length = 0;
					if (! StreamHelper.Load(stream , out length , bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream , length);
				}
				continue;
			}
			return true;
		}
		//do not load optional data
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// Stops after receipt without reading the count byte, matching SaveWithoutOptional.
			if (! StreamHelper.Load(stream , out transaction_id , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out original_transaction_id , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out product_id , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out quantity , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out purchase_date_mt , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out receipt , bRequareByteOrder))
			{
				return false;
			}
			
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection coll = new JsonObjectCollection();
			if (!SaveJSON(coll)){
				return "{}";
			}
		
			return coll.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("transaction_id", transaction_id));
			Json_root.Add(new JsonStringValue("original_transaction_id", original_transaction_id));
			Json_root.Add(new JsonStringValue("product_id", product_id));
			Json_root.Add(new JsonNumericValue("quantity", quantity));
			// The 64-bit date is emitted as a JSON string of its digits rather than as a number.
			Json_root.Add(new JsonStringValue("purchase_date_mt", purchase_date_mt.ToString()));
			Json_root.Add(new JsonStringValue("receipt", receipt));
			Json_root.Add(new JsonNumericValue("tester", tester));
		 return true;
		}		
		#endregion

	}
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Carries a seqKey and a table name and defines no optional fields.
	/// </summary>
	public class IsUseableTableName_Req : IDarMsg
	{
		#region 属性
		public static uint  msgid_ = 2886409558;
		public static string  msgname_ = "CALVOBEX::CasinoStar::IsUseableTableName_Req";
		public UInt32  seqKey;
		public string tableName;
		#endregion		
		#region IDarMsg
		public IsUseableTableName_Req()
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

		public void Init()
		{
			seqKey = 0;
			tableName = string.Empty;

		}

		public void Clear()
		{
			seqKey = 0;
			tableName = string.Empty;
		}

		public IDarMsg NewInstance()
		{	
			return new IsUseableTableName_Req();
		}
		public Int32  GetLength()
		{
			Int32 ret = 0;
			// The two UInt32 terms are seqKey and the four bytes counted ahead of tableName's
			// encoded bytes; an empty name gives 4+4+0+1 = 9.
			ret += sizeof(UInt32);
			ret += sizeof(UInt32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(tableName);
			ret += 1;
			return ret;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream , seqKey);
			StreamHelper.Save(stream , tableName);
			
			//optional data
			byte optionalcount = 0;
			StreamHelper.Save(stream , optionalcount);
			return true;
		}
		//do not save optional data
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream , seqKey);
			StreamHelper.Save(stream , tableName);
			
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads seqKey, then tableName, then the count byte, and skips any tagged entries
			// because this type defines none.
			if (! StreamHelper.Load(stream , out seqKey , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out tableName , bRequareByteOrder))
			{
				return false;
			}
			byte optionalcount = 0;
			if (! StreamHelper.Load(stream , out optionalcount , bRequareByteOrder))
			{
				return false;
			}
			for(uint n = 0; n < optionalcount; n++)
			{
				ushort tag;
				if (! StreamHelper.Load(stream , out tag,  bRequareByteOrder))
				{
					return false;
				}
				ushort datatype = (ushort)(tag & 0x07);
				if(datatype == 0)
				{
					StreamHelper.Skip(stream , 1);
				} else if(datatype == 1)
				{
					StreamHelper.Skip(stream , 2);
				} else if(datatype == 2)
				{
					StreamHelper.Skip(stream , 4);
				} else if(datatype == 3)
				{
					StreamHelper.Skip(stream , 8);
				} else if(datatype == 4)
				{
					int length = 0;
					if (! StreamHelper.Load(stream , out length , bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream , length);
				}
			}
			return true;
		}
		//do not load optional data
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// Reads only the two fixed fields; the count byte stays unread.
			if (! StreamHelper.Load(stream , out seqKey , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out tableName , bRequareByteOrder))
			{
				return false;
			}
			
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection coll = new JsonObjectCollection();
			if (!SaveJSON(coll)){
				return "{}";
			}
		
			return coll.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Widened to long, which holds every UInt32 value exactly.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonStringValue("tableName", tableName));
		 return true;
		}		
		#endregion

	}
}

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Same shape as the request, with an errorcode placed between seqKey and tableName.
	/// </summary>
	public class IsUseableTableName_Res : IDarMsg
	{
		#region 属性
		public static uint  msgid_ = 3232575102;
		public static string  msgname_ = "CALVOBEX::CasinoStar::IsUseableTableName_Res";
		public UInt32  seqKey;
		public UInt32  errorcode;
		public string tableName;
		#endregion		
		#region IDarMsg
		public IsUseableTableName_Res()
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

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			tableName = string.Empty;

		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			tableName = string.Empty;
		}

		public IDarMsg NewInstance()
		{	
			return new IsUseableTableName_Res();
		}
		public Int32  GetLength()
		{
			Int32 ret = 0;
			// Three UInt32 terms: seqKey, errorcode and the prefix counted for tableName. With a
			// five-byte name the total is 4+4+4+5+1 = 18.
			ret += sizeof(UInt32);
			ret += sizeof(UInt32);
			ret += sizeof(UInt32);
			ret += StreamHelper.defaultEncoder_.GetByteCount(tableName);
			ret += 1;
			return ret;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			// The order seqKey, errorcode, tableName, then the count byte, must match Load and
			// GetLength.
			StreamHelper.Save(stream , seqKey);
			StreamHelper.Save(stream , errorcode);
			StreamHelper.Save(stream , tableName);
			
			//optional data
			byte optionalcount = 0;
			StreamHelper.Save(stream , optionalcount);
			return true;
		}
		//do not save optional data
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream , seqKey);
			StreamHelper.Save(stream , errorcode);
			StreamHelper.Save(stream , tableName);
			
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (! StreamHelper.Load(stream , out seqKey , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out errorcode , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out tableName , bRequareByteOrder))
			{
				return false;
			}
			byte optionalcount = 0;
			if (! StreamHelper.Load(stream , out optionalcount , bRequareByteOrder))
			{
				return false;
			}
			// Save writes a count of 0, so this loop runs only for input that carries extra
			// entries.
			for(uint n = 0; n < optionalcount; n++)
			{
				ushort tag;
				if (! StreamHelper.Load(stream , out tag,  bRequareByteOrder))
				{
					return false;
				}
				ushort datatype = (ushort)(tag & 0x07);
				if(datatype == 0)
				{
					StreamHelper.Skip(stream , 1);
				} else if(datatype == 1)
				{
					StreamHelper.Skip(stream , 2);
				} else if(datatype == 2)
				{
					StreamHelper.Skip(stream , 4);
				} else if(datatype == 3)
				{
					StreamHelper.Skip(stream , 8);
				} else if(datatype == 4)
				{
					int length = 0;
					if (! StreamHelper.Load(stream , out length , bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream , length);
				}
			}
			return true;
		}
		//do not load optional data
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// Stops after tableName; the count byte is not read.
			if (! StreamHelper.Load(stream , out seqKey , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out errorcode , bRequareByteOrder))
			{
				return false;
			}
			if (! StreamHelper.Load(stream , out tableName , bRequareByteOrder))
			{
				return false;
			}
			
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection coll = new JsonObjectCollection();
			if (!SaveJSON(coll)){
				return "{}";
			}
		
			return coll.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// errorcode is widened to long in the same way as seqKey.
			Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
			Json_root.Add(new JsonStringValue("tableName", tableName));
		 return true;
		}		
		#endregion

	}
}
