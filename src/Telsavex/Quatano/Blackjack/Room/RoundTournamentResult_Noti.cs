using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Blackjack.Room;

namespace Telsavex.Quatano.Blackjack.Room
{
//----------------- Noti-----------------
// 라운드 토너먼트 결과
public class RoundTournamentResult_Noti : IDarMsg
{
	// 기권 승
	public bool bIsAbstentionWin;

	// 마지막 결과 여부
	public bool bIsLastResult;

	// 타이 브레이크 여부
	public bool bIsTieBreak;

	// 승자 정보
	public System.Collections.Generic.List<Telsavex.Quatano.Blackjack.Room._TournamentResult> lstWinners = new System.Collections.Generic.List<Telsavex.Quatano.Blackjack.Room._TournamentResult>();


	/// <summary>
	/// Message id and name identify this type on the wire; both sides must agree on them.
	/// </summary>
	public static uint msgid_ = 685343132;
	public static string msgname_ = "Blackjack::Room::RoundTournamentResult_Noti";

	public RoundTournamentResult_Noti()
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

	/**
		* 생성된 패킷 메시지 내부 파라메터 초기화.
		* System 내장형 파라메터 초기화 - 숫자형은 0, bool형은 false 등
		* Array 형태의 파라메터 초기화 - Clear
		* 사용자 정의형 파라메터 초기화 - IDarMsg 상속된 파라메터에 대해 Init 호출
		* 사용자 생성자에서 모든 파라메터 Init 호출. Init 역할이 중복될 수 있지만 호출되지 않는 파라메터가 없도록 하는 역할도 겸함.
		*/
	public void Init()
	{
	// Init resets only the flags and leaves lstWinners alone; use Clear before reusing an instance
	// for Load.
	bIsAbstentionWin = false;
	bIsLastResult = false;
	bIsTieBreak = false;
	}

	/**
		* 생성된 패킷 메시지 내부 파라메터 초기화.
		* System 내장형 파라메터 초기화 - 숫자형은 0, bool형은 false 등
		* Array 형태의 파라메터 초기화 - Clear
		* 사용자 정의형 파라메터 초기화 - IDarMsg 상속된 파라메터에 대해 Clear 호출
		* Deserialization 전 호출됨. Array 파라메터 Clear 주의
		* Inner 클래스에 대해서는 Clear 호출 불필요하고 Array 기반의 경우 memory re-allocation 반복 방지.
		* Init 과정에서 memory allocation 관련 이슈가 없기 때문에 Init 동작이 변경되지 않는지 확인 후 Init 호출로 대체 가능
		*/
	public void Clear()
	{
	bIsAbstentionWin = false;
	bIsLastResult = false;
	bIsTieBreak = false;
	// Load appends winners, so the list must be emptied first or earlier results are repeated.
	lstWinners.Clear();
	}
	public IDarMsg NewInstance()
	{
		return new RoundTournamentResult_Noti();
	}

	public int GetLength()
	{
		int nLength = 0;

		// Each bool counts as one byte. Example: no winners gives 3 + 4 + 1 = 8 bytes.
		nLength += sizeof(byte);
		nLength += sizeof(byte);
		nLength += sizeof(byte);
		nLength += sizeof(uint);	// 승자 정보
		for (int i = 0; i < lstWinners.Count; i++)	// 승자 정보
		{
			nLength += lstWinners[i].GetLength();
		}
		nLength += sizeof(byte);

		return nLength;
	}

	public bool Save( BinaryWriter stream )
	{
		StreamHelper.Save(stream, bIsAbstentionWin);
		StreamHelper.Save(stream, bIsLastResult);
		StreamHelper.Save(stream, bIsTieBreak);
		int lstWinnersCount = lstWinners.Count;
		StreamHelper.Save(stream, lstWinnersCount);
		for( int i = 0; i < lstWinnersCount; i++)
		{
			if( !lstWinners[i].Save(stream) )	// 승자 정보
			{
				return false;
			}
		}
		// Always zero optional parameters, kept so Load on the other side finds the terminator.
		byte byParameterCount = 0;
		StreamHelper.Save(stream, byParameterCount);

		return true;
	}

	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		StreamHelper.Save(stream, bIsAbstentionWin);
		StreamHelper.Save(stream, bIsLastResult);
		StreamHelper.Save(stream, bIsTieBreak);
		int lstWinnersCount = lstWinners.Count;
		StreamHelper.Save(stream, lstWinnersCount);
		for( int i = 0; i < lstWinnersCount; i++)
		{
			if( !lstWinners[i].Save(stream) )	// 승자 정보
			{
				return false;
			}
		}

		return true;
	}

	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load( stream, out bIsAbstentionWin, bRequareByteOrder ) )
		{
			return false;
		}
		if( !StreamHelper.Load( stream, out bIsLastResult, bRequareByteOrder ) )
		{
			return false;
		}
		if( !StreamHelper.Load( stream, out bIsTieBreak, bRequareByteOrder ) )
		{
			return false;
		}
		// A zero or negative count reads no winners.
		int lstWinnersCount;
		if( !StreamHelper.Load(stream, out lstWinnersCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstWinnersCount; i++ )
		{
			Telsavex.Quatano.Blackjack.Room._TournamentResult inner = new Telsavex.Quatano.Blackjack.Room._TournamentResult();	// 승자 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstWinners.Add(inner);
		}

		// Unknown optional parameters are skipped by size class so newer senders stay readable.
		byte byParameterCount = 0;
		if( !StreamHelper.Load( stream, out byParameterCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( uint Count = 0; Count < byParameterCount; Count++)
		{
			ushort usTag = 0;
			if( !StreamHelper.Load( stream, out usTag, bRequareByteOrder ) )
			{
				return false;
			}

			// Low three bits select the skip size; a header matching none of the listed kinds
			// skips nothing.
			ushort usHeader = (ushort)(usTag & 0x0007);
			if( usHeader == (ushort)DAR_PARAM_HEADER.BYTE )
			{
				StreamHelper.Skip( stream, sizeof(byte) );
			}
			else if( usHeader == (ushort)DAR_PARAM_HEADER.BIT16 )
			{
				StreamHelper.Skip( stream, sizeof(ushort) );
			}
			else if( usHeader == (ushort)DAR_PARAM_HEADER.BIT32 )
			{
				StreamHelper.Skip( stream, sizeof(uint) );
			}
			else if( usHeader == (ushort)DAR_PARAM_HEADER.BIT64 )
			{
				StreamHelper.Skip( stream, sizeof(ulong) );
			}
			else if( usHeader == (ushort)DAR_PARAM_HEADER.VARIABLE )
			{
				int nLength=0;
				if( !StreamHelper.Load( stream, out nLength, bRequareByteOrder ) )
				{
					return false;
				}
				StreamHelper.Skip( stream, nLength );
			}
		}

		return true;
	}

	/// <summary>
	/// Mirror of SaveWithoutOptional; expects no trailing parameter-count byte.
	/// </summary>
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load( stream, out bIsAbstentionWin, bRequareByteOrder ) )
		{
			return false;
		}
		if( !StreamHelper.Load( stream, out bIsLastResult, bRequareByteOrder ) )
		{
			return false;
		}
		if( !StreamHelper.Load( stream, out bIsTieBreak, bRequareByteOrder ) )
		{
			return false;
		}
		int lstWinnersCount;
		if( !StreamHelper.Load(stream, out lstWinnersCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstWinnersCount; i++ )
		{
			Telsavex.Quatano.Blackjack.Room._TournamentResult inner = new Telsavex.Quatano.Blackjack.Room._TournamentResult();	// 승자 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstWinners.Add(inner);
		}

		return true;
	}

///	<summary>
///	<returns>시스템에서 사용하는 Json.IJSerializable.ToString() override. 테스트 등 용도로 사용할 수 있으나 실제로는 사용하지 않을 것을 권장합니다.</returns>
///	</summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add(new JsonBooleanValue("bIsAbstentionWin", bIsAbstentionWin));				// 기권 승
		Json_root.Add(new JsonBooleanValue("bIsLastResult", bIsLastResult));				// 마지막 결과 여부
		Json_root.Add(new JsonBooleanValue("bIsTieBreak", bIsTieBreak));				// 타이 브레이크 여부
		JsonArrayCollection Json_lstWinners = new JsonArrayCollection("lstWinners");			//승자 정보
		for (int i = 0; i < lstWinners.Count; i++)
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( !lstWinners[i].SaveJSON( collection ) )
			{
				return false;
			}
			Json_lstWinners.Add(collection);
		}
		Json_root.Add(Json_lstWinners);

		return true;
	}
}
}
