using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Blackjack.Room;

namespace Telsavex.Quatano.Blackjack.Room
{
//----------------------------------- Noti------------------------------------
// 방 정보
public class RoomInfo_Noti : IDarMsg
{
	// 방 정보
	public Telsavex.Quatano.Service.Room._RoomInfo clRoomInfo = new Telsavex.Quatano.Service.Room._RoomInfo();

	// 일반 게임 방에 있는 플레이어 정보
	public System.Collections.Generic.List<Telsavex.Quatano.Service.Room._GamePlayerInfo> lstGamePlayerInfo = new System.Collections.Generic.List<Telsavex.Quatano.Service.Room._GamePlayerInfo>();

	// 예약 시트 다운 정보
	public System.Collections.Generic.List<Telsavex.Quatano.Service.Room._ReserveSitdownOrder> lstReserveOrderInfo = new System.Collections.Generic.List<Telsavex.Quatano.Service.Room._ReserveSitdownOrder>();

	// 방 정보
	public Telsavex.Quatano.Poker.Room._RoomInfo clPokerRoomInfo = new Telsavex.Quatano.Poker.Room._RoomInfo();

	// 일반 게임 방에 있는 플레이어 정보
	public System.Collections.Generic.List<Telsavex.Quatano.Poker.Room._GamePlayerInfo> lstPokerGamePlayerInfo = new System.Collections.Generic.List<Telsavex.Quatano.Poker.Room._GamePlayerInfo>();

	// 일반 게임 방에 있는 플레이어 정보
	public System.Collections.Generic.List<Telsavex.Quatano.FBCommon.Room._GamePlayerInfo> lstFBCommonPlayerInfo = new System.Collections.Generic.List<Telsavex.Quatano.FBCommon.Room._GamePlayerInfo>();

	// 방 정보
	public Telsavex.Quatano.Blackjack.Room._RoomInfo clBlackjackRoomInfo = new Telsavex.Quatano.Blackjack.Room._RoomInfo();

	// 핸드 정보
	public System.Collections.Generic.List<Telsavex.Quatano.Blackjack.Room._HandsInfo> lstBlackjackHandsInfo = new System.Collections.Generic.List<Telsavex.Quatano.Blackjack.Room._HandsInfo>();

	// 딜러 카드 정보
	public System.Collections.Generic.List<int> lstDealerCards = new System.Collections.Generic.List<int>();

	// 딜러 핸드 랭킹 정보
	public System.Collections.Generic.List<int> lstDealerHandRanking = new System.Collections.Generic.List<int>();


	/// <summary>
	/// Message id and name identify this type on the wire; both sides must agree, so changing
	/// either breaks dispatch of this notice.
	/// </summary>
	public static uint msgid_ = 2286408213;
	public static string msgname_ = "Blackjack::Room::RoomInfo_Noti";

	public RoomInfo_Noti()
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
	// Init clears only the two int lists; the room-info objects and other lists keep their
	// contents, so call Clear rather than Init before reusing an instance for Load.
	lstDealerCards.Clear();
	lstDealerHandRanking.Clear();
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
	// Load only appends to the lists, so Clear must run before each Load on a reused instance or
	// entries from the previous message pile up.
	clRoomInfo.Clear();
	lstGamePlayerInfo.Clear();
	lstReserveOrderInfo.Clear();
	clPokerRoomInfo.Clear();
	lstPokerGamePlayerInfo.Clear();
	lstFBCommonPlayerInfo.Clear();
	clBlackjackRoomInfo.Clear();
	lstBlackjackHandsInfo.Clear();
	lstDealerCards.Clear();
	lstDealerHandRanking.Clear();
	}
	public IDarMsg NewInstance()
	{
		return new RoomInfo_Noti();
	}

	public int GetLength()
	{
		// Size must match what Save writes byte for byte. Example: all lists empty gives room
		// infos plus 7 count fields of 4 bytes plus 1 trailing byte, that is 29 bytes beyond the
		// three room-info lengths.
		int nLength = 0;

		nLength += clRoomInfo.GetLength();	// 방 정보
		nLength += sizeof(uint);	// 일반 게임 방에 있는 플레이어 정보
		for (int i = 0; i < lstGamePlayerInfo.Count; i++)	// 일반 게임 방에 있는 플레이어 정보
		{
			nLength += lstGamePlayerInfo[i].GetLength();
		}
		nLength += sizeof(uint);	// 예약 시트 다운 정보
		for (int i = 0; i < lstReserveOrderInfo.Count; i++)	// 예약 시트 다운 정보
		{
			nLength += lstReserveOrderInfo[i].GetLength();
		}
		nLength += clPokerRoomInfo.GetLength();	// 방 정보
		nLength += sizeof(uint);	// 일반 게임 방에 있는 플레이어 정보
		for (int i = 0; i < lstPokerGamePlayerInfo.Count; i++)	// 일반 게임 방에 있는 플레이어 정보
		{
			nLength += lstPokerGamePlayerInfo[i].GetLength();
		}
		nLength += sizeof(uint);	// 일반 게임 방에 있는 플레이어 정보
		for (int i = 0; i < lstFBCommonPlayerInfo.Count; i++)	// 일반 게임 방에 있는 플레이어 정보
		{
			nLength += lstFBCommonPlayerInfo[i].GetLength();
		}
		nLength += clBlackjackRoomInfo.GetLength();	// 방 정보
		nLength += sizeof(uint);	// 핸드 정보
		for (int i = 0; i < lstBlackjackHandsInfo.Count; i++) // 핸드 정보
		{
			nLength += lstBlackjackHandsInfo[i].GetLength();
		}
		nLength += sizeof(uint);	// 딜러 카드 정보
		nLength += sizeof(int) * lstDealerCards.Count;		// 딜러 카드 정보
		nLength += sizeof(uint);	// 딜러 핸드 랭킹 정보
		nLength += sizeof(int) * lstDealerHandRanking.Count;		// 딜러 핸드 랭킹 정보
		// Trailing byte for the optional-parameter count that Save writes; SaveWithoutOptional
		// omits it, so this length is one byte more than that form.
		nLength += sizeof(byte);

		return nLength;
	}

	public bool Save( BinaryWriter stream )
	{
		// Field order here is the wire order and must stay identical in GetLength,
		// SaveWithoutOptional, Load and LoadWithoutOptional.
		if(!clRoomInfo.Save(stream) )	// 방 정보
		{
			return false;
		}
		// Each list is written as an int count followed by its elements; an empty list still
		// writes a count of zero.
		int lstGamePlayerInfoCount = lstGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstGamePlayerInfoCount);
		for( int i = 0; i < lstGamePlayerInfoCount; i++)
		{
			if( !lstGamePlayerInfo[i].Save(stream) )	// 일반 게임 방에 있는 플레이어 정보
			{
				return false;
			}
		}
		int lstReserveOrderInfoCount = lstReserveOrderInfo.Count;
		StreamHelper.Save(stream, lstReserveOrderInfoCount);
		for( int i = 0; i < lstReserveOrderInfoCount; i++)
		{
			if( !lstReserveOrderInfo[i].Save(stream) )	// 예약 시트 다운 정보
			{
				return false;
			}
		}
		if(!clPokerRoomInfo.Save(stream) )	// 방 정보
		{
			return false;
		}
		int lstPokerGamePlayerInfoCount = lstPokerGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstPokerGamePlayerInfoCount);
		for( int i = 0; i < lstPokerGamePlayerInfoCount; i++)
		{
			if( !lstPokerGamePlayerInfo[i].Save(stream) )	// 일반 게임 방에 있는 플레이어 정보
			{
				return false;
			}
		}
		int lstFBCommonPlayerInfoCount = lstFBCommonPlayerInfo.Count;
		StreamHelper.Save(stream, lstFBCommonPlayerInfoCount);
		for( int i = 0; i < lstFBCommonPlayerInfoCount; i++)
		{
			if( !lstFBCommonPlayerInfo[i].Save(stream) )	// 일반 게임 방에 있는 플레이어 정보
			{
				return false;
			}
		}
		if(!clBlackjackRoomInfo.Save(stream) )	// 방 정보
		{
			return false;
		}
		int lstBlackjackHandsInfoCount = lstBlackjackHandsInfo.Count;
		StreamHelper.Save(stream, lstBlackjackHandsInfoCount);
		for( int i = 0; i < lstBlackjackHandsInfoCount; i++)
		{
			if( !lstBlackjackHandsInfo[i].Save(stream) )	// 핸드 정보
			{
				return false;
			}
		}
		StreamHelper.Save(stream, lstDealerCards.Count);	// 딜러 카드 정보
		for( int i = 0; i < lstDealerCards.Count; i++)	// 딜러 카드 정보
		{
			StreamHelper.Save(stream, lstDealerCards[i]);
		}
		StreamHelper.Save(stream, lstDealerHandRanking.Count);	// 딜러 핸드 랭킹 정보
		for( int i = 0; i < lstDealerHandRanking.Count; i++)	// 딜러 핸드 랭킹 정보
		{
			StreamHelper.Save(stream, lstDealerHandRanking[i]);
		}
		// No optional parameters are ever written, so the count is always zero; readers expecting
		// optional fields still find the terminator.
		byte byParameterCount = 0;
		StreamHelper.Save(stream, byParameterCount);

		return true;
	}

	/// <summary>
	/// Same layout as Save without the trailing optional-parameter count; pair it only with
	/// LoadWithoutOptional, or the reader will consume a byte that isn't there.
	/// </summary>
	public bool SaveWithoutOptional( BinaryWriter stream )
	{
		if(!clRoomInfo.Save(stream) )	// 방 정보
		{
			return false;
		}
		int lstGamePlayerInfoCount = lstGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstGamePlayerInfoCount);
		for( int i = 0; i < lstGamePlayerInfoCount; i++)
		{
			if( !lstGamePlayerInfo[i].Save(stream) )	// 일반 게임 방에 있는 플레이어 정보
			{
				return false;
			}
		}
		int lstReserveOrderInfoCount = lstReserveOrderInfo.Count;
		StreamHelper.Save(stream, lstReserveOrderInfoCount);
		for( int i = 0; i < lstReserveOrderInfoCount; i++)
		{
			if( !lstReserveOrderInfo[i].Save(stream) )	// 예약 시트 다운 정보
			{
				return false;
			}
		}
		if(!clPokerRoomInfo.Save(stream) )	// 방 정보
		{
			return false;
		}
		int lstPokerGamePlayerInfoCount = lstPokerGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstPokerGamePlayerInfoCount);
		for( int i = 0; i < lstPokerGamePlayerInfoCount; i++)
		{
			if( !lstPokerGamePlayerInfo[i].Save(stream) )	// 일반 게임 방에 있는 플레이어 정보
			{
				return false;
			}
		}
		int lstFBCommonPlayerInfoCount = lstFBCommonPlayerInfo.Count;
		StreamHelper.Save(stream, lstFBCommonPlayerInfoCount);
		for( int i = 0; i < lstFBCommonPlayerInfoCount; i++)
		{
			if( !lstFBCommonPlayerInfo[i].Save(stream) )	// 일반 게임 방에 있는 플레이어 정보
			{
				return false;
			}
		}
		if(!clBlackjackRoomInfo.Save(stream) )	// 방 정보
		{
			return false;
		}
		int lstBlackjackHandsInfoCount = lstBlackjackHandsInfo.Count;
		StreamHelper.Save(stream, lstBlackjackHandsInfoCount);
		for( int i = 0; i < lstBlackjackHandsInfoCount; i++)
		{
			if( !lstBlackjackHandsInfo[i].Save(stream) )	// 핸드 정보
			{
				return false;
			}
		}
		StreamHelper.Save(stream, lstDealerCards.Count);	// 딜러 카드 정보
		for( int i = 0; i < lstDealerCards.Count; i++)	// 딜러 카드 정보
		{
			StreamHelper.Save(stream, lstDealerCards[i]);
		}
		StreamHelper.Save(stream, lstDealerHandRanking.Count);	// 딜러 핸드 랭킹 정보
		for( int i = 0; i < lstDealerHandRanking.Count; i++)	// 딜러 핸드 랭킹 정보
		{
			StreamHelper.Save(stream, lstDealerHandRanking[i]);
		}

		return true;
	}

	/// <summary>
	/// A false return leaves the message partly filled with whatever was read before the failure.
	/// </summary>
	public bool Load( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !clRoomInfo.Load( stream, bRequareByteOrder ))// 방 정보
		{
			return false;
		}
		int lstGamePlayerInfoCount;
		if( !StreamHelper.Load(stream, out lstGamePlayerInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		// A zero or negative count reads no elements; the count is not otherwise bounded, so a
		// large value loops until an element fails to load.
		for( int i = 0; i < lstGamePlayerInfoCount; i++ )
		{
			Telsavex.Quatano.Service.Room._GamePlayerInfo inner = new Telsavex.Quatano.Service.Room._GamePlayerInfo();	// 일반 게임 방에 있는 플레이어 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstGamePlayerInfo.Add(inner);
		}

		int lstReserveOrderInfoCount;
		if( !StreamHelper.Load(stream, out lstReserveOrderInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstReserveOrderInfoCount; i++ )
		{
			Telsavex.Quatano.Service.Room._ReserveSitdownOrder inner = new Telsavex.Quatano.Service.Room._ReserveSitdownOrder();	// 예약 시트 다운 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstReserveOrderInfo.Add(inner);
		}

		if( !clPokerRoomInfo.Load( stream, bRequareByteOrder ))// 방 정보
		{
			return false;
		}
		int lstPokerGamePlayerInfoCount;
		if( !StreamHelper.Load(stream, out lstPokerGamePlayerInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstPokerGamePlayerInfoCount; i++ )
		{
			Telsavex.Quatano.Poker.Room._GamePlayerInfo inner = new Telsavex.Quatano.Poker.Room._GamePlayerInfo();	// 일반 게임 방에 있는 플레이어 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstPokerGamePlayerInfo.Add(inner);
		}

		int lstFBCommonPlayerInfoCount;
		if( !StreamHelper.Load(stream, out lstFBCommonPlayerInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstFBCommonPlayerInfoCount; i++ )
		{
			Telsavex.Quatano.FBCommon.Room._GamePlayerInfo inner = new Telsavex.Quatano.FBCommon.Room._GamePlayerInfo();	// 일반 게임 방에 있는 플레이어 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstFBCommonPlayerInfo.Add(inner);
		}

		if( !clBlackjackRoomInfo.Load( stream, bRequareByteOrder ))// 방 정보
		{
			return false;
		}
		int lstBlackjackHandsInfoCount;
		if( !StreamHelper.Load(stream, out lstBlackjackHandsInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstBlackjackHandsInfoCount; i++ )
		{
			Telsavex.Quatano.Blackjack.Room._HandsInfo inner = new Telsavex.Quatano.Blackjack.Room._HandsInfo();	// 핸드 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstBlackjackHandsInfo.Add(inner);
		}

		int listSizelstDealerCards;
		if( !StreamHelper.Load(stream, out listSizelstDealerCards, bRequareByteOrder ) )	// 딜러 카드 정보
		{
			return false;
		}
		for( int i = 0; i < listSizelstDealerCards; i++ )	// 딜러 카드 정보
		{
			int inner = new int();
			if( !StreamHelper.Load( stream, out inner, bRequareByteOrder ) )
			{
				return false;
			}
			lstDealerCards.Add( inner );
		}
		int listSizelstDealerHandRanking;
		if( !StreamHelper.Load(stream, out listSizelstDealerHandRanking, bRequareByteOrder ) )	// 딜러 핸드 랭킹 정보
		{
			return false;
		}
		for( int i = 0; i < listSizelstDealerHandRanking; i++ )	// 딜러 핸드 랭킹 정보
		{
			int inner = new int();
			if( !StreamHelper.Load( stream, out inner, bRequareByteOrder ) )
			{
				return false;
			}
			lstDealerHandRanking.Add( inner );
		}

		// Optional parameters follow the fixed fields; this reader knows none of them and skips
		// each one so newer senders stay readable.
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

			// The low three bits of the tag give the value's size class; the remaining bits are
			// not used here.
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
				// Variable-size values carry their own int length before the data.
				int nLength=0;
				if( !StreamHelper.Load( stream, out nLength, bRequareByteOrder ) )
				{
					return false;
				}
				// A header matching none of the listed kinds skips nothing, so any following data
				// is misread.
				StreamHelper.Skip( stream, nLength );
			}
		}

		return true;
	}

	/// <summary>
	/// Must mirror SaveWithoutOptional exactly; it expects no trailing parameter-count byte.
	/// </summary>
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
	{
		if( !clRoomInfo.Load( stream, bRequareByteOrder ))// 방 정보
		{
			return false;
		}
		int lstGamePlayerInfoCount;
		if( !StreamHelper.Load(stream, out lstGamePlayerInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstGamePlayerInfoCount; i++ )
		{
			Telsavex.Quatano.Service.Room._GamePlayerInfo inner = new Telsavex.Quatano.Service.Room._GamePlayerInfo();	// 일반 게임 방에 있는 플레이어 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstGamePlayerInfo.Add(inner);
		}

		int lstReserveOrderInfoCount;
		if( !StreamHelper.Load(stream, out lstReserveOrderInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstReserveOrderInfoCount; i++ )
		{
			Telsavex.Quatano.Service.Room._ReserveSitdownOrder inner = new Telsavex.Quatano.Service.Room._ReserveSitdownOrder();	// 예약 시트 다운 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstReserveOrderInfo.Add(inner);
		}

		if( !clPokerRoomInfo.Load( stream, bRequareByteOrder ))// 방 정보
		{
			return false;
		}
		int lstPokerGamePlayerInfoCount;
		if( !StreamHelper.Load(stream, out lstPokerGamePlayerInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstPokerGamePlayerInfoCount; i++ )
		{
			Telsavex.Quatano.Poker.Room._GamePlayerInfo inner = new Telsavex.Quatano.Poker.Room._GamePlayerInfo();	// 일반 게임 방에 있는 플레이어 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstPokerGamePlayerInfo.Add(inner);
		}

		int lstFBCommonPlayerInfoCount;
		if( !StreamHelper.Load(stream, out lstFBCommonPlayerInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstFBCommonPlayerInfoCount; i++ )
		{
			Telsavex.Quatano.FBCommon.Room._GamePlayerInfo inner = new Telsavex.Quatano.FBCommon.Room._GamePlayerInfo();	// 일반 게임 방에 있는 플레이어 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstFBCommonPlayerInfo.Add(inner);
		}

		if( !clBlackjackRoomInfo.Load( stream, bRequareByteOrder ))// 방 정보
		{
			return false;
		}
		int lstBlackjackHandsInfoCount;
		if( !StreamHelper.Load(stream, out lstBlackjackHandsInfoCount, bRequareByteOrder ) )
		{
			return false;
		}
		for( int i = 0; i < lstBlackjackHandsInfoCount; i++ )
		{
			Telsavex.Quatano.Blackjack.Room._HandsInfo inner = new Telsavex.Quatano.Blackjack.Room._HandsInfo();	// 핸드 정보	
			if( !inner.Load( stream,  bRequareByteOrder ) )
			{
				return false;
			}
			lstBlackjackHandsInfo.Add(inner);
		}

		int listSizelstDealerCards;
		if( !StreamHelper.Load(stream, out listSizelstDealerCards, bRequareByteOrder ) )	// 딜러 카드 정보
		{
			return false;
		}
		for( int i = 0; i < listSizelstDealerCards; i++ )	// 딜러 카드 정보
		{
			int inner = new int();
			if( !StreamHelper.Load( stream, out inner, bRequareByteOrder ) )
			{
				return false;
			}
			lstDealerCards.Add( inner );
		}
		int listSizelstDealerHandRanking;
		if( !StreamHelper.Load(stream, out listSizelstDealerHandRanking, bRequareByteOrder ) )	// 딜러 핸드 랭킹 정보
		{
			return false;
		}
		for( int i = 0; i < listSizelstDealerHandRanking; i++ )	// 딜러 핸드 랭킹 정보
		{
			int inner = new int();
			if( !StreamHelper.Load( stream, out inner, bRequareByteOrder ) )
			{
				return false;
			}
			lstDealerHandRanking.Add( inner );
		}

		return true;
	}

///	<summary>
///	<returns>시스템에서 사용하는 Json.IJSerializable.ToString() override. 테스트 등 용도로 사용할 수 있으나 실제로는 사용하지 않을 것을 권장합니다.</returns>
///	</summary>
	public override string ToString()
	{
		// Builds a fresh JSON root each call; on any nested failure the partial output is dropped
		// and "{}" is returned.
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON( Json_root ) )
		{
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		// Keys are the field names; renaming a field changes the JSON seen by whatever reads this
		// output.
		JsonObjectCollection Json_clRoomInfo = new JsonObjectCollection("clRoomInfo");			// 방 정보
		if( !clRoomInfo.SaveJSON( Json_clRoomInfo ) )
		{
			return false;
		}
		Json_root.Add(Json_clRoomInfo);
		JsonArrayCollection Json_lstGamePlayerInfo = new JsonArrayCollection("lstGamePlayerInfo");			//일반 게임 방에 있는 플레이어 정보
		for (int i = 0; i < lstGamePlayerInfo.Count; i++)
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( !lstGamePlayerInfo[i].SaveJSON( collection ) )
			{
				return false;
			}
			Json_lstGamePlayerInfo.Add(collection);
		}
		Json_root.Add(Json_lstGamePlayerInfo);
		JsonArrayCollection Json_lstReserveOrderInfo = new JsonArrayCollection("lstReserveOrderInfo");			//예약 시트 다운 정보
		for (int i = 0; i < lstReserveOrderInfo.Count; i++)
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( !lstReserveOrderInfo[i].SaveJSON( collection ) )
			{
				return false;
			}
			Json_lstReserveOrderInfo.Add(collection);
		}
		Json_root.Add(Json_lstReserveOrderInfo);
		JsonObjectCollection Json_clPokerRoomInfo = new JsonObjectCollection("clPokerRoomInfo");			// 방 정보
		if( !clPokerRoomInfo.SaveJSON( Json_clPokerRoomInfo ) )
		{
			return false;
		}
		Json_root.Add(Json_clPokerRoomInfo);
		JsonArrayCollection Json_lstPokerGamePlayerInfo = new JsonArrayCollection("lstPokerGamePlayerInfo");			//일반 게임 방에 있는 플레이어 정보
		for (int i = 0; i < lstPokerGamePlayerInfo.Count; i++)
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( !lstPokerGamePlayerInfo[i].SaveJSON( collection ) )
			{
				return false;
			}
			Json_lstPokerGamePlayerInfo.Add(collection);
		}
		Json_root.Add(Json_lstPokerGamePlayerInfo);
		JsonArrayCollection Json_lstFBCommonPlayerInfo = new JsonArrayCollection("lstFBCommonPlayerInfo");			//일반 게임 방에 있는 플레이어 정보
		for (int i = 0; i < lstFBCommonPlayerInfo.Count; i++)
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( !lstFBCommonPlayerInfo[i].SaveJSON( collection ) )
			{
				return false;
			}
			Json_lstFBCommonPlayerInfo.Add(collection);
		}
		Json_root.Add(Json_lstFBCommonPlayerInfo);
		JsonObjectCollection Json_clBlackjackRoomInfo = new JsonObjectCollection("clBlackjackRoomInfo");			// 방 정보
		if( !clBlackjackRoomInfo.SaveJSON( Json_clBlackjackRoomInfo ) )
		{
			return false;
		}
		Json_root.Add(Json_clBlackjackRoomInfo);
		JsonArrayCollection Json_lstBlackjackHandsInfo = new JsonArrayCollection("lstBlackjackHandsInfo");			//핸드 정보
		for (int i = 0; i < lstBlackjackHandsInfo.Count; i++)
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( !lstBlackjackHandsInfo[i].SaveJSON( collection ) )
			{
				return false;
			}
			Json_lstBlackjackHandsInfo.Add(collection);
		}
		Json_root.Add(Json_lstBlackjackHandsInfo);
		JsonArrayCollection Json_lstDealerCards = new JsonArrayCollection("lstDealerCards");			//딜러 카드 정보
		for (int i = 0; i < lstDealerCards.Count; i++)
		{
			Json_lstDealerCards.Add(new JsonNumericValue(lstDealerCards[i]));
		}
		Json_root.Add(Json_lstDealerCards);
		JsonArrayCollection Json_lstDealerHandRanking = new JsonArrayCollection("lstDealerHandRanking");			//딜러 핸드 랭킹 정보
		for (int i = 0; i < lstDealerHandRanking.Count; i++)
		{
			Json_lstDealerHandRanking.Add(new JsonNumericValue(lstDealerHandRanking[i]));
		}
		Json_root.Add(Json_lstDealerHandRanking);

		return true;
	}
}
}
