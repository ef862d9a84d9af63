/******************** SlotMachine::Room::_ReelInfo *********************************/
using System.Collections.Generic;
using System.IO;
using System;
namespace Telsavex.Quatano.SlotMachine.Room
{
public class _ReelInfo: IDarMsg
{
	/// <summary>
	/// Identifier returned by GetMessageId; together with GetMessageName and NewInstance it lets a
	/// caller holding only an IDarMsg identify this message type and create an empty one of it.
	/// </summary>
	public static uint msgid_ = 4031369413;
	public static string msgname_ = "SlotMachine::Room::_ReelInfo";
	//元素
	public List<ushort> lstSymbolId = new List<ushort>();	//図柄ID
	/// <summary>
	/// The field initializer already supplies an empty list, so the Init call here leaves a new
	/// instance with zero symbols.
	/// </summary>
	public _ReelInfo()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return msgid_;
	}
	public string GetMessageName()
	{
		return  msgname_;
	}
	public void Init()
	{
		lstSymbolId.Clear();
	}
	public void Clear()
	{
		lstSymbolId.Clear();
	}
	/// <summary>
	/// Returns a new, empty _ReelInfo whatever this instance holds, so no symbols are carried over.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new _ReelInfo();
	}
	/// <summary>
	/// Mirrors the layout Save produces: 4 bytes reserved for the count, 2 per symbol ID, and 1 for
	/// the optional-count byte. Five symbols give 4 + 10 + 1 = 15 bytes. SaveWithoutOptional writes
	/// one byte less than this figure.
	/// </summary>
	public int GetLength()
	{
		int varlen = 0;
		varlen += sizeof (uint);
		varlen += lstSymbolId.Count * sizeof(ushort);
		varlen += sizeof(byte);
		return varlen;
	}
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, lstSymbolId.Count);
		for(int list_index = 0; list_index < lstSymbolId.Count; list_index++)
		{
			StreamHelper.Save(stream, lstSymbolId[list_index]);
		}
		// Save never writes optional fields, so this byte is always 0x0. Load still reads it and
		// loops over however many entries it announces.
		byte optional = 0x0;
		//オプショナル部の保存
		StreamHelper.Save(stream, optional);
		return true;
	}
	/// <summary>
	/// Same layout as Save minus the trailing optional-count byte. Only LoadWithoutOptional reads
	/// this form back, because Load would try to consume one more byte.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, lstSymbolId.Count);
		for(int list_index = 0; list_index < lstSymbolId.Count; list_index++)
		{
			StreamHelper.Save(stream, lstSymbolId[list_index]);
		}
		return true;
	}

	/// <summary>
	/// Appends to lstSymbolId instead of replacing it, so call Clear before reusing an instance. On
	/// any failed read it returns false, and the symbols read so far stay in the list.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		//図柄ID
		int listSizeof_lstSymbolId;
		if(!StreamHelper.Load(stream, out listSizeof_lstSymbolId, bRequareByteOrder))
		{
			return false;
		}

		// A count of zero or a negative count reads no symbols, because the loop body never runs.
		for(int list_index = 0; list_index < listSizeof_lstSymbolId; list_index++)
		{
			ushort temp;
			if(!StreamHelper.Load(stream, out temp, bRequareByteOrder))
			{
				return false;
			}

			lstSymbolId.Add(temp);
		}

		byte optinal_count;
		if(!StreamHelper.Load(stream, out optinal_count, bRequareByteOrder))
		{
			return false;
		}

		// Each optional entry starts with a 2-byte header whose low three bits choose how much
		// data follows. That data is skipped rather than stored, so fields this class does not
		// define are passed over and reading continues at the next entry.
		for(uint optionaly = 0; optionaly < optinal_count; optionaly++)
		{
			ushort optionalData;
			if(!StreamHelper.Load(stream, out optionalData, bRequareByteOrder))
			{
				return false;
			}
	
			// Masking keeps only bits 0 to 2. For example, a header of 0x0013 gives 0x13 & 0x7 =
			// 3, which selects the 8-byte skip below.
			ushort optionalID = (ushort)(optionalData & 0x7);
			if(optionalID == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(optionalID == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(optionalID == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(optionalID == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(optionalID == 4)
			{
				// ID 4 is variable-length: a 4-byte size is read first, then that many bytes are
				// skipped. IDs 5, 6 and 7 match no branch, so nothing past their header is
				// consumed.
				int fieldsize;
				if(!StreamHelper.Load(stream, out fieldsize, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, fieldsize);
			}
		}
		
		return true;
	}
	/// <summary>
	/// Reads only the count and the symbol IDs and consumes no optional byte, matching the layout
	/// SaveWithoutOptional writes. Like Load, it appends to the existing list.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		//図柄ID
		int listSizeof_lstSymbolId;
		if(!StreamHelper.Load(stream, out listSizeof_lstSymbolId, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstSymbolId; list_index++)
		{
			ushort temp;
			if(!StreamHelper.Load(stream, out temp, bRequareByteOrder))
			{
				return false;
			}

			lstSymbolId.Add(temp);
		}

		return true;
	}
	//------------------------------以下json用------------------------------
	public override string ToString()
	{
		// Builds a JSON object holding one array named lstSymbolId and returns its text. SaveJSON
		// here always returns true, so the "{}" fallback is not reached for this type.
		System.Net.Json.JsonObjectCollection root;
		root = new System.Net.Json.JsonObjectCollection();
		if(!SaveJSON(root))
		{
			return "{}";
		}
		return root.ToString();
	}
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		//図柄ID
		System.Net.Json.JsonArrayCollection Json_lstSymbolId = new System.Net.Json.JsonArrayCollection("lstSymbolId");
		for(int index = 0; index < lstSymbolId.Count; index++)
		{
			// Each symbol ID becomes a JSON number in the same order as the list.
			Json_lstSymbolId.Add(new System.Net.Json.JsonNumericValue(lstSymbolId[index]));
		}
		Json_root.Add(Json_lstSymbolId);
		return true;
	}
};//_ReelInfo
/******************** SlotMachine::Room::_ReelInfo _ End *********************************/

/******************** SlotMachine::Room::_SpinResult *********************************/
public class _SpinResult: IDarMsg
{
	/// <summary>
	/// Holds a spin outcome as two lists of nested messages. On the wire, the winning entries come
	/// first and the special-symbol entries second, each list preceded by a 4-byte count, then one
	/// optional-count byte closes the message.
	/// </summary>
	public static uint msgid_ = 240659453;
	public static string msgname_ = "SlotMachine::Room::_SpinResult";
	//元素
	public List<_WinningInfo> lstWinningInfo = new List<_WinningInfo>();	//当選情報
	public List<_SpecialSymbolInfo> lstSpecialSymbolInfo = new List<_SpecialSymbolInfo>();	//特殊図柄情報
	public _SpinResult()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return msgid_;
	}
	public string GetMessageName()
	{
		return  msgname_;
	}
	/// <summary>
	/// Init leaves both lists as they are. The field initializers give a new instance empty lists,
	/// and Clear is what empties them when an instance is reused.
	/// </summary>
	public void Init()
	{
	}
	public void Clear()
	{
		lstWinningInfo.Clear(); //当選情報
		lstSpecialSymbolInfo.Clear(); //特殊図柄情報
	}
	public IDarMsg NewInstance()
	{
		return new _SpinResult();
	}
	/// <summary>
	/// Adds each nested element's own GetLength, so their optional bytes are counted too. For
	/// example, two winning entries of 10 bytes each and no special entries give 4 + 20 + 4 + 1 =
	/// 29 bytes.
	/// </summary>
	public int GetLength()
	{
		int varlen = 0;
		varlen += sizeof (uint);
		//当選情報
		for(int list_index=0; list_index < lstWinningInfo.Count; list_index++)
		{
			varlen += lstWinningInfo[list_index].GetLength();
		}
		//特殊図柄情報
		varlen += sizeof (uint);
		for(int list_index=0; list_index < lstSpecialSymbolInfo.Count; list_index++)
		{
			varlen += lstSpecialSymbolInfo[list_index].GetLength();
		}
		varlen += sizeof (byte);
		return varlen;
	}
	public bool Save(BinaryWriter stream)
	{
		//当選情報
		int list_Count_lstWinningInfo = lstWinningInfo.Count;
		StreamHelper.Save(stream, list_Count_lstWinningInfo);
		//当選情報
		for(int list_index=0; list_index < list_Count_lstWinningInfo; list_index++)
		{
			// A nested Save returning false stops the write at once with false. Whatever was
			// written before that point stays in the stream.
			if(!lstWinningInfo[list_index].Save(stream))
			{
				return false;
			}
		}

		//特殊図柄情報
		int list_Count_lstSpecialSymbolInfo = lstSpecialSymbolInfo.Count;
		StreamHelper.Save(stream, list_Count_lstSpecialSymbolInfo);
		//特殊図柄情報
		for(int list_index=0; list_index < list_Count_lstSpecialSymbolInfo; list_index++)
		{
			if(!lstSpecialSymbolInfo[list_index].Save(stream))
			{
				return false;
			}
		}

		byte optional = 0x0;
		//オプショナル部の保存
		StreamHelper.Save(stream, optional);
		return true;
	}
	/// <summary>
	/// Omits only this message's trailing optional byte. Every nested element is still written with
	/// its full Save, including that element's own optional byte.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		//当選情報
		int list_Count_lstWinningInfo = lstWinningInfo.Count;
		StreamHelper.Save(stream, list_Count_lstWinningInfo);
		//当選情報
		for(int list_index=0; list_index < list_Count_lstWinningInfo; list_index++)
		{
			if(!lstWinningInfo[list_index].Save(stream))
			{
				return false;
			}
		}

		//特殊図柄情報
		int list_Count_lstSpecialSymbolInfo = lstSpecialSymbolInfo.Count;
		StreamHelper.Save(stream, list_Count_lstSpecialSymbolInfo);
		//特殊図柄情報
		for(int list_index=0; list_index < list_Count_lstSpecialSymbolInfo; list_index++)
		{
			if(!lstSpecialSymbolInfo[list_index].Save(stream))
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Reads winning entries before special-symbol entries, the same order Save writes them. Each
	/// element loads into a fresh instance and is added only after its Load succeeds, so a failing
	/// element is left out while earlier ones remain in the list.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		//当選情報
		int listSizeof_lstWinningInfo;
		if(!StreamHelper.Load(stream, out listSizeof_lstWinningInfo, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstWinningInfo; list_index++)
		{
			_WinningInfo temp = new _WinningInfo();
			if(!temp.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			lstWinningInfo.Add(temp);
		}

		//特殊図柄情報
		int listSizeof_lstSpecialSymbolInfo;
		if(!StreamHelper.Load(stream, out listSizeof_lstSpecialSymbolInfo, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstSpecialSymbolInfo; list_index++)
		{
			_SpecialSymbolInfo temp = new _SpecialSymbolInfo();
			if(!temp.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			lstSpecialSymbolInfo.Add(temp);
		}

		byte optinal_count;
		if(!StreamHelper.Load(stream, out optinal_count, bRequareByteOrder))
		{
			return false;
		}

		// Same optional-field skipping as the other messages: the low three bits of each 2-byte
		// header select a skip of 1, 2, 4 or 8 bytes, or a 4-byte length followed by that many
		// bytes.
		for(uint optionaly = 0; optionaly < optinal_count; optionaly++)
		{
			ushort optionalData;
			if(!StreamHelper.Load(stream, out optionalData, bRequareByteOrder))
			{
				return false;
			}
	
			ushort optionalID = (ushort)(optionalData & 0x7);
			if(optionalID == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(optionalID == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(optionalID == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(optionalID == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(optionalID == 4)
			{
				int fieldsize;
				if(!StreamHelper.Load(stream, out fieldsize, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, fieldsize);
			}
		}
		
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		//当選情報
		int listSizeof_lstWinningInfo;
		if(!StreamHelper.Load(stream, out listSizeof_lstWinningInfo, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstWinningInfo; list_index++)
		{
			_WinningInfo temp = new _WinningInfo();
			// Nested elements are read with their full Load. That matches SaveWithoutOptional,
			// which writes them with their full Save; only this message's own trailing byte is
			// absent.
			if(!temp.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			lstWinningInfo.Add(temp);
		}

		//特殊図柄情報
		int listSizeof_lstSpecialSymbolInfo;
		if(!StreamHelper.Load(stream, out listSizeof_lstSpecialSymbolInfo, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstSpecialSymbolInfo; list_index++)
		{
			_SpecialSymbolInfo temp = new _SpecialSymbolInfo();
			if(!temp.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			lstSpecialSymbolInfo.Add(temp);
		}

		return true;
	}
	//------------------------------以下json用------------------------------
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection root;
		root = new System.Net.Json.JsonObjectCollection();
		if(!SaveJSON(root))
		{
			return "{}";
		}
		return root.ToString();
	}
	/// <summary>
	/// Each nested element fills its own JSON object, which is then appended to the named array. If
	/// any element's SaveJSON returns false, this call returns false and ToString yields "{}".
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		//当選情報
		System.Net.Json.JsonArrayCollection Json_lstWinningInfo = new System.Net.Json.JsonArrayCollection("lstWinningInfo");
		for(int index = 0; index < lstWinningInfo.Count; index++)
		{
			System.Net.Json.JsonObjectCollection tmpJsonObject = new System.Net.Json.JsonObjectCollection();
			if(!lstWinningInfo[index].SaveJSON(tmpJsonObject))
			{
				return false;
			}
			Json_lstWinningInfo.Add(tmpJsonObject);
		}
		Json_root.Add(Json_lstWinningInfo);
		//特殊図柄情報
		System.Net.Json.JsonArrayCollection Json_lstSpecialSymbolInfo = new System.Net.Json.JsonArrayCollection("lstSpecialSymbolInfo");
		for(int index = 0; index < lstSpecialSymbolInfo.Count; index++)
		{
			System.Net.Json.JsonObjectCollection tmpJsonObject = new System.Net.Json.JsonObjectCollection();
			if(!lstSpecialSymbolInfo[index].SaveJSON(tmpJsonObject))
			{
				return false;
			}
			Json_lstSpecialSymbolInfo.Add(tmpJsonObject);
		}
		Json_root.Add(Json_lstSpecialSymbolInfo);
		return true;
	}
};//_SpinResult
/******************** SlotMachine::Room::_SpinResult _ End *********************************/

/******************** SlotMachine::Room::_StopPosition *********************************/
public class _StopPosition: IDarMsg
{
	/// <summary>
	/// Stores one byte per stop position, so each value is limited to 0–255. The layout is a 4-byte
	/// count, one byte per entry, then the optional-count byte.
	/// </summary>
	public static uint msgid_ = 3689072208;
	public static string msgname_ = "SlotMachine::Room::_StopPosition";
	//元素
	public List<byte> lstStopPosition = new List<byte>();	//停止位置
	public _StopPosition()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return msgid_;
	}
	public string GetMessageName()
	{
		return  msgname_;
	}
	public void Init()
	{
		lstStopPosition.Clear();
	}
	public void Clear()
	{
		lstStopPosition.Clear();
	}
	public IDarMsg NewInstance()
	{
		return new _StopPosition();
	}
	/// <summary>
	/// Three positions give 4 + 3 × 1 + 1 = 8 bytes.
	/// </summary>
	public int GetLength()
	{
		int varlen = 0;
		varlen += sizeof (uint);
		varlen += lstStopPosition.Count * sizeof(byte);
		varlen += sizeof(byte);
		return varlen;
	}
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, lstStopPosition.Count);
		for(int list_index = 0; list_index < lstStopPosition.Count; list_index++)
		{
			StreamHelper.Save(stream, lstStopPosition[list_index]);
		}
		byte optional = 0x0;
		//オプショナル部の保存
		StreamHelper.Save(stream, optional);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, lstStopPosition.Count);
		for(int list_index = 0; list_index < lstStopPosition.Count; list_index++)
		{
			StreamHelper.Save(stream, lstStopPosition[list_index]);
		}
		return true;
	}

	/// <summary>
	/// Like the other loaders, this appends to whatever the list already holds and returns false at
	/// the first read that fails.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		//停止位置
		int listSizeof_lstStopPosition;
		if(!StreamHelper.Load(stream, out listSizeof_lstStopPosition, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstStopPosition; list_index++)
		{
			byte temp;
			if(!StreamHelper.Load(stream, out temp, bRequareByteOrder))
			{
				return false;
			}

			lstStopPosition.Add(temp);
		}

		byte optinal_count;
		if(!StreamHelper.Load(stream, out optinal_count, bRequareByteOrder))
		{
			return false;
		}

		// The low three bits of each 2-byte header decide the skip: 1, 2, 4 or 8 bytes, or a
		// 4-byte length followed by that many bytes. IDs 5 to 7 skip nothing.
		for(uint optionaly = 0; optionaly < optinal_count; optionaly++)
		{
			ushort optionalData;
			if(!StreamHelper.Load(stream, out optionalData, bRequareByteOrder))
			{
				return false;
			}
	
			ushort optionalID = (ushort)(optionalData & 0x7);
			if(optionalID == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(optionalID == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(optionalID == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(optionalID == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(optionalID == 4)
			{
				int fieldsize;
				if(!StreamHelper.Load(stream, out fieldsize, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, fieldsize);
			}
		}
		
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		//停止位置
		int listSizeof_lstStopPosition;
		if(!StreamHelper.Load(stream, out listSizeof_lstStopPosition, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstStopPosition; list_index++)
		{
			byte temp;
			if(!StreamHelper.Load(stream, out temp, bRequareByteOrder))
			{
				return false;
			}

			lstStopPosition.Add(temp);
		}

		return true;
	}
	//------------------------------以下json用------------------------------
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection root;
		root = new System.Net.Json.JsonObjectCollection();
		if(!SaveJSON(root))
		{
			return "{}";
		}
		return root.ToString();
	}
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		//停止位置
		System.Net.Json.JsonArrayCollection Json_lstStopPosition = new System.Net.Json.JsonArrayCollection("lstStopPosition");
		for(int index = 0; index < lstStopPosition.Count; index++)
		{
			// Unlike the other messages here, each position is written as a JSON string of its
			// decimal digits, so a position of 7 appears as "7" rather than 7.
			Json_lstStopPosition.Add(new System.Net.Json.JsonStringValue(lstStopPosition[index].ToString()));
		}
		Json_root.Add(Json_lstStopPosition);
		return true;
	}
};//_StopPosition
/******************** SlotMachine::Room::_StopPosition _ End *********************************/

/******************** SlotMachine::Room::_StopPositionEx *********************************/
public class _StopPositionEx: IDarMsg
{
	/// <summary>
	/// Same shape as _StopPosition, but each position is a 4-byte unsigned value, so positions
	/// above 255 can be carried.
	/// </summary>
	public static uint msgid_ = 3742752095;
	public static string msgname_ = "SlotMachine::Room::_StopPositionEx";
	//元素
	public List<uint> lstStopPosition = new List<uint>();	//停止位置
	public _StopPositionEx()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return msgid_;
	}
	public string GetMessageName()
	{
		return  msgname_;
	}
	public void Init()
	{
		lstStopPosition.Clear();
	}
	public void Clear()
	{
		lstStopPosition.Clear();
	}
	public IDarMsg NewInstance()
	{
		return new _StopPositionEx();
	}
	/// <summary>
	/// Three positions give 4 + 3 × 4 + 1 = 17 bytes.
	/// </summary>
	public int GetLength()
	{
		int varlen = 0;
		varlen += sizeof (uint);
		varlen += lstStopPosition.Count * sizeof(uint);
		varlen += sizeof(byte);
		return varlen;
	}
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, lstStopPosition.Count);
		for(int list_index = 0; list_index < lstStopPosition.Count; list_index++)
		{
			StreamHelper.Save(stream, lstStopPosition[list_index]);
		}
		byte optional = 0x0;
		//オプショナル部の保存
		StreamHelper.Save(stream, optional);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, lstStopPosition.Count);
		for(int list_index = 0; list_index < lstStopPosition.Count; list_index++)
		{
			StreamHelper.Save(stream, lstStopPosition[list_index]);
		}
		return true;
	}

	/// <summary>
	/// Reads 4 bytes per entry. Data written by _StopPosition, which uses 1 byte per entry, would
	/// therefore misalign everything after the count if read here.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		//停止位置
		int listSizeof_lstStopPosition;
		if(!StreamHelper.Load(stream, out listSizeof_lstStopPosition, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstStopPosition; list_index++)
		{
			uint temp;
			if(!StreamHelper.Load(stream, out temp, bRequareByteOrder))
			{
				return false;
			}

			lstStopPosition.Add(temp);
		}

		byte optinal_count;
		if(!StreamHelper.Load(stream, out optinal_count, bRequareByteOrder))
		{
			return false;
		}

		// Optional entries are skipped by the low three bits of their 2-byte header, as in the
		// other messages, so only the stop positions are kept.
		for(uint optionaly = 0; optionaly < optinal_count; optionaly++)
		{
			ushort optionalData;
			if(!StreamHelper.Load(stream, out optionalData, bRequareByteOrder))
			{
				return false;
			}
	
			ushort optionalID = (ushort)(optionalData & 0x7);
			if(optionalID == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(optionalID == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(optionalID == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(optionalID == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(optionalID == 4)
			{
				int fieldsize;
				if(!StreamHelper.Load(stream, out fieldsize, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, fieldsize);
			}
		}
		
		return true;
	}
	/// <summary>
	/// Consumes no optional byte, so it pairs only with SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		//停止位置
		int listSizeof_lstStopPosition;
		if(!StreamHelper.Load(stream, out listSizeof_lstStopPosition, bRequareByteOrder))
		{
			return false;
		}

		for(int list_index = 0; list_index < listSizeof_lstStopPosition; list_index++)
		{
			uint temp;
			if(!StreamHelper.Load(stream, out temp, bRequareByteOrder))
			{
				return false;
			}

			lstStopPosition.Add(temp);
		}

		return true;
	}
	//------------------------------以下json用------------------------------
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection root;
		root = new System.Net.Json.JsonObjectCollection();
		if(!SaveJSON(root))
		{
			return "{}";
		}
		return root.ToString();
	}
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		//停止位置
		System.Net.Json.JsonArrayCollection Json_lstStopPosition = new System.Net.Json.JsonArrayCollection("lstStopPosition");
		for(int index = 0; index < lstStopPosition.Count; index++)
		{
			// The cast to long keeps uint values above int's maximum as exact JSON numbers.
			Json_lstStopPosition.Add(new System.Net.Json.JsonNumericValue((long)lstStopPosition[index]));
		}
		Json_root.Add(Json_lstStopPosition);
		return true;
	}
};//_StopPositionEx
/******************** SlotMachine::Room::_StopPositionEx _ End *********************************/

}//SlotMachine::Room
