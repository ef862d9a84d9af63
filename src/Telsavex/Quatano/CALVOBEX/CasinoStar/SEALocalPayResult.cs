/*
 * Carries a 64-bit money amount and a nested ItemInfoListResult, and turns them into binary and
 * JSON. Save writes addMoney, hands the same writer to the nested object's Save, then appends one
 * option byte. Load reads in the same order and skips any optional entries that byte announces.
 * The nested object's own GetLength, Save, Load and SaveJSON supply its part of each operation.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

// 3936110517

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class SEALocalPayResult : IDarMsg
{
	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }
	public static uint msgid_ = 3936110517;
	public static string msgname_ = "CALVOBEX::CasinoStar::SEALocalPayResult";


	public SEALocalPayResult()
	{
		Init();
	}

	/// <summary>
	/// Resets only addMoney. When the constructor runs this, the nested object is already fresh
	/// from its field initializer, while Clear also empties it for reuse.
	/// </summary>
	public void Init()
	{
		this.addMoney = 0;
	}

	public void Clear() 
	{
		this.addMoney = 0;
		this.itemInfoListResult.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new SEALocalPayResult();
	}

	public int GetLength()
	{
		int nLength = 0;
		// The long takes 8 bytes. For example, a nested part of 10 bytes gives 8 + 10 + 1 = 19.
		nLength += 8; // addMoney;
		nLength += itemInfoListResult.GetLength();
		nLength++; // OptionMask
		return nLength;
	}

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save( stream, addMoney );
		if( !itemInfoListResult.Save( stream ) ) return false;

		byte OptionMask = 0;
		StreamHelper.Save( stream, OptionMask );

		return true;
	}

	// without OptionalMask
	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save( stream, addMoney );
		if( !itemInfoListResult.Save( stream ) ) return false;

		return true;
	}

	/// <summary>
	/// A false from the nested Load stops reading and is passed up, with addMoney already set.
	/// </summary>
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out this.addMoney, bRequareByteOrder) ) return false;
		if( !this.itemInfoListResult.Load(stream, bRequareByteOrder) ) return false;

		byte OptionMask;
		if( !StreamHelper.Load(stream, out OptionMask, bRequareByteOrder) ) return false;
		// Each optional entry starts with a ushort tag whose low three bits choose a skip of 1, 2,
		// 4 or 8 bytes. For type 4, an int length is read and that many bytes are skipped.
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
		if( !StreamHelper.Load(stream, out this.addMoney, bRequareByteOrder) ) return false;
		if( !this.itemInfoListResult.Load(stream, bRequareByteOrder) ) return false;

		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) return "{}";
		return Json_root.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		// The long is written as decimal text rather than a JSON number. If the nested SaveJSON
		// fails, ToString discards the partly filled root and returns "{}".
		Json_root.Add(new JsonStringValue("addMoney",this.addMoney.ToString()));
		JsonObjectCollection Json_itemInfoListResult = new JsonObjectCollection("itemInfoListResult"); if( !this.itemInfoListResult.SaveJSON(Json_itemInfoListResult) ) return false;
		Json_root.Add(Json_itemInfoListResult);
		return true;
	}

	public long addMoney; // 10
	public ItemInfoListResult itemInfoListResult = new ItemInfoListResult(); // 11
}

}
