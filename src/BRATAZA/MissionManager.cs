using System;
using System.Collections.Generic;
using I2.Loc;
using QuickEngine.Common;
using Telsavex.Quatano.Odin.UserManager;
using TodayMission = Telsavex.Quatano.CALVOBEX.CasinoStar.TodayMission;
using BRATAZAMission = Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission;
using ESSTodayMission = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.TodayMission;
using ESSBRATAZAMission = Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.BRATAZAMission;

namespace BRATAZA
{
	/// <summary>
	/// The daily (today) and weekly missions, the special missions of the promotions, the progress
	/// shown after each game and the rewards the player has claimed.
	/// </summary>
	public class MissionManager : Singleton<MissionManager>
	{
		public event Action CompleteMissionRewardEvent;

		public TodayMission.MissionInfo todayMissionInfo = new TodayMission.MissionInfo();
		public TodayMission.MissionInfo weeklyMissionInfo = new TodayMission.MissionInfo();

		/// <summary>
		/// The answers NetworkManager keeps here before the "GetMission_Res" event: the daily and
		/// weekly missions, and the special (promotion) missions.
		/// </summary>
		public ESSTodayMission.GetMission_Res getTodayMission_Res = null;
		public ESSBRATAZAMission.GetMission_Res getMission_Res = new ESSBRATAZAMission.GetMission_Res();
		public ESSTodayMission.SkipMission_Res skipMission_Res = new ESSTodayMission.SkipMission_Res();
		public BRATAZAMission.AcceptMissionPrizeInfo_res acceptMissionPrizeInfo_res = null;

		/// <summary>
		/// Mission progress reported by the last game, shown one by one at the table.
		/// </summary>
		public List<TodayMission.MissionInfo> gs_vCurrentMissionList = new List<TodayMission.MissionInfo>();

		public List<int> gs_vRewardLevel = new List<int>();

		public bool IsRewardTodayMission = false;
		public bool IsRewardWeeklyMission = false;

		public bool IsTodayMissionComplete
		{
			get { return IsComplete(todayMissionInfo); }
		}

		public bool IsWeeklyMissionComplete
		{
			get { return IsComplete(weeklyMissionInfo); }
		}

		private static bool IsComplete(TodayMission.MissionInfo info)
		{
			return 0 != info.missionUserInfo.missionKey && 0 < info.missionUserInfo.missionCount
				&& info.missionUserInfo.missionCount <= info.missionUserInfo.roundCount;
		}

		private UserKey MyKey()
		{
			return new UserKey() { uid = GameManager.Instance.Auth_Res.uid };
		}

		public string GetMissionTypeString(long missionKey)
		{
			return LocalizationManager.GetTranslation("MISSION_" + ((EMissionKey)missionKey).ToString());
		}

		/// <summary>
		/// Completed missions whose reward is not yet claimed: with special, only the special
		/// (promotion) missions, else those plus the daily and weekly ones. A special mission is
		/// complete once it has progress and is not rewarded.
		/// </summary>
		public int GetMissionCompleteCount(bool special = false)
		{
			int count = 0;
			foreach (BRATAZAMission.MissionInfo info in getMission_Res.missionInfoList.infoList)
			{
				if (false == info.missionUserInfo.isReward && 0 < info.missionUserInfo.roundCount)
					count++;
			}
			if (special)
			{
				return count;
			}
			if (IsTodayMissionComplete && false == IsRewardTodayMission)
				count++;
			if (IsWeeklyMissionComplete && false == IsRewardWeeklyMission)
				count++;
			return count;
		}

		/// <summary>
		/// Asks for the daily and weekly missions and the special ones (each answer raises
		/// "GetMission_Res").
		/// </summary>
		public void GetMission()
		{
			ESSTodayMission.GetMission_Req req = new ESSTodayMission.GetMission_Req();
			req.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(req);

			// The special (promotion) missions come in their own answer.
			BRATAZAMission.GetMission_Req special = new BRATAZAMission.GetMission_Req();
			special.userKey = MyKey();
			NetworkManager.Instance.ESSClient.Send(special);
		}

		/// <summary>
		/// Claims the reward of a special mission; the answer raises CompleteMissionRewardEvent.
		/// </summary>
		public void RequestMissionReward(long missionId)
		{
			acceptMissionPrizeInfo_res = null;
			BRATAZAMission.AcceptMissionPrizeInfo_req req = new BRATAZAMission.AcceptMissionPrizeInfo_req();
			req.userKey = MyKey();
			req.missionId = missionId;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnAcceptMissionPrizeInfo_res()
		{
			LoadingManager.Instance.HideLoading();
			if (null != acceptMissionPrizeInfo_res && 0 == acceptMissionPrizeInfo_res.errorcode)
			{
				BRATAZAMission.MissionInfo mission = getMission_Res.missionInfoList.infoList.Find(m => m.missionUserInfo.missionId == acceptMissionPrizeInfo_res.missionId);
				if (null != mission)
				{
					mission.missionUserInfo.isReward = true;
				}
				GameManager.Instance.GetGameUserAssetInfo(0);
			}
			if (null != CompleteMissionRewardEvent)
			{
				CompleteMissionRewardEvent();
			}
		}

		/// <summary>
		/// Tells the server the mission's reward is collected (the collect popup then claims it by
		/// its pay code).
		/// </summary>
		public void SetUserMissionInfo(string missionId)
		{
			ESSTodayMission.SetUserMissionInfo_dlv dlv = new ESSTodayMission.SetUserMissionInfo_dlv();
			dlv.userKey = MyKey();
			dlv.missionId = missionId;
			dlv.count = 1;
			NetworkManager.Instance.ESSClient.Send(dlv);
		}

		/// <summary>
		/// Progress of the daily or weekly mission reported after a game: kept, and queued for the
		/// table to show at the round's end (InGameSceneController.MissionProcess).
		/// </summary>
		public void OnMissionInfo_noti(TodayMission.MissionInfo info)
		{
			if (info.missionUserInfo.missionKey == weeklyMissionInfo.missionUserInfo.missionKey)
			{
				weeklyMissionInfo = info;
			}
			else
			{
				todayMissionInfo = info;
			}
			gs_vCurrentMissionList.Add(info);
		}

		public void clearMissionList()
		{
			gs_vCurrentMissionList.Clear();
		}

		public void OnGetMission_Res()
		{
			if (null != getTodayMission_Res)
			{
				todayMissionInfo = getTodayMission_Res.todayMissionInfo;
				weeklyMissionInfo = getTodayMission_Res.weeklyMissionInfo;
			}
			if (null != CompleteMissionRewardEvent)
			{
				CompleteMissionRewardEvent();
			}
		}

		/// <summary>
		/// A skipped daily mission is replaced by the one the server sent.
		/// </summary>
		public void OnSkipMission_Res()
		{
			if (0 == skipMission_Res.errorCode)
			{
				todayMissionInfo = skipMission_Res.missionInfo;
				IsRewardTodayMission = false;
			}
			if (null != CompleteMissionRewardEvent)
			{
				CompleteMissionRewardEvent();
			}
		}

		public void Clear()
		{
			todayMissionInfo = new TodayMission.MissionInfo();
			weeklyMissionInfo = new TodayMission.MissionInfo();
			getTodayMission_Res = null;
			getMission_Res = new ESSBRATAZAMission.GetMission_Res();
			gs_vCurrentMissionList.Clear();
			gs_vRewardLevel.Clear();
			IsRewardTodayMission = false;
			IsRewardWeeklyMission = false;
		}
	}
}
