/*
 * Wraps a list of TableFameMasterInfo records as a message that can be written to and read from a
 * binary stream, and rendered as JSON. The binary form is an int count, then each element's own
 * encoding in order, then a one-byte count of optional fields. Save always writes that count as
 * zero, while Load reads it and skips each optional field according to its header. The
 * WithoutOptional pair leaves that trailing byte out, so writer and reader must use matching
 * variants. Load appends to infoList rather than replacing it, so Clear is needed before reusing
 * an instance.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
///<summary>
///명예의 전당 테이블 정보 리스트
///</summary>
public class TableFameMasterInfoList : IDarMsg
{
	public static uint msgid_ = 2431896162u;

	public static string msgname_ = "Odin::HostManager::TableFameMasterInfoList";

	public System.Collections.Generic.List<TableFameMasterInfo> infoList = new System.Collections.Generic.List<TableFameMasterInfo>();

	public TableFameMasterInfoList(){ Init(); }

	public uint GetMessageId(){ return msgid_; }

	public string GetMessageName(){ return msgname_; }

	public void Init()
	{
	}


	public void Clear()
	{
		infoList.Clear();
	}

	public IDarMsg NewInstance(){ return new TableFameMasterInfoList(); }

	#region BinaryStream
	public int GetLength()
	{
		int returnVal = 0;
		// Four bytes for the element count; for example, two elements of 10 bytes each give 4 + 20
		// + 1 = 25.
		returnVal += 4;
		for (int i_1 = 0; i_1 < infoList.Count; i_1++) {
			returnVal += infoList[i_1].GetLength();
		}
		// This is the trailing optional-count byte, so the total matches Save but is one byte more
		// than SaveWithoutOptional writes.
		returnVal += 1;
		return returnVal;
	}

	public bool Save( System.IO.BinaryWriter stream )
	{
		int size_1 = infoList.Count;
		StreamHelper.Save( stream, size_1 );
		for (int i_1 = 0; i_1 < size_1; i_1++) {
			// Writing stops at the first element that fails, and bytes already written stay in the
			// stream.
			if (false == infoList[i_1].Save( stream )) { return false; }
		}

		byte optionalCount = 0;
		StreamHelper.Save( stream, optionalCount );
		return(true);
	}
	public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
	{
		int size_1 = infoList.Count;
		StreamHelper.Save( stream, size_1 );
		for (int i_1 = 0; i_1 < size_1; i_1++) {
			if (false == infoList[i_1].Save( stream )) { return false; }
		}
		return(true);
	}

	public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		int size_1 = 0;
		if (false == StreamHelper.Load( stream, out size_1, bRequareByteOrder )) { return false; }
		// A zero or negative count reads no elements and goes straight on to the optional section.
		for (int i_1 = 0; i_1 < size_1; i_1++) {
			TableFameMasterInfo tmp_2 = new TableFameMasterInfo();
			if (false == tmp_2.Load( stream, bRequareByteOrder )) { return false; }
			infoList.Add( tmp_2);
		}

		byte optionalCount=0;
		if (false == StreamHelper.Load( stream, out optionalCount, bRequareByteOrder )) { return false; }
		for (uint i_1 = 0; i_1<optionalCount; ++i_1)
		{
			ushort head=0;
			if (false == StreamHelper.Load( stream, out head, bRequareByteOrder )) { return false; }
			// The low three bits of the header give the value's type. A type matching none of the
			// branches below skips nothing, so the next header is read directly after this one.
			ushort type = (ushort)(head & 0x7);
			if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT8)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT16)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT32)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT64)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_STRING)
			{
				int len = 0;
				// String optional values carry an int length prefix, and the loop skips exactly
				// that many bytes.
				if (false == StreamHelper.Load( stream, out len, bRequareByteOrder )) { return false; }
				StreamHelper.Skip(stream, len);
			}
		}
		return(true);
	}
	
	public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		int size_1 = 0;
		if (false == StreamHelper.Load( stream, out size_1, bRequareByteOrder )) { return false; }
		for (int i_1 = 0; i_1 < size_1; i_1++) {
			TableFameMasterInfo tmp_2 = new TableFameMasterInfo();
			if (false == tmp_2.Load( stream, bRequareByteOrder )) { return false; }
			infoList.Add( tmp_2);
		}
		return(true);
	}

	#endregion // BinaryStream

	#region JSON
	
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		// Any serialization failure yields "{}" rather than partially built JSON.
		if (false == SaveJSON( Json_root )) { return "{}"; }
		return Json_root.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		JsonArrayCollection JsonArray_1 = new JsonArrayCollection("infoList");
		for (int i_1 = 0; i_1 < infoList.Count; i_1++)
		{
			JsonObjectCollection JsonObj_2 = new JsonObjectCollection();
			if (false == infoList[i_1].SaveJSON( JsonObj_2 )) { return false; }
			JsonArray_1.Add( JsonObj_2 );
		}
		Json_root.Add( JsonArray_1 );


		return(true);
	}
	
	#endregion //JSON
}
}
