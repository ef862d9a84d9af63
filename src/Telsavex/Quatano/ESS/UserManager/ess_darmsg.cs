/*
 * Two message types each carry one 32-bit field and share the same binary layout: the field, then
 * one end-code byte. Save writes that byte as 0, so GetLength reports 5 bytes. Load reads the
 * field, treats the end-code byte as a count of trailing optional entries, and skips each entry by
 * the size its header encodes. The WithoutOptional pair reads and writes the field alone, so a
 * sender and receiver must use matching variants. ToString renders the field as JSON through
 * SaveJSON.
 */
namespace Telsavex.Quatano.ESS.UserManager {
using System;
using System.IO;
using System.Net.Json;

public class GetItemInfoListIncludeDelete_Req : IDarMsg
{
	public UInt32  seqKey;
	/// <summary>
	/// The constructor calls Init, so a new instance starts with seqKey at 0, the same state Clear
	/// restores.
	/// </summary>
	public GetItemInfoListIncludeDelete_Req() {
		Init();
	}
	
	public UInt32 GetMessageId() {
		return msgid_;
	}
	public String GetMessageName() {
		return msgname_;
	}
	
	public void Init() {
	 	seqKey = 0;
	}
	
	public void Clear() {
	 	seqKey = 0;
	}
	/// <summary>
	/// Returns a fresh zeroed instance, not a copy carrying this one's seqKey.
	/// </summary>
	public IDarMsg NewInstance() {
		return new GetItemInfoListIncludeDelete_Req();
	}
	
	/// <summary>
	/// 4 bytes for seqKey plus 1 end-code byte gives 5, which matches what Save writes;
	/// SaveWithoutOptional writes only the first 4.
	/// </summary>
	public Int32 GetLength()
	{
		System.Int32 size = 0;
		
		
		{
			size += 4;
		}
		
				
		// optional field
		size += 1;	// end code
		
		return size;
	}
	
	public bool Save(BinaryWriter stream)
	{
		
		StreamHelper.Save( stream ,seqKey );
		
		
		// An end code of 0 tells Load that no optional entries follow.
		byte end_code = 0;
		StreamHelper.Save( stream, end_code );
		
		return true;
	}
	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		
		StreamHelper.Save( stream ,seqKey );
		
		
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		
		
		if ( false == StreamHelper.Load( stream ,out seqKey, bRequareByteOrder) ) {
			return false;
		}
		
		
		byte end_code = 0;
		if ( false == StreamHelper.Load( stream, out end_code, bRequareByteOrder) ) {
		    return false;
		}
		
		// end_code counts optional entries; for example, 2 means two header-plus-payload entries
		// follow, each skipped rather than stored.
		for ( uint it = 0; it < end_code; ++it ) {
			// get header information.
			ushort headerinfo;
			if ( false == StreamHelper.Load( stream, out headerinfo, bRequareByteOrder) ) {
				return false;
			}
			
			// The low three bits pick the payload size: types 0 to 3 skip 1, 2, 4 or 8 bytes, and
			// type 4 reads an int length and skips that many bytes. For example, header 0x0C gives
			// type 4, and a following length of 6 skips 6 bytes. Types 5 to 7 consume only the
			// header.
			ushort type_of_headerinfo = (ushort)(headerinfo & 0x7);
			
			if ( type_of_headerinfo == 0 ) {
				StreamHelper.Skip( stream, 1 );
			} else if ( type_of_headerinfo == 1 ) {
				StreamHelper.Skip( stream, 2 );
			} else if ( type_of_headerinfo == 2 ) {
				StreamHelper.Skip( stream, 4 );
			} else if ( type_of_headerinfo == 3 ) {
				StreamHelper.Skip( stream, 8 );
			} else if ( type_of_headerinfo == 4 ) {
				int data_length = 0;
				if ( false == StreamHelper.Load( stream, out data_length, bRequareByteOrder ) ) {
					return false;
				}
				StreamHelper.Skip( stream, data_length );
				}
			}
			
		return true;
	}	

	/// <summary>
	/// Reads only seqKey and leaves any end-code byte unread, so it pairs with SaveWithoutOptional,
	/// not Save.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		
		
		
		if ( false == StreamHelper.Load( stream ,out seqKey, bRequareByteOrder) ) {
			return false;
		}
		
		return true;
	}

    public override System.String ToString() {
      JsonObjectCollection Json_root = new JsonObjectCollection();
      if (false == SaveJSON(Json_root))
        return "{}";
      return Json_root.ToString();
    }

  
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// seqKey is widened to long for the numeric JSON value.
		Json_root.Add(new JsonNumericValue("seqKey" ,(long)seqKey));
		return true;
	}
	
	public static UInt32 msgid_ = 1526184818;
	public static String msgname_ = "ESS::UserManager::GetItemInfoListIncludeDelete_Req";
}
}
namespace Telsavex.Quatano.ESS.UserManager {

using System;
using System.IO;
using System.Net.Json;

/// <summary>
/// Same layout and load rules as the request above, with a signed 32-bit marketType in place of
/// seqKey.
/// </summary>
public class MarketTypeInfo : IDarMsg
{
	public Int32  marketType;
	public MarketTypeInfo() {
		Init();
	}
	
	public UInt32 GetMessageId() {
		return msgid_;
	}
	public String GetMessageName() {
		return msgname_;
	}
	
	public void Init() {
	 	marketType = 0;
	}
	
	public void Clear() {
	 	marketType = 0;
	}
	public IDarMsg NewInstance() {
		return new MarketTypeInfo();
	}
	
	/// <summary>
	/// Again 4 bytes for marketType plus 1 end-code byte, totalling 5.
	/// </summary>
	public Int32 GetLength()
	{
		System.Int32 size = 0;
		
		
		{
			size += 4;
		}
		
				
		// optional field
		size += 1;	// end code
		
		return size;
	}
	
	public bool Save(BinaryWriter stream)
	{
		
		StreamHelper.Save( stream ,marketType );
		
		
		byte end_code = 0;
		StreamHelper.Save( stream, end_code );
		
		return true;
	}
	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		
		StreamHelper.Save( stream ,marketType );
		
		
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		
		
		if ( false == StreamHelper.Load( stream ,out marketType, bRequareByteOrder) ) {
			return false;
		}
		
		
		byte end_code = 0;
		if ( false == StreamHelper.Load( stream, out end_code, bRequareByteOrder) ) {
		    return false;
		}
		
		// The same skipping loop, so the reader ends up past every optional entry it does not
		// model.
		for ( uint it = 0; it < end_code; ++it ) {
			// get header information.
			ushort headerinfo;
			if ( false == StreamHelper.Load( stream, out headerinfo, bRequareByteOrder) ) {
				return false;
			}
			
			ushort type_of_headerinfo = (ushort)(headerinfo & 0x7);
			
			if ( type_of_headerinfo == 0 ) {
				StreamHelper.Skip( stream, 1 );
			} else if ( type_of_headerinfo == 1 ) {
				StreamHelper.Skip( stream, 2 );
			} else if ( type_of_headerinfo == 2 ) {
				StreamHelper.Skip( stream, 4 );
			} else if ( type_of_headerinfo == 3 ) {
				StreamHelper.Skip( stream, 8 );
			} else if ( type_of_headerinfo == 4 ) {
				int data_length = 0;
				if ( false == StreamHelper.Load( stream, out data_length, bRequareByteOrder ) ) {
					return false;
				}
				StreamHelper.Skip( stream, data_length );
				}
			}
			
		return true;
	}	

	/// <summary>
	/// Reads marketType alone and expects no end-code byte after it.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		
		
		
		if ( false == StreamHelper.Load( stream ,out marketType, bRequareByteOrder) ) {
			return false;
		}
		
		return true;
	}

    public override System.String ToString() {
      JsonObjectCollection Json_root = new JsonObjectCollection();
      if (false == SaveJSON(Json_root))
        return "{}";
      return Json_root.ToString();
    }

  
	public bool SaveJSON(JsonObjectCollection Json_root) {
		// marketType is already Int32, so it is passed without the long cast used for seqKey.
		Json_root.Add(new JsonNumericValue("marketType" ,marketType));
		return true;
	}
	
	public static UInt32 msgid_ = 2472865934;
	public static String msgname_ = "ESS::UserManager::MarketTypeInfo";
}
}
