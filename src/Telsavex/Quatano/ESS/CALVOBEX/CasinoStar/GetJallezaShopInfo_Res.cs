/*
 * Reads and writes a response message made of seqKey, an errorCode, a shopDisplayId string and a
 * list of product records, ending with a one-byte optional-field count. The list is written as an
 * Int32 count followed by each product's own binary form. Load rebuilds the list by creating one
 * product for each counted entry and appending it. Save pairs with Load, and SaveWithoutOptional
 * pairs with LoadWithoutOptional, which drop the trailing byte. Both loaders append to productList
 * rather than replacing it, so call Clear on a reused instance first. SaveJSON writes the list as
 * a JSON array for ToString.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public
class GetJallezaShopInfo_Res
	: IDarMsg
{
	/// <summary>
	/// Static, so every instance returns this same id and name from GetMessageId and
	/// GetMessageName.
	/// </summary>
	public static uint msgid_ = 1020929946;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJallezaShopInfo_Res";
	
	public uint seqKey = new uint(); // post request key
	public uint errorCode = new uint();
	public string shopDisplayId; // shop view id
	public List<JallezaProductInfo> productList = new List<JallezaProductInfo>(); // product list
	
	public GetJallezaShopInfo_Res()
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
	/// Init makes shopDisplayId an empty string, so it is not null after construction when
	/// GetLength or Save reads it. Init does not touch productList.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
		errorCode = 0;
		shopDisplayId = String.Empty;
	}
	
	public void Clear()
	{
		seqKey = 0;
		errorCode = 0;
		shopDisplayId = String.Empty;
		productList.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new ESS.CALVOBEX.CasinoStar.GetJallezaShopInfo_Res();
	}
	
	/// <summary>
	/// Example: a shopDisplayId that encodes to 3 bytes plus two products of 10 bytes each gives 4
	/// + 4 + 4 + 3 + 4 + 20 + 1 = 40.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
		length += 4;
		length += 4;
		length += 4;
		// The string is counted as 4 bytes plus the byte count from defaultEncoder_, not its
		// number of characters.
		length += StreamHelper.defaultEncoder_.GetByteCount(shopDisplayId);

		// Have array
		length += 4;
		for (int i = 0; i < productList.Count; i++) {
			length += productList[i].GetLength();
		} // Have array
		
		length += 1;
		return length;
	}
	
	public bool Save(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		StreamHelper.Save(stream, shopDisplayId);

		// The count is read once and written before any items. If a product fails to save, the
		// loop stops, and the count already in the stream is larger than the items that follow it.
		Int32 productList_count = productList.Count;
		StreamHelper.Save(stream, productList_count);
		for (int i = 0; i < productList_count; i++) {
			if (false == productList[i].Save(stream)) {
				return false;
			}
		}
		
		// No optional fields are written, but the zero count byte is still needed because Load
		// always reads it.
		byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);
		return true;
	}
	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		StreamHelper.Save(stream, shopDisplayId);

		Int32 productList_count = productList.Count;
		StreamHelper.Save(stream, productList_count);
		for (int i = 0; i < productList_count; i++) {
			if (false == productList[i].Save(stream)) {
				return false;
			}
		}
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{

		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out shopDisplayId, bRequareByteOrder)) {
			return false;
		}

		Int32 productList_count = 0;
		if (false == StreamHelper.Load(stream, out productList_count, bRequareByteOrder)) {
			return false;
		}
		// The assert runs only in debug builds. A negative count makes the loop below run zero
		// times.
		System.Diagnostics.Debug.Assert(productList_count < 2147483647);
		
		for (int i = 0; i < productList_count; i++) {
			// Each product is loaded into a new object and added only after its Load succeeds. A
			// failure returns false, and the items read before it stay in the list.
			JallezaProductInfo _productList = new JallezaProductInfo();

			if (false == _productList.Load(stream, bRequareByteOrder)) {
				return false;
			}
			productList.Add(_productList);
		}

		// Optional Skip ///////////////////////////////////////////////////////
		byte optionalCount = 0;
		if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) {
			return false;
		}

		for (uint i = 0; i < optionalCount; i++) {

			ushort val = 0;
			if (false == StreamHelper.Load(stream, out val, bRequareByteOrder)) {
				return false;
			}

			// Only the low three bits of each tag decide how many bytes to skip; for example, a
			// tag of 0x002A gives type 2.
			ushort var_type = (ushort)(val & 0x0007);
			if (var_type == (ushort)MsgField_VarType.VAR_1BYTE) {
				StreamHelper.Skip(stream, 1);
			} else if (var_type == (ushort)MsgField_VarType.VAR_2BYTE) {
				StreamHelper.Skip(stream, 2);
			} else if (var_type == (ushort)MsgField_VarType.VAR_4BYTE) {
				StreamHelper.Skip(stream, 4);
			} else if (var_type == (ushort)MsgField_VarType.VAR_8BYTE) {
				StreamHelper.Skip(stream, 8);
			} else if (var_type == (ushort)MsgField_VarType.VAR_VARIABLE) {
				// For a variable-width field, an int length is read first and then that many bytes
				// are skipped. A tag type that matches no branch skips nothing.
				int strLength = 0;
				if (false == StreamHelper.Load(stream, out strLength, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, strLength);
			}
		}
		////////////////////////////////////////////////////////////////////////
		return true;
	}
	
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{

		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out shopDisplayId, bRequareByteOrder)) {
			return false;
		}

		Int32 productList_count = 0;
		if (false == StreamHelper.Load(stream, out productList_count, bRequareByteOrder)) {
			return false;
		}
		System.Diagnostics.Debug.Assert(productList_count < 2147483647);
		
		// Same rebuild as in Load: entries are appended to whatever productList already holds.
		for (int i = 0; i < productList_count; i++) {
			JallezaProductInfo _productList = new JallezaProductInfo();

			if (false == _productList.Load(stream, bRequareByteOrder)) {
				return false;
			}
			productList.Add(_productList);
		}
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection sb = new JsonObjectCollection();
		// If any product fails in SaveJSON, the partial root is dropped and "{}" is returned.
		if (false == SaveJSON(sb)) {
			return "{}";
		}
		return sb.ToString();
	}
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		Json_root.Add(new JsonNumericValue("errorCode", errorCode));

		Json_root.Add(new JsonStringValue("shopDisplayId", shopDisplayId));

		// Each product becomes an unnamed object inside the productList array. The array is added
		// to the root only after every item succeeds.
		JsonArrayCollection productList_ = new JsonArrayCollection("productList");
		for (int i = 0; i < productList.Count; i++) {
			JsonObjectCollection productList_item_ = new JsonObjectCollection();
			if (false == productList[i].SaveJSON(productList_item_)) {
				return false;
			}
			productList_.Add(productList_item_);
		}
		Json_root.Add(productList_);
		return true;
	}
};
}
