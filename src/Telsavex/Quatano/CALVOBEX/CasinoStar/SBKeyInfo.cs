/*
 * Holds a key count, two expiry integers and a list of id strings, and moves them to and from a
 * binary stream and a JSON tree. Save writes the fields in declaration order and then one option
 * byte. Load reads them back in that same order, then skips any optional entries the byte
 * announces. The WithoutOptional pair drops that byte on both sides. GetLength must match Save's
 * layout byte for byte, so a field added to one needs the same change in the others.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

// 1470293237

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

public class SBKeyInfo : IDarMsg
{
	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	public static uint msgid_ = 1470293237;
	public static string msgname_ = "CALVOBEX::CasinoStar::SBKeyInfo";


	public SBKeyInfo()
	{
		Init();
	}

	/// <summary>
	/// Does the same resets as Clear. The constructor calls it after the field initializer has
	/// already created an empty list.
	/// </summary>
	public void Init()
	{
		this.keyCnt = 0;
		this.expireDay = 0;
		this.expireCnt = 0;
		this.lastSendKeyFbIdList.Clear();
	}

	public void Clear() 
	{
		this.keyCnt = 0;
		this.expireDay = 0;
		this.expireCnt = 0;
		this.lastSendKeyFbIdList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new SBKeyInfo();
	}

	/// <summary>
	/// Counts bytes in the order Save lays them out. Example: ids whose encoded sizes are 2 and 3
	/// bytes give 4+4+4+4 + (4+2) + (4+3) + 1 = 30.
	/// </summary>
	public int GetLength()
	{
		int nLength = 0;
		nLength += 4; // keyCnt;
		nLength += 4; // expireDay;
		nLength += 4; // expireCnt;
		nLength += 4; // lastSendKeyFbIdList.Count
		for( int i=0; i<lastSendKeyFbIdList.Count; i++ )
		{
		nLength += 4; // DEFAULT_ENCODER
		nLength += StreamHelper.defaultEncoder_.GetByteCount(this.lastSendKeyFbIdList[i]);
		}
		nLength++; // OptionMask
		return nLength;
	}

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream, keyCnt );
		StreamHelper.Save( stream, expireDay );
		StreamHelper.Save( stream, expireCnt );
		StreamHelper.Save( stream, lastSendKeyFbIdList.Count );
		for( int i=0; i<lastSendKeyFbIdList.Count; i++ )
		{
			StreamHelper.Save( stream, this.lastSendKeyFbIdList[i] );
		}

		// Save writes no optional fields, so the mask is 0 and Load's skip loop finds nothing
		// after it.
		byte OptionMask = 0;
		StreamHelper.Save( stream, OptionMask );

		return true;
	}

	// without OptionalMask
	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save( stream, keyCnt );
		StreamHelper.Save( stream, expireDay );
		StreamHelper.Save( stream, expireCnt );
		StreamHelper.Save( stream, lastSendKeyFbIdList.Count );
		for( int i=0; i<lastSendKeyFbIdList.Count; i++ )
		{
			StreamHelper.Save( stream, this.lastSendKeyFbIdList[i] );
		}

		return true;
	}

	/// <summary>
	/// Returns false at the first read that fails, and fields read before it stay overwritten.
	/// Strings are appended to the list, so call Clear first when reusing an instance, or the old
	/// entries stay in front.
	/// </summary>
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out this.keyCnt, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.expireDay, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.expireCnt, bRequareByteOrder) ) return false;
		int nCount;
		if( !StreamHelper.Load( stream, out nCount, bRequareByteOrder ) ) return false;
		// A zero or negative count reads no strings.
		for( int i=0; i<nCount; i++ )
		{
			string lastSendKeyFbIdList_element;
			if( !StreamHelper.Load(stream, out lastSendKeyFbIdList_element, bRequareByteOrder) ) return false;
			this.lastSendKeyFbIdList.Add(lastSendKeyFbIdList_element);
		}


		byte OptionMask;
		if( !StreamHelper.Load(stream, out OptionMask, bRequareByteOrder) ) return false;
		// The byte is read as a count of optional entries, each starting with a ushort tag whose
		// low three bits give the wire type. Types 0 to 3 skip 1, 2, 4 or 8 bytes. Type 4 reads an
		// int length and skips that many bytes, so tag 0x0C (0x0C & 7 = 4) is length-prefixed. Any
		// other type skips nothing.
		for( uint OptionIndex=0; OptionIndex < OptionMask; OptionIndex++ )
		{
			ushort Temp;
			if( !StreamHelper.Load(stream, out Temp, bRequareByteOrder) ) return false;
			ushort Wiretype = (ushort)(Temp & 0x07);
			if( Wiretype == 0 )
				StreamHelper.Skip(stream, 1);
			else if( Wiretype == 1 )
				StreamHelper.Skip(stream, 2);
			else if( Wiretype == 2 )
				StreamHelper.Skip(stream, 4);
			else if( Wiretype == 3 )
				StreamHelper.Skip(stream, 8);
			else if( Wiretype == 4 )
			{
				int Length;
				if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) return false;
				StreamHelper.Skip(stream, Length);
			}
		}

		return true;
	}

	// without OptionalMask
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out this.keyCnt, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.expireDay, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.expireCnt, bRequareByteOrder) ) return false;
		int nCount;
		if( !StreamHelper.Load( stream, out nCount, bRequareByteOrder ) ) return false;
		for( int i=0; i<nCount; i++ )
		{
			string lastSendKeyFbIdList_element;
			if( !StreamHelper.Load(stream, out lastSendKeyFbIdList_element, bRequareByteOrder) ) return false;
			this.lastSendKeyFbIdList.Add(lastSendKeyFbIdList_element);
		}

		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) return "{}";
		return Json_root.ToString();
	}

	/// <summary>
	/// Always returns true here, so ToString never falls back to "{}" for this class. Each list
	/// item becomes a string value inside one array named after the list.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add(new JsonNumericValue("keyCnt", this.keyCnt));
		Json_root.Add(new JsonNumericValue("expireDay", this.expireDay));
		Json_root.Add(new JsonNumericValue("expireCnt", this.expireCnt));
		JsonArrayCollection Json_lastSendKeyFbIdList_array = new JsonArrayCollection("lastSendKeyFbIdList");
		for( int i=0; i<lastSendKeyFbIdList.Count; i++ )
		{
		Json_lastSendKeyFbIdList_array.Add( new JsonStringValue("lastSendKeyFbIdList", this.lastSendKeyFbIdList[i]) );
		}		Json_root.Add(Json_lastSendKeyFbIdList_array);
		return true;
	}

	public int keyCnt; // 2
	public int expireDay; // 3
	public int expireCnt; // 4
	public List<string> lastSendKeyFbIdList = new List<string>(); // 5
}

}
