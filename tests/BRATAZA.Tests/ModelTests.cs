using System.Collections.Generic;
using BRATAZA;
using UnityEngine;
using Xunit;
using BJ = Telsavex.Quatano.Blackjack.Room;
using SR = Telsavex.Quatano.Service.Room;
using FR = Telsavex.Quatano.FBCommon.Room;

// The game model as the program joins it: NetworkManager (on the three GameModel frameworks) fed with
// the game server's messages, and the command queue of Model.BaseModel.
[Collection("client")]
public class ModelTests
{
	/// <summary>
	/// A three-seat blackjack room: me (player 1) at seat 2 with 1000, player 2 at seat 3, and
	/// player 3 at seat 0 as a spectator. InGameManager and GlobalInfo are shared between tests,
	/// hence the Clear.
	/// </summary>
	static NetworkManager NewTable()
	{
		NetworkManager nm = new GameObject("nm").AddComponent<NetworkManager>();
		InGameManager.Instance.Clear();
		GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID = "1";
		GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId = Define.GAMEID_BLACKJACK;
		nm.SetMyInfo(GlobalInfo.GetInstance().gs_oMyInfo);

		BJ.RoomInfo_Noti room = new BJ.RoomInfo_Noti();
		room.clRoomInfo.nRoomId = 5;
		room.clRoomInfo.nMaxPlayerCount = 3;
		room.clBlackjackRoomInfo.llMinBetMoney = 100;
		room.lstGamePlayerInfo.Add(new SR._GamePlayerInfo() { strPlayerId = "1", nSeatId = 2, bIsPlayer = true, llTotalMoney = 1000 });
		room.lstGamePlayerInfo.Add(new SR._GamePlayerInfo() { strPlayerId = "2", nSeatId = 3, bIsPlayer = true });
		room.lstGamePlayerInfo.Add(new SR._GamePlayerInfo() { strPlayerId = "3", nSeatId = 0 });
		// OnPacket is called directly, without a session.
		nm.OnPacket(null, room);
		return nm;
	}

	[Fact]
	public void RoomInfoBuildsRoomAndSeatsAroundMySeat()
	{
		NetworkManager nm = NewTable();

		BRATAZA.Data.SRoomInfo info = nm.gs_myRoominfo as BRATAZA.Data.SRoomInfo;
		Assert.Equal(5, info.gs_iRoomID);
		Assert.Equal(100, info.gs_llMinBetMoney);
		Assert.Equal(3u, GlobalInfo.GetInstance().gs_uiCurrentMaxPlayer);
		// display slots rotate so my seat (2) is slot 0; seat 3 is slot 1; seat 0 is a spectator
		Assert.Equal(0, nm.GetContenderNo("1"));
		Assert.Equal(1, nm.GetContenderNo("2"));
		Assert.Equal(-1, nm.GetContenderNo("3"));
		Assert.Equal("2", nm.GetPlayerInfoWithSeatID(3).gs_strPlayerID);
		Assert.IsType<BRATAZA.Data.SPlayerInfo>(nm.gs_myUserinfo);
	}

	[Fact]
	public void SitDownAndStandUpAnswersMoveSeats()
	{
		NetworkManager nm = NewTable();

		// Seat 1 lands in slot 2: counting on from my seat 2 over three seats, 2 is slot 0, 3 is
		// slot 1 and 1 is slot 2.
		nm.OnPacket(null, new SR.SitDown_Ans() { eResult = 0, strPlayerId = "3", nSeatId = 1, llBuyinMoney = 300, avatarInfo = "4" });
		Assert.Equal(2, nm.GetContenderNo("3"));
		Assert.True(nm.GetPlayerInfoWithID("3").gs_bIsPlayer);
		Assert.Equal(4, nm.GetPlayerInfoWithID("3").gs_iAvatarId);
		// Seat 1 is now taken.
		Assert.False(nm.IsCheckChairSitDown(1));

		// I stand up: I become seat 0 and every slot is seat - 1 again
		nm.OnPacket(null, new SR.StandUp_Ans() { eResult = 0, strPlayerId = "1", nSeatId = 2 });
		Assert.Equal(0u, nm.gs_myUserinfo.gs_uiSeatID);
		Assert.Equal(0, nm.GetContenderNo("3"));
		Assert.Equal(2, nm.GetContenderNo("2"));
		// My old seat 2 is free again.
		Assert.True(nm.IsCheckChairSitDown(2));
	}

	[Fact]
	public void GameResultHoldsOnlyTheLastNotification()
	{
		NetworkManager nm = NewTable();
		FR.GameResult_Noti first = new FR.GameResult_Noti() { llCurTableDeposit = 50 };
		first.lstFBGameResult.Add(new FR._GameResult() { strPlayerId = "1", llTotalMoney = 900, llBuyinMoney = 200, nLevelId = 3, llLevelUpBonusMoney = 40 });
		first.lstFBGameResult.Add(new FR._GameResult() { strPlayerId = "2", llTotalMoney = 10 });
		nm.OnPacket(null, first);
		FR.GameResult_Noti second = new FR.GameResult_Noti() { llCurTableDeposit = 60 };
		second.lstFBGameResult.Add(new FR._GameResult() { strPlayerId = "1", llTotalMoney = 950, llBuyinMoney = 100 });
		nm.OnPacket(null, second);

		// Only the last notification's results are kept; player 2 from the first is gone.
		Assert.Single(nm.gs_aGameResult);
		FBCommonFramework.Data.GameResult result = (FBCommonFramework.Data.GameResult)nm.gs_aGameResult[0];
		Assert.Equal(2u, result.gs_uiSeatID);
		// 950 total plus 100 buy-in from the second notification gives 1050.
		Assert.Equal(1050, nm.gs_myUserinfo.gs_llGameResultToTotalMoney);
		Assert.Equal(60, nm.gs_llCurTableDeposit);
		// The level-up bonus of 40 came with the first notification and is still held after the
		// second.
		Assert.Equal(40, InGameManager.Instance.GetDontApplyLevelUpMoney());
	}

	[Fact]
	public void QueueRunsInOrderAndWaitsForCallQueue()
	{
		InGameManager q = new GameObject("q").AddComponent<InGameManager>();
		List<string> ran = new List<string>();
		// The last argument is the wait: A and C wait for CallQueue, while B with 0 runs right
		// after the command before it.
		q.AddQueue("A", o => ran.Add("A"), null, 10f);
		q.AddQueue("B", o => ran.Add("B"), null, 0f);
		q.AddQueue("C", o => ran.Add("C"), null, 10f);
		// Only A runs at once; B waits behind it.
		Assert.Equal(new[] { "A" }, ran);
		Assert.Equal("B", q.GetNextQueueCommand());

		q.CallQueue("A done");
		Assert.Equal(new[] { "A", "B", "C" }, ran);
		// C now waits for its own CallQueue, and nothing is left in the queue.
		Assert.Equal(string.Empty, q.GetNextQueueCommand());

		// a command added while another waits runs after CallQueue; PauseQueue holds commands until UnLockQueue
		q.AddQueue("D", o => ran.Add("D"), null, 0f);
		Assert.Equal(3, ran.Count);
		q.CallQueue("C done");
		// Paused with nothing waiting: E is queued but does not run until UnLockQueue.
		q.PauseQueue();
		q.AddQueue("E", o => ran.Add("E"), null, 0f);
		Assert.Equal("E", q.GetNextQueueCommand());
		q.UnLockQueue();
		Assert.Equal(new[] { "A", "B", "C", "D", "E" }, ran);
	}
}
