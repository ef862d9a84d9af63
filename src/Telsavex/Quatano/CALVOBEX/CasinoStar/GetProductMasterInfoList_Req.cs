/*
 * Defines a request message with two fields, a uint seqKey and a string displayId, that can be
 * written to and read from a binary stream and rendered as JSON. Save writes both fields, then a
 * zero count of optional parameters. Load reads the fields and that count, then skips each
 * optional parameter by the width its type code gives. GetLength must agree byte for byte with
 * what Save writes. The WithoutOptional pair leaves out the count byte, so writer and reader must
 * use matching pairs.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetProductMasterInfoList_Req : IDarMsg
{
	public static uint msgid_ = 0xEFE862DF;//CALVOBEX::CasinoStar::GetProductMasterInfoList_Req;
	public static string msgname_ = "CALVOBEX::CasinoStar::GetProductMasterInfoList_Req";

	public uint seqKey;
	public string displayId;

	public uint GetMessageId() 	{ return msgid_; }
	public string GetMessageName() 	{ return msgname_; }

	public GetProductMasterInfoList_Req()
	{
		Init();
	}
	public void Init()
	{
		seqKey=0;
		displayId=string.Empty;
	}
	public void Clear()
	{
		seqKey=0;
		displayId=string.Empty;
	}

	public IDarMsg NewInstance()
	{
		return new GetProductMasterInfoList_Req();
	}

	public int GetLength()
	{
		int size = 0;
		size+=4;//seqKey
		// Four bytes come before the encoded string bytes; with displayId encoding to three bytes
		// the total is 4+4+3+1 = 12.
		size+=4;//displayId
		{
			size+=StreamHelper.defaultEncoder_.GetByteCount(displayId);
		}

		// This is the one-byte optional-parameter count that Save appends.
		size++;
//Optional
		return size;
	}

	public bool Save(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);//seqKey
		StreamHelper.Save(stream, displayId);//displayId

		// No optional parameters are written, so the count is always zero.
		byte cur_param_count = 0x00;

		StreamHelper.Save(stream, cur_param_count);

		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);//seqKey
		StreamHelper.Save(stream, displayId);//displayId

		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false ) //seqKey
		{
			return false;
		}

		if(StreamHelper.Load(stream, out displayId, bRequareByteOrder) == false ) //displayId
		{
			return false;
		}

		byte cur_param_count;
		if(StreamHelper.Load(stream, out cur_param_count, bRequareByteOrder) == false)
		{
			return false;
		}

		//Optional Parsing
		for( int iter =0; iter < cur_param_count; iter++ )
		{
			ushort data_type;
			int len;
			if(StreamHelper.Load(stream, out data_type, bRequareByteOrder) == false)
			{
				return false;
			}

			// The low three bits select the value's width; values 5 to 7 match no branch and skip
			// nothing.
			ushort type = (ushort)(data_type & 0x0007);
			if( type == 0 ) //type : BYTE_T
			{
				StreamHelper.Skip(stream, 1);
			}else if( type == 1 ) //type : SHORT_T
			{
				StreamHelper.Skip(stream, 2);
			}else if( type == 2 ) //type : INT_T
			{
				StreamHelper.Skip(stream, 4);
			}else if( type == 3 ) //type : INT64_T
			{
				StreamHelper.Skip(stream, 8);
			}else if( type == 4 ) //type : STRING_T
			{
				// String parameters carry an int length first, and that many bytes are then
				// skipped.
				if(StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
				{
					return false;
				}

				StreamHelper.Skip(stream, len);
			}
		}

		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false ) //seqKey
		{
			return false;
		}

		if(StreamHelper.Load(stream, out displayId, bRequareByteOrder) == false ) //displayId
		{
			return false;
		}

		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection json_root = new JsonObjectCollection();
		if( SaveJSON(json_root) == false )
		{
			return "{}";
		}

		return json_root.ToString();
	}
		public bool SaveJSON( JsonObjectCollection Json_root )
	{
		// Casting to long keeps the whole uint range non-negative in the JSON output.
		Json_root.Add( new JsonNumericValue("seqKey", (long)seqKey ) );
		Json_root.Add( new JsonStringValue("displayId", displayId ) );

		return true;
	}
}
}
