/*
 * Shows the table's jackpot amount and plays the jackpot-win sequence. The amount is polled from
 * the network every 30 seconds and stored per type in two slots. It is shown as one hundredth of
 * the stored value through a one-second tween, and raised by a local increment five seconds after
 * each tween ends. ShowWinJackpot picks one winner to feature and plays that hand's jackpot
 * effect. A grand jackpot then runs a full-screen counter before prize chips move to each winner
 * still present; other types go straight to the chip move. The sequence's exit paths call
 * CallQueue, which resumes music and hands control back to InGameManager's queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using BRATAZA.Data;
using DG.Tweening;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using DoozyUI;

namespace BRATAZA
{
	public class UI_Jackpot : MonoBehaviour
	{
		#region SerializeField
		[Header("JackpotInfo")]
		[SerializeField] private GameObject jackpotInfo;
		[SerializeField] private Text jackpotAmountText;

		[Space(5)]
		[Header("Grand Jackpot")]
		[SerializeField] private GameObject grandJackpot;
		[SerializeField] private GameObject foreground;
		[SerializeField] private ParticleSystem[] effect;
		[SerializeField] private Text winAmount;

		[Header("- Avatar")]
		[SerializeField] private Avatar avatar;
		[SerializeField] private Text userName;

		#endregion SerializeField

		#region Private

		//當前顯示的 jackpot 類型
		private int curShowType;

		private long[] jackpotAmount = new long[2];

		protected InGameSceneController BLACKJACK_VIEW;

		private CanvasGroup winJackpotCanvasGroup;

		private List<JackpotPrizeInfo> prizeInfoList = new List<JackpotPrizeInfo>();
		private bool miniJackpot;

		private Tween updateJackpotTween;
		private Tween winJackpotTween;

		int effectIndex;

		#endregion Private

		#region MonoBehaviour 

		private void Awake()
		{
			jackpotInfo.SetActive(false);

			jackpotAmountText.text = "0";
			curShowType = 0;
			Array.Clear(jackpotAmount, 0, jackpotAmount.Length);

			if (null == winJackpotCanvasGroup)
			{
				winJackpotCanvasGroup = grandJackpot.GetComponent<CanvasGroup>();
			}

			ResetWinJackpot();
			// Particle index 1 is used on 4:3 screens and index 0 otherwise.
			effectIndex = Utility.GetRatio() == Utility.AspectRatio.Aspect4by3 ? 1 : 0;
		}

		private void ResetWinJackpot()
		{
			grandJackpot.SetActive(false);
			winJackpotCanvasGroup.alpha = 1;

			for (int i = 0; i < effect.Length; i++)
			{
				effect[i].gameObject.SetActive(false);
			}

			winAmount.text = "0";
			userName.text = string.Empty;
			miniJackpot = false;

			if (prizeInfoList.Count > 0)
			{
				prizeInfoList.Clear();
			}
		}

		private IEnumerator Start()
		{
			// Polling starts immediately, while the amount display and the scene controller only
			// become available after the 0.6-second wait.
			InvokeRepeating(nameof(RequestJackpotInfo), 0, 30);

			yield return new WaitForSeconds(0.6f);
			jackpotInfo.SetActive(true);

			if (null != InGameManager.Instance._inGameSceneCtrl)
			{
				BLACKJACK_VIEW = InGameManager.Instance._inGameSceneCtrl;
			}
		}

		private void OnDestroy()
		{
			if (null != updateJackpotTween)
			{
				updateJackpotTween.Kill();
			}

			if (null != winJackpotTween)
			{
				winJackpotTween.Kill();
			}

			// Kills both tweens and all pending invokes so no callback runs on destroyed UI, and
			// stops the looping chip sound started by the grand jackpot.
			CancelInvoke();

			StopAllCoroutines();
			UIManager.StopSound("In_Jackpot_Chips");
		}

		#endregion MonoBehaviour

		#region Public

		/// <summary>
		/// Jackpot 정보를 받아옴
		/// </summary>
		private void RequestJackpotInfo()
		{
			NetworkManager.Instance.SendGetJackpotinfo();
		}

		public void UpdateJackpotInfo(string type, long amount)
		{
			// The grand jackpot goes to slot 0 and any other type name goes to slot 1.
			UpdateJackpotInfo(type.Equals("GRAND-JACKPOT") ? 0 : 1, amount);
		}
		/// <summary>
		/// Jackpot 정보 갱신
		/// </summary>
		/// <param name="type">Jackpot 타입</param>
		/// <param name="amount">Jackpot 금액</param>
		public void UpdateJackpotInfo(int type, long amount)
		{
			// Types 2 and 3 fold onto slots 0 and 1, so prize type 2 from ShowWinJackpot lands in
			// the grand slot. A stored value only redraws when its slot is on screen.
			if (type >= 2) type -= 2;
			jackpotAmount[type] = amount;
			if (curShowType == type)
			{
				UpdateJackpotAmount(jackpotAmount[curShowType]);
			}
		}

		public void ChangeType(int type)
		{
			curShowType = type;
			UpdateJackpotAmount(jackpotAmount[curShowType]);
		}

		private void UpdateJackpotAmount(long amount)
		{
			long money = 0L;
			
			// Cancels a pending fake increment so only one update chain runs at a time.
			CancelInvoke(nameof(UpdateFakeJackpotAmount));

			// The tween starts from the number currently on screen, read by stripping non-digits
			// ("1,234" becomes 1234); if nothing parses, no update happens.
			if (long.TryParse(Regex.Replace(jackpotAmountText.text, @"\D", string.Empty), out money))
			{
				// Clamps the stored amount, then shows a hundredth of it, so 500,000,000 is
				// displayed as 5,000,000.
				if (amount > 9999999999999)
					amount = 9999999999999;
				amount = (long)(amount * 0.01);

				updateJackpotTween = DOTween.To(() => money, (x) => money = x, amount, 1).SetEase(Ease.InOutExpo)
				.OnUpdate(() =>
				{
					jackpotAmountText.text = money.ToString("#,##0");
				})
				.OnComplete(() =>
				{
					jackpotAmountText.text = amount.ToString("#,##0");

					//Jackpot Fake 갱신
					Invoke(nameof(UpdateFakeJackpotAmount), 5);
				});
			}
		}

		/// <summary>
		/// Jackpot FAKE 금액 갱신
		/// </summary>
		private void UpdateFakeJackpotAmount()
		{
			// Each tick adds a channel-dependent step to the shown slot and redraws, which
			// schedules the next tick. The amount therefore climbs about every six seconds (a
			// one-second tween plus a five-second wait), and a step of 100,000 shows as +1,000.
			switch (GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables)
			{
				case 300:
				case 400:
					{
						jackpotAmount[curShowType] += 1000000L;
					}
					break;
				case 500:
				case 600:
					{
						jackpotAmount[curShowType] += 10000000L;
					}
					break;
				default:
					{
						jackpotAmount[curShowType] += 100000L;
					}
					break;
			}
			UpdateJackpotAmount(jackpotAmount[curShowType]);
		}

		/// <summary>
		/// 상장 보기
		/// </summary>
		public void OnClickJackpotAmount()
		{
			UIManager.ShowNotification("Pop_In_Jackpot_Info");
		}

		/// <summary>
		/// Jackpot 당첨
		/// </summary>
		public void ShowWinJackpot(List<JackpotPrizeInfo> prizeInfoList)
		{
			ResetWinJackpot();

			JackpotPrizeInfo winnerPrizeInfo = null;
			long prizeMoney = 0L;

			// Takes the local player's entry as soon as it is found; until then it tracks the
			// largest prize, and an entry with prize 0 is never picked that way.
			for (int i = 0; i < prizeInfoList.Count; i++)
			{
				if (prizeInfoList[i].userId.userKey.uid.ToString().Equals(GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID))
				{
					winnerPrizeInfo = prizeInfoList[i];
					break;
				}
				else
				{
					if (prizeMoney < prizeInfoList[i].prizeMoney)
					{
						prizeMoney = prizeInfoList[i].prizeMoney;
						winnerPrizeInfo = prizeInfoList[i];
					}
				}
			}

			#region 방어 코드
			// With no pick, the queue moves on without any effect.
			if (null == winnerPrizeInfo)
			{
				CallQueue();
				return;
			}
			#endregion 방어 코드

			// Reorders the list so the featured winner is last. The remaining entries become
			// this.prizeInfoList (the caller's list object); when none remain, the list just
			// cleared by ResetWinJackpot holds only the winner.
			prizeInfoList.Remove(winnerPrizeInfo);

			if (prizeInfoList.Count > 0)
			{
				this.prizeInfoList = prizeInfoList;
			}

			this.prizeInfoList.Add(winnerPrizeInfo);

			SPlayerInfo playerInfo = NetworkManager.Instance.GetPlayerInfoWithID(winnerPrizeInfo.userId.userKey.uid.ToString()) as SPlayerInfo;

			CancelInvoke(nameof(RequestJackpotInfo));
			// Restarts polling, with the first request after 60 seconds and then every 30.
			InvokeRepeating(nameof(RequestJackpotInfo), 60, 30);
			// Seat ids are 1-based, so the player UI is at seatId - 1.
			SPlayerHands currentHand = BLACKJACK_VIEW.gs_vGamePlayerUI[winnerPrizeInfo.seatId - 1].GetPlayerHands(1);

			if (null == currentHand)
			{
				CallQueue();
				return;
			}

			SoundManager.Instance.PauseBgm();
			StartCoroutine(currentHand.ShowJackpotEffect(winnerPrizeInfo.type, () =>
			{
				// Type 2 gets the full-screen grand presentation; other types set miniJackpot and
				// move chips directly.
				if (winnerPrizeInfo.type == 2)
				{
					//Grand Jackpot
					UIManager.PlaySound("In_Jackpot_BGM");
					currentHand.ShowSumMark();
					if (null != playerInfo)
					{
						userName.text = GameManager.Instance.GetName(playerInfo.gs_strName);
						avatar.SetAvatar(playerInfo);
						avatar.SetFrame(false, playerInfo.gs_uiLeagueGroup);
					}
					grandJackpot.SetActive(true);

					// The foreground starts at the jackpot display with zero size and moves to the
					// world origin at full size in 0.2 seconds.
					foreground.transform.position = jackpotInfo.transform.position;
					foreground.transform.localScale = Vector3.zero;

					foreground.transform.DOMove(Vector3.zero, 0.2f);
					foreground.transform.DOScale(Vector3.one, 0.2f)
					.OnComplete(() =>
					{
						effect[effectIndex].gameObject.SetActive(true);
						StartCoroutine(PlayGrandJackpotSound());

						// This counter also shows a hundredth of the prize, tweened over 5.7
						// seconds.
						long money = 0L, prizeMoney = (long)(winnerPrizeInfo.prizeMoney * 0.01);
						winJackpotTween = DOTween.To(() => money, (x) => money = x, prizeMoney, 5.7f).SetEase(Ease.InOutExpo)
						.OnUpdate(() =>
						{
							winAmount.text = money.ToString("#,##0");
						})
						.OnComplete(() =>
						{
							winAmount.text = prizeMoney.ToString("#,##0");
							effect[effectIndex].Stop(true);
							StartCoroutine(HideGrandJackpot());
						});
					});
				}
				else
				{
					miniJackpot = true;
					currentHand.ShowMajorJackpotEffect();
					StartCoroutine(ChipMoveToUser());
				}
			}));

			// 잭팟 정보 갱신
			UpdateJackpotInfo(winnerPrizeInfo.type, this.prizeInfoList[0].remainJackpotMoney);
		}

		private IEnumerator PlayGrandJackpotSound()
		{
			UIManager.PlaySound("In_Jackpot_Firecracker");
			yield return new WaitForSeconds(1.95f);
			UIManager.PlaySoundLoop("In_Jackpot_Chips");
		}

		private IEnumerator HideGrandJackpot()
		{
			yield return new WaitForSeconds(1);
			UIManager.StopSound("In_Jackpot_Chips");
			foreground.transform.DOMove(jackpotInfo.transform.position, 0.2f);
			foreground.transform.DOScale(Vector3.zero, 0.2f)
			.OnComplete(() => {
				effect[effectIndex].gameObject.SetActive(false);
				grandJackpot.SetActive(false);
				StartCoroutine(ChipMoveToUser());
				grandJackpot.SetActive(false);
			});
		}

		private IEnumerator ChipMoveToUser()
		{
			if (prizeInfoList.Count <= 0)
			{
				CallQueue();
				yield break;
			}

			List<Hashtable> tables = new List<Hashtable>();
			// Walks the list from the end, so the featured winner (placed last) is handled first;
			// players who are not found or no longer alive are skipped.
			for (int i = prizeInfoList.Count - 1; i >= 0; --i)
			{
				// 게임이탈 체크
				SPlayerInfo playerInfo = NetworkManager.Instance.GetPlayerInfoWithID(prizeInfoList[i].userId.userKey.uid.ToString()) as SPlayerInfo;
				if (null == playerInfo || playerInfo.gs_bIsAlive == false)
					continue;

				SChips chips = ObjectPool.Get(e_POOLTYPE.PILE_PLAYER, true).GetComponent<SChips>();
				chips.Init(Vector2.zero, BLACKJACK_VIEW, true);
				chips.gs_strBetPlayerID = playerInfo.gs_strPlayerID;
				chips.SetChipMoney(prizeInfoList[i].prizeMoney);
				chips.transform.SetParent(BLACKJACK_VIEW.gs_oGameUIPos.DealerChips.transform);
				chips.transform.localPosition = new Vector3(0, 0, 0);

				Transform target = BLACKJACK_VIEW.gs_oGameUIPos.gs_vPlayerTakeChip[(int)playerInfo.gs_uiSeatID].transform;

				Hashtable table = new Hashtable();
				table.Add("Target", target);
				table.Add("DealerChips", chips);
				// Stored as a 0-based index into the player UI list, while the take-chip position
				// above is indexed by the raw seat id.
				table.Add("SeatID", (int)playerInfo.gs_uiSeatID - 1);
				table.Add("PrizeMoney", prizeInfoList[i].prizeMoney);
				tables.Add(table);
			}

			#region 방어코드
			// 잭팟 당첨자 미리 이탈한 경우를 위하여 for() 수행 확인
			if (0 >= tables.Count)
			{
				CallQueue();
				yield break;
			}
			#endregion 방어코드

			yield return new WaitForSeconds(0.25f);

			for (int i = 0; i < tables.Count; ++i)
			{
				Hashtable table = tables[i];
				// Only the last chip pile triggers CallQueue when it lands.
				table.Add("Last", (tables.Count - 1) == i);

				SChips chips = (SChips)table["DealerChips"];
				Transform target = (Transform)table["Target"];
				// The target is passed separately to the move and removed from the table handed to
				// the callback.
				table.Remove("Target");

				chips.PileChipsToMove(target, (0.2f), 0.0f, 1.0f, 1.0f, ChipMoveToUserEnd, table, null, null);
				BLACKJACK_VIEW.ChipSoundPlay(chips.GetChipCount(), 0.2f);
			}
		}

		private void ChipMoveToUserEnd(object _oCallback)
		{
			Hashtable table = (Hashtable)_oCallback;
			SChips chips = (SChips)table["DealerChips"];
			int seatId = (int)table["SeatID"];
			long prizeMoney = (long)table["PrizeMoney"];
			bool lastTable = (bool)table["Last"];

			if (chips)
			{
				// Credits the full prizeMoney to the seat's money display, unlike the hundredth
				// shown in the counters.
				BLACKJACK_VIEW.gs_vGamePlayerUI[seatId].UpdateUserMoneyPlus(prizeMoney, false, false);
				chips.Destroy();
				ObjectPool.RemoveTo(e_POOLTYPE.PILE_DEALER, chips.gameObject);
				ObjectPool.Remove(e_POOLTYPE.PILE_DEALER, chips.gameObject);

				if (lastTable)
				{
					// A mini jackpot waits 1 second before the queue continues, and a grand one
					// waits 0.2 seconds.
					Invoke("CallQueue", miniJackpot ? 1 : .2f);
				}
			}
		}

		private void CallQueue()
		{
			SoundManager.Instance.UnPauseBgm();
			InGameManager.Instance.CallQueue("UI_Jackpot.CallQueue");
		}

		#endregion Public
	}
}
