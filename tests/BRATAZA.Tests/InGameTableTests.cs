using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using BRATAZA;
using UnityEngine;
using Xunit;

// The table pieces as the program joins them: a hand (SPlayerHands over SCards) showing totals and
// marks from the dealt cards and their rankings, a bet pile (SChips over CChipsPile), the timer
// manager and the object pools.
[Collection("client")]
public class InGameTableTests
{
	internal static void RunUntil(Func<bool> done, double seconds = 3)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!done() && watch.Elapsed.TotalSeconds < seconds)
		{
			EngineLoop.Step();
			System.Threading.Thread.Sleep(5);
		}
	}

	static SPlayerHands DealtHand(params int[] cards)
	{
		GameObject cardPrefab = new GameObject("card");
		cardPrefab.AddComponent<CCardGroup>();
		ObjectPool.Register(e_POOLTYPE.CARD, new GameObject("deck"), cardPrefab, 10, e_CACHETYPE.LIMIT);

		SPlayerHands hand = new GameObject("hand").AddComponent<SPlayerHands>();
		hand.Init(null, null, 1, 1, false);
		foreach (int card in cards)
			hand.gs_oCards.CardAdd2(card, 90, 126);
		return hand;
	}

	[Fact]
	public void HandShowsSoftTotalThenBlackjackAndBustMarks()
	{
		SPlayerHands soft = DealtHand(1, 6);
		soft.gs_oCards.SetHandsRanking(new List<int> { 7, 17 });
		soft.gs_oCards.DisplaySum(false, false);
		Assert.Equal("17/7", soft.m_oSum.GetText());
		Assert.True(soft.m_oSum.gameObject.activeSelf);

		SPlayerHands blackjack = DealtHand(1, 13);
		blackjack.gs_oCards.SetHandsRanking(new List<int> { BlackjackDefine.RANK_BLACKJACK });
		blackjack.gs_oCards.DisplaySum(false, false);
		Assert.True(blackjack.m_oBlackjackMark.activeSelf);
		Assert.False(blackjack.m_oSum.gameObject.activeSelf);

		SPlayerHands bust = DealtHand(10, 6, 9);
		bust.gs_oCards.SetHandsRanking(new List<int> { 25 });
		bust.gs_oCards.DisplaySum(false, false);
		Assert.True(bust.m_oResultMark.gameObject.activeSelf);
		Assert.Equal("BUST", bust.m_oResultMark.GetText());
		Assert.Equal(25, bust.gs_oCards.gs_uiFixedHandRanking);

		// The cards go back to the pool with the hand.
		bust.AllClear_GameStart();
		Assert.Empty(bust.gs_oCards.gs_vCards);
	}

	static SChips Bet()
	{
		GameObject chipPrefab = new GameObject("chip");
		chipPrefab.AddComponent<CSmallChip>();
		ObjectPool.Register(e_POOLTYPE.POOLCHIP_SMALL, new GameObject("chips"), chipPrefab, 5, e_CACHETYPE.UNLIMIT);

		// The chips take their sprites from the table scene.
		if (InGameManager.Instance._inGameSceneCtrl == null)
			InGameManager.Instance._inGameSceneCtrl = new GameObject("InGameSceneController").AddComponent<InGameSceneController>();
		return new GameObject("bet").AddComponent<SChips>();
	}

	[Fact]
	public void BetPileBreaksTheAmountIntoChips()
	{
		SChips bet = Bet();
		bet.SetChipMoney(370000);    // 3700: three 1000 chips, one 500 and two 100.

		Assert.Equal(370000, bet.GetChipMoney());
		Assert.Equal(6, bet.GetChip().GetComponentsInChildren<CSmallChip>().Length);
	}

	static CChipsPile ChipPile()
	{
		return Bet().GetChip();
	}

	[Fact]
	public void PileEmptiedCallsBackAndTakesTheNextAmount()
	{
		CChipsPile pile = ChipPile();
		int emptied = 0;
		pile.ChipsPile(370000, null, 0f, 0f);
		pile.ChipsPile(0, p => emptied++, 0f, 0f);
		pile.ChipsPile(100000, null, 0f, 0f);    // one 1000 chip

		Assert.Equal(1, emptied);
		Assert.Single(pile.GetComponentsInChildren<CSmallChip>());
	}

	[Fact]
	public void PileGivenTheAmountItHoldsCallsTheNewCallback()
	{
		CChipsPile pile = ChipPile();
		int first = 0, second = 0;
		pile.ChipsPile(370000, p => first++, 0f, 0f);
		pile.ChipsPile(370000, p => second++, 0f, 0f);

		Assert.Equal(1, first);
		Assert.Equal(1, second);
	}

	[Fact]
	public void ParadeReportsThePayoutOnceTheChipsHaveMoved()
	{
		CChipsPile pile = ChipPile();
		List<object[]> reports = new List<object[]>();
		pile.ChipsMoveParade(370000, new Point { x = 300, y = 200 }, 1, 0, 0.05f, 0.01f, 0, p => reports.Add(p), 2);
		Assert.Empty(reports);

		RunUntil(() => false, 0.3);
		object[] report = Assert.Single(reports);
		Assert.Equal(new object[] { 2, 370000L, 0L }, report);
	}

	[Fact]
	public void ScatteredChipsLandOnTheTargetAwayFromTheOrigin()
	{
		CChipsPile pile = ChipPile();
		pile.transform.position = new Vector3(100, 50, 0);
		pile.ChipsPile(370000, null, 0f, 0f);
		bool done = false;
		pile.ChipsMoveActiniformAni(new Point { x = 300, y = 200 }, 0.05f, 0f, 1, () => done = true);
		RunUntil(() => done);
		RunUntil(() => false, 0.1);

		Assert.All(pile.GetComponentsInChildren<CSmallChip>(), chip => Assert.Equal(new Vector3(300, 200, 0), chip.transform.position));
	}

	[Fact]
	public void TimerRunsDelayedCallsOnceAndRepeatsUntilStopped()
	{
		SingletonTimerMan timer = SingletonTimerMan.GetInstance();
		int delayed = 0, repeated = 0;
		object received = null;
		timer.DelayedCall(() => delayed++, 0.05f);
		timer.DelayedCall(o => received = o, 0.05f, "data");
		timer.StartTimer(SingletonTimerMan.MISSION_TIMER, 0.02f, () => repeated++);

		RunUntil(() => delayed > 0 && repeated >= 3 && received != null);
		timer.StopTimer(SingletonTimerMan.MISSION_TIMER);
		int stoppedAt = repeated;
		RunUntil(() => false, 0.2);

		Assert.Equal(1, delayed);
		Assert.Equal("data", received);
		Assert.Equal(stoppedAt, repeated);
	}

	[Fact]
	public void PoolHandsOutAndTakesBack()
	{
		GameObject prefab = new GameObject("move");
		ObjectPool.Register(e_POOLTYPE.MOVE, new GameObject("moves"), prefab, 1, e_CACHETYPE.LIMIT);

		GameObject first = ObjectPool.Get(e_POOLTYPE.MOVE);
		Assert.NotNull(first);
		Assert.Null(ObjectPool.Get(e_POOLTYPE.MOVE));    // a limited pool of one is used up

		Assert.True(ObjectPool.Remove(e_POOLTYPE.MOVE, first));
		Assert.False(first.activeSelf);
		Assert.Same(first, ObjectPool.Get(e_POOLTYPE.MOVE));
	}

	[Fact]
	public void EndGameExitClearsEveryDealerPile()
	{
		GameObject chipPrefab = new GameObject("chip");
		chipPrefab.AddComponent<CSmallChip>();
		ObjectPool.Register(e_POOLTYPE.POOLCHIP_SMALL, new GameObject("chips"), chipPrefab, 5, e_CACHETYPE.UNLIMIT);
		if (InGameManager.Instance._inGameSceneCtrl == null)
			InGameManager.Instance._inGameSceneCtrl = new GameObject("InGameSceneController").AddComponent<InGameSceneController>();

		// Three winners' piles wait at the dealer when the player leaves the table.
		CEndGameAni endGame = new CEndGameAni(InGameManager.Instance._inGameSceneCtrl);
		List<SChips> managed = (List<SChips>)typeof(CEndGameAni).GetField("m_vChipManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(endGame);
		List<SChips> piles = new List<SChips>();
		for (int i = 0; i < 3; i++)
		{
			SChips pile = new GameObject("pile").AddComponent<SChips>();
			pile.SetChipMoney(100000);
			piles.Add(pile);
			managed.Add(pile);
		}
		endGame.ExitClear();

		Assert.All(piles, pile => Assert.Equal(0, pile.GetChipMoney()));
	}
}
