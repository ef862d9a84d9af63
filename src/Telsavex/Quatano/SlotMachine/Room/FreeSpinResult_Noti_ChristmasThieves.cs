/*
 * Packs a result code, a player id and a list of _FreeSpinResult_Noti_ChristmasThieves items into
 * a binary stream and back, and dumps them as JSON. Save writes eResult, strPlayerId, the item
 * count, each item through its own Save, then a single zero byte. Load reads the same sequence and
 * then skips whatever optional entries that last byte announces. SaveWithoutOptional and
 * LoadWithoutOptional both leave out the trailing byte, so each must be paired with the other.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net.Json;	

namespace Telsavex.Quatano.SlotMachine.Room
{
public class FreeSpinResult_Noti_ChristmasThieves : IDarMsg
{

	public static uint msgid_ = 3169256641;
	public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_ChristmasThieves";
	public int	eResult;
	public string	strPlayerId;
	public List<_FreeSpinResult_Noti_ChristmasThieves>	lstResult = new List<_FreeSpinResult_Noti_ChristmasThieves>();
	
	public FreeSpinResult_Noti_ChristmasThieves()
	{
		this.Init();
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
		this.eResult = 0;
		this.strPlayerId = String.Empty;
	}

	/// <summary>
	/// Unlike Init, which the constructor calls and which leaves the list alone, this also empties
	/// lstResult. Call it before loading into a reused object.
	/// </summary>
	public void Clear()
	{
		this.eResult = 0;
		this.strPlayerId = String.Empty;
		this.lstResult.Clear();
	}

	/// <summary>
	/// Returns a fresh object with default fields, so code that holds only an IDarMsg can create
	/// another message of the same concrete type.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new FreeSpinResult_Noti_ChristmasThieves();
	}

	public int GetLength()
	{
		int DarMsg___0_LenOctetStt = 0;
		// The three fours cover eResult, the fixed four that goes with strPlayerId's encoded
		// bytes, and the item count. With an id of 0 encoded bytes and two items of 10 bytes each,
		// the total is 4+4+0+4+20+1 = 33.
		DarMsg___0_LenOctetStt += 4 + 4 + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId) + 4;
		foreach (var val in lstResult) 
			DarMsg___0_LenOctetStt += val.GetLength();		
		return DarMsg___0_LenOctetStt + 1;
	}

	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.eResult);
		StreamHelper.Save(stream, this.strPlayerId);
		int DarMsg___count_lstResult = this.lstResult.Count;
		StreamHelper.Save(stream, DarMsg___count_lstResult);
		for(int DarMsg___i = 0; DarMsg___i < DarMsg___count_lstResult; DarMsg___i++)
		{
			// A failed item save stops here with false, and the bytes already written stay in the
			// stream.
			if( !this.lstResult[DarMsg___i].Save(stream) )
				return false;
		}
		byte DarMsg___OctetSt = 0x00;
		StreamHelper.Save(stream, DarMsg___OctetSt);
		return true;
	}

	// Optional 항목은 세이브 하지 않는다.( 내부 동작할때 주로 쓰라고 만든거임.)
	// 빅데이타에서 flat버퍼 형태로 바이트 배열을 통째로 저장하기 위해서 만든 옵션.
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.eResult);
		StreamHelper.Save(stream, this.strPlayerId);
		int DarMsg___count_lstResult = this.lstResult.Count;
		StreamHelper.Save(stream, DarMsg___count_lstResult);
		for(int DarMsg___i = 0; DarMsg___i < DarMsg___count_lstResult; DarMsg___i++)
		{
			if( !this.lstResult[DarMsg___i].Save(stream) )
				return false;
		}
		return true;
	}

	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		bool DarMsg___result = true;

		// Load Fields
		DarMsg___result = StreamHelper.Load(stream, out this.eResult, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		DarMsg___result = StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		int DarMsg___count_lstResult = 0;
		// bRequareByteOrder is passed unchanged to every read and to each item's Load, so the
		// whole message is decoded under one setting.
		DarMsg___result = StreamHelper.Load(stream, out DarMsg___count_lstResult, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		// New items are added after any already in lstResult. A count of zero or below leaves the
		// list untouched.
		for(int DarMsg___i = 0; DarMsg___i < DarMsg___count_lstResult; DarMsg___i++)
		{
			_FreeSpinResult_Noti_ChristmasThieves Load__FreeSpinResult_Noti_ChristmasThieves = new _FreeSpinResult_Noti_ChristmasThieves();
			DarMsg___result = Load__FreeSpinResult_Noti_ChristmasThieves.Load(stream, bRequareByteOrder);
			if( !DarMsg___result )
				return false;
			lstResult.Add(Load__FreeSpinResult_Noti_ChristmasThieves);
		}


		// Load Extra Optionals
		byte OctetSt = 0;
		if( !StreamHelper.Load(stream, out OctetSt, bRequareByteOrder) )
			return false;
		for (uint DarMsg___i=0;DarMsg___i<OctetSt;DarMsg___i++)
		{
			UInt16 UInt16Value = 0;
			if( !StreamHelper.Load(stream, out UInt16Value, bRequareByteOrder) )
				return false;			
			// Only the low three bits of the header select the skip width: 0, 1, 2 and 3 mean 1,
			// 2, 4 and 8 bytes. For instance, 0x0013 masks to 3, so 8 bytes are skipped.
			UInt16 DarMsg___Optional_Type = (UInt16)(UInt16Value & 7);
			if( DarMsg___Optional_Type == 0 )
			{ // 1 Byte 구성
				StreamHelper.Skip(stream, 1);
			}
			else if( DarMsg___Optional_Type == 1 )
			{ // 2 Byte 구성
				StreamHelper.Skip(stream, 2);
			}
			else if( DarMsg___Optional_Type == 2 )
			{ // 4 Byte 구성
				StreamHelper.Skip(stream, 4);
			}
			else if( DarMsg___Optional_Type == 3 )
			{ // 8 Byte 구성
				StreamHelper.Skip(stream, 8);
			}
			else if( DarMsg___Optional_Type == 4 )
			{ // 가변 Byte 구성
				int nOptionalByteValueLength = 0;
				// The variable case carries its own int length, read with the same byte-order
				// flag, and that many bytes are passed over.
				if( !StreamHelper.Load(stream, out nOptionalByteValueLength, bRequareByteOrder) )
					return false;
				StreamHelper.Skip(stream, nOptionalByteValueLength);
			}
		}
		return true;
	}

	// Optional 항목은 로드 하지 않는다.( 내부 동작할때 주로 쓰라고 만든거임.)
	// 빅데이타에서 flat버퍼 형태로 바이트 배열을 통째로 저장하기 때문에 옵셔널 처리하지 않음.
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		bool DarMsg___result = true;

		// Load Fields
		DarMsg___result = StreamHelper.Load(stream, out this.eResult, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		DarMsg___result = StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		int DarMsg___count_lstResult = 0;
		DarMsg___result = StreamHelper.Load(stream, out DarMsg___count_lstResult, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		// Stops after the last item without reading any trailing byte, which matches
		// SaveWithoutOptional. Given Save output, it would leave that byte unread.
		for(int DarMsg___i = 0; DarMsg___i < DarMsg___count_lstResult; DarMsg___i++)
		{
			_FreeSpinResult_Noti_ChristmasThieves Load__FreeSpinResult_Noti_ChristmasThieves = new _FreeSpinResult_Noti_ChristmasThieves();
			DarMsg___result = Load__FreeSpinResult_Noti_ChristmasThieves.Load(stream, bRequareByteOrder);
			if( !DarMsg___result )
				return false;
			lstResult.Add(Load__FreeSpinResult_Noti_ChristmasThieves);
		}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection json_root = new JsonObjectCollection();
		if( !SaveJSON(json_root) )
			return "{}";
		return json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// eResult and strPlayerId are added before the items, so a false return leaves a root that
		// holds those two fields but no lstResult array.
		Json_root.Add(new JsonNumericValue(		"eResult", this.eResult));
		Json_root.Add(new JsonStringValue(		"strPlayerId", this.strPlayerId));
		JsonArrayCollection Json_lstResult = new JsonArrayCollection("lstResult");
		for (int i = 0; i < this.lstResult.Count; ++i)
		{
			JsonObjectCollection Json_lstResult_temp = new JsonObjectCollection();
			if( !this.lstResult[i].SaveJSON(Json_lstResult_temp) )
				return false;
			Json_lstResult.Add(Json_lstResult_temp);
		}
		Json_root.Add(Json_lstResult);
		return true;
	}
}
}
