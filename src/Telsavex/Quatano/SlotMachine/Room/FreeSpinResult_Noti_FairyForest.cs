/*
 * Moves a result notice to and from a BinaryWriter or BinaryReader and into a JSON object. The
 * notice is made of a result code, a player id and a list of StartSpin_Ans_FairyForest answers.
 * Fields are written and read in declaration order, each list element handles its own bytes, and
 * Save and Load add a final optional-count byte. GetLength predicts Save's byte count, and the
 * WithoutOptional methods form a separate pair without the final byte.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Net.Json;	

namespace Telsavex.Quatano.SlotMachine.Room
{
public class FreeSpinResult_Noti_FairyForest : IDarMsg
{

	public static uint msgid_ = 1927155984;
	public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_FairyForest";
	public int	eResult;
	public string	strPlayerId;
	public List<StartSpin_Ans_FairyForest>	lstResult = new List<StartSpin_Ans_FairyForest>();
	
	public FreeSpinResult_Noti_FairyForest()
	{
		// Init sets eResult to 0 and strPlayerId to an empty string, so GetLength and SaveJSON
		// work on a new object. The list already exists from its initializer.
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

	public void Clear()
	{
		this.eResult = 0;
		this.strPlayerId = String.Empty;
		this.lstResult.Clear();
	}

	public IDarMsg NewInstance()
	{
		// Gives back a new instance with default values rather than a copy of this one.
		return new FreeSpinResult_Noti_FairyForest();
	}

	public int GetLength()
	{
		int DarMsg___0_LenOctetStt = 0;
		// Sums the fixed and variable parts: four for eResult, four plus the encoder's byte count
		// for strPlayerId, four for the count, each element's GetLength, then one trailing byte.
		// Three elements of 7 bytes with a 2-byte id give 4+4+2+4+21+1 = 36.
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
			if( !this.lstResult[DarMsg___i].Save(stream) )
				return false;
		}
		// Declares zero optional entries. Changing this value without writing the entries would
		// make Load read the following data as headers.
		byte DarMsg___OctetSt = 0x00;
		StreamHelper.Save(stream, DarMsg___OctetSt);
		return true;
	}

	// Optional 항목은 세이브 하지 않는다.( 내부 동작할때 주로 쓰라고 만든거임.)
	// 빅데이타에서 flat버퍼 형태로 바이트 배열을 통째로 저장하기 위해서 만든 옵션.
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Uses the same field order as Save, so LoadWithoutOptional can read it. The only
		// difference is that no trailing byte is written.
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
		DarMsg___result = StreamHelper.Load(stream, out DarMsg___count_lstResult, bRequareByteOrder);
		if( !DarMsg___result )
			return false;
		// The loop relies on the count read above. It performs that many element Loads, stops with
		// false at the first failure, and runs none for a zero or negative count.
		for(int DarMsg___i = 0; DarMsg___i < DarMsg___count_lstResult; DarMsg___i++)
		{
			StartSpin_Ans_FairyForest Load_StartSpin_Ans_FairyForest = new StartSpin_Ans_FairyForest();
			DarMsg___result = Load_StartSpin_Ans_FairyForest.Load(stream, bRequareByteOrder);
			if( !DarMsg___result )
				return false;
			lstResult.Add(Load_StartSpin_Ans_FairyForest);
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
			// Types 0 to 4 map to skips of 1, 2, 4 or 8 bytes, or to an int-prefixed run. Header
			// 0x0004 therefore reads an int length next.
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
		// Like Load, but it stops at the last element, so use it only on bytes from
		// SaveWithoutOptional.
		for(int DarMsg___i = 0; DarMsg___i < DarMsg___count_lstResult; DarMsg___i++)
		{
			StartSpin_Ans_FairyForest Load_StartSpin_Ans_FairyForest = new StartSpin_Ans_FairyForest();
			DarMsg___result = Load_StartSpin_Ans_FairyForest.Load(stream, bRequareByteOrder);
			if( !DarMsg___result )
				return false;
			lstResult.Add(Load_StartSpin_Ans_FairyForest);
		}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection json_root = new JsonObjectCollection();
		// Returns "{}" when SaveJSON reports a failing element.
		if( !SaveJSON(json_root) )
			return "{}";
		return json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// Each value is added under its field name. The elements become objects inside a lstResult
		// array, which is added last.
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
