using System;
using System.Collections.Generic;
using DoozyUI;
using QuickEngine.Common;
using UnityEngine.Events;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using ESS = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;

namespace BRATAZA
{
	/// <summary>
	/// How many games the player has played of each game type (the server's tutorial info, keyed by
	/// the game type's name), and so whether the guide arrows and the info panels still show.
	/// </summary>
	public class TutorialManager : Singleton<TutorialManager>
	{
		/// <summary>
		/// The guide arrows show for the first games, the info panels a little longer.
		/// </summary>
		public const int GUIDE_GAME_COUNT = 3;
		public const int INFO_GAME_COUNT = 10;

		public UnityEvent OnGameCountUpdated = new UnityEvent();

		private Dictionary<string, int> gameCounts = new Dictionary<string, int>();

		public int GetGameCount(Define.EGameType type)
		{
			int count;
			return gameCounts.TryGetValue(type.ToString(), out count) ? count : 0;
		}

		public bool IsGuideEnabled(Define.EGameType type)
		{
			return GetGameCount(type) < GUIDE_GAME_COUNT;
		}

		public bool IsInfoEnabled(Define.EGameType type)
		{
			return GetGameCount(type) < INFO_GAME_COUNT;
		}

		public void ShowPopup_Tutorial(Define.EGameType type)
		{
			UIManager.ShowNotification("PopTutorial", -1f, false, type.ToString(), string.Empty, (UnityAction)null);
		}

		public void RequestGameCount()
		{
			ESS.GetUserTutorialInfo_Req req = new ESS.GetUserTutorialInfo_Req();
			req.userKey.uid = GameManager.Instance.Auth_Res.uid;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnGetUserTutorialInfo_Res(ESS.GetUserTutorialInfo_Res res)
		{
			gameCounts.Clear();
			foreach (UserTutorialInfo info in res.userTutorialInfos.userTutorialInfoList)
			{
				gameCounts[info.key] = info.status;
			}
			OnGameCountUpdated.Invoke();
		}

		public void Clear()
		{
			gameCounts.Clear();
		}
	}
}
