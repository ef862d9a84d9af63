/*
 * Holds a lobby answer with a result code, a player id and a list of room entries, and converts it
 * to and from binary and JSON. The list is written as an Int32 count followed by each _RoomInfo in
 * order, and Load rebuilds it by appending newly loaded entries. Save and Load also handle a
 * trailing optional block of one count byte plus entries that Load skips, and the WithoutOptional
 * pair drop that block. GetLength must follow Save's layout, and ToString renders the message
 * through SaveJSON.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Lobby
{
public class GetRoomInfoList_Ans : IDarMsg
{
	public static uint msgid_ = 0x4058c544u;
	public static string msgname_ = "FBCommon::Lobby::GetRoomInfoList_Ans";

	public Int32 eResult;
	public String strPlayerId;
	/// <summary>
	/// Created once and only emptied by Clear. Init and both Load methods never empty it.
	/// </summary>
	public List<_RoomInfo> lstRoomInfo = new List<_RoomInfo>();

	public GetRoomInfoList_Ans()
	{
		Init();
	}

	public UInt32 GetMessageId()
	{
		return msgid_;
	}

	public String GetMessageName()
	{
		return msgname_;
	}

	/// <summary>
	/// Leaves lstRoomInfo untouched, so rooms from earlier use stay unless Clear is called.
	/// </summary>
	public void Init()
	{

		eResult = 0;
		strPlayerId = String.Empty;
	}

	public void Clear()
	{

		eResult = 0;
		strPlayerId = String.Empty;
		lstRoomInfo.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GetRoomInfoList_Ans();
	}

	const int headerLength_ = 1;

	/// <summary>
	/// For example, with a 3-byte id and two rooms of 10 bytes each: 4 + 4 + 3 + 4 (room count) +
	/// 20 + 1 = 36.
	/// </summary>
	public Int32 GetLength()
	{
		Int32 iRes = 0;
		iRes += sizeof(Int32);	// eResult;
		iRes += sizeof(UInt32);	// (UInt32)strPlayerId.Length
		iRes += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);	// strPlayerId;
		{
			// The count is written as Int32 in Save, and sizeof(UInt32) is the same 4 bytes.
			iRes += sizeof(UInt32);
			for (Int32 i = 0; i < lstRoomInfo.Count; i++)
			{
				iRes += lstRoomInfo[i].GetLength();
			}
		}
		iRes += headerLength_;
		return iRes;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId);
		{
			// The count is taken before the loop, and an empty list writes just the 4-byte zero
			// count.
			Int32 iLength = lstRoomInfo.Count;
			StreamHelper.Save(stream, iLength);
			for (Int32 i = 0; i < iLength; i++)
			{
				if (!lstRoomInfo[i].Save(stream))
				{
					return false;
				}
			}
		}
		// A zero optional count, so no optional entries are ever emitted here.
		const byte optionalHeader = 0;
		StreamHelper.Save(stream, optionalHeader);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId);
		{
			Int32 iLength = lstRoomInfo.Count;
			StreamHelper.Save(stream, iLength);
			for (Int32 i = 0; i < iLength; i++)
			{
				if (!lstRoomInfo[i].Save(stream))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Fills fields in Save's order. A failure leaves the fields and any rooms already added in
	/// place.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
		{
			return false;
		}
		{
			Int32 iLength;
			if (!StreamHelper.Load(stream, out iLength, bRequareByteOrder))
			{
				return false;
			}
			// A zero or negative count adds no rooms. Each room is appended only after it loads
			// fully, and rooms are added to whatever the list already holds, so reused instances
			// need Clear first.
			for (Int32 i = 0; i < iLength; i++)
			{
				_RoomInfo tmp = new _RoomInfo();
				if (!tmp.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstRoomInfo.Add(tmp);
			}
		}
		Byte optionalLength;
		if (!StreamHelper.Load(stream, out optionalLength, bRequareByteOrder))
		{
			return false;
		}
		for (UInt32 optionalCount = 0; optionalCount < optionalLength; optionalCount++)
		{
			UInt16 optionalHeader;
			if (!StreamHelper.Load(stream, out optionalHeader, bRequareByteOrder))
			{
				return false;
			}
			// The low three bits pick the skip. Types 0 to 3 skip 1, 2, 4 or 8 bytes, type 4 reads
			// an Int32 length and then skips that many bytes, and types 5 to 7 skip only the
			// header. For example, header 0x000C has type 4.
			UInt16 optionalType = (UInt16)(optionalHeader & (UInt16)0x0007);
			if (optionalType == (UInt16)0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (optionalType == (UInt16)1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (optionalType == (UInt16)2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (optionalType == (UInt16)3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (optionalType == (UInt16)4)
			{
				Int32 optionalValueLength;
				if (!StreamHelper.Load(stream, out optionalValueLength, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, (int)optionalValueLength);
			}
		}
		return true;
	}

	/// <summary>
	/// Reads the layout SaveWithoutOptional writes, with no trailing count byte, and appends rooms
	/// the same way Load does.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
		{
			return false;
		}
		{
			Int32 iLength;
			if (!StreamHelper.Load(stream, out iLength, bRequareByteOrder))
			{
				return false;
			}
			for (Int32 i = 0; i < iLength; i++)
			{
				_RoomInfo tmp = new _RoomInfo();
				if (!tmp.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstRoomInfo.Add(tmp);
			}
		}
		return true;
	}

	/// <summary>
	/// Returns "{}" if any room fails to render.
	/// </summary>
	public override string ToString()
	{
		var Json_root = new JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("eResult", eResult));
		Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		{
			// Rooms become unnamed objects in a named JSON array, in list order.
			var Json_lstRoomInfo = new JsonArrayCollection("lstRoomInfo");
			for (Int32 i = 0; i < lstRoomInfo.Count; i++)
			{
				var Json_structRoomInfo = new JsonObjectCollection();
				if (!lstRoomInfo[i].SaveJSON(Json_structRoomInfo))
				{
					return false;
				}
				Json_lstRoomInfo.Add(Json_structRoomInfo);
			}
			Json_root.Add(Json_lstRoomInfo);
		}
		return true;
	}
}

} // Telsavex.Quatano.FBCommon.Lobby
