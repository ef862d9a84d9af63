using System;
using System.Collections;
using System.Collections.Generic;
using DoozyUI;
using I2.Loc;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRATAZA.Data;
using Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace BRATAZA
{
	/// <summary>
	/// Profile pictures (Facebook pictures when signed in, else the avatar's picture), the profile
	/// popup with the viewed user's GetUserProfileInfo_Res, and buying an avatar.
	/// </summary>
	public class AvatarManager : Singleton<AvatarManager>
	{
		public const float BUY_AVATAR_TIMEOUT = 10f;

		public event Action<string> BuyAvatarEvent;
		public event Action<string> AvatarRefreshEvent;
		public event Action CompleteBuyAvatarEvent;

		public GetUserProfileInfo_Res GetUserProfileInfo_Res = new GetUserProfileInfo_Res();

		public InsertAvatarInfo_Res InsertAvatarInfo_Res = null;

		private Dictionary<string, Texture2D> avatarTextures = new Dictionary<string, Texture2D>();
		private Dictionary<string, Texture2D> fbPictures = new Dictionary<string, Texture2D>();
		private bool waitingProfile = false;

		/// <summary>
		/// The avatar's picture. Avatar art is not part of the client, so each avatar gets a blank
		/// picture of its own.
		/// </summary>
		public Texture2D GetAvatarTexture(string avatarId)
		{
			string key = avatarId ?? string.Empty;
			Texture2D texture;
			if (false == avatarTextures.TryGetValue(key, out texture))
			{
				texture = new Texture2D(2, 2);
				texture.name = "Avatar_" + key;
				avatarTextures[key] = texture;
			}
			return texture;
		}

		public Texture2D GetAvatarTexture(int avatarId)
		{
			return GetAvatarTexture(avatarId.ToString());
		}

		/// <summary>
		/// Fetches a Facebook user's picture once, while signed in to Facebook.
		/// </summary>
		public void GetFBPicture(string fbid)
		{
			if (string.IsNullOrEmpty(fbid) || fbPictures.ContainsKey(fbid) || false == SocialManager.Instance.facebookLogin.IsLoggedIn())
			{
				return;
			}
			StartCoroutine(LoadFBPicture(fbid));
		}

		private IEnumerator LoadFBPicture(string fbid)
		{
			WWW www = new WWW(string.Format("https://graph.facebook.com/{0}/picture?type=large", fbid));
			yield return www;
			if (string.IsNullOrEmpty(www.error) && null != www.texture)
			{
				fbPictures[fbid] = www.texture;
			}
			www.Dispose();
		}

		/// <summary>
		/// The picture of a user: their Facebook picture when known, else their avatar. With no fbid
		/// and uid it is the player's own.
		/// </summary>
		public void GetProfilePicture(RawImage image, string fbid = null, long uid = 0)
		{
			if (null == image)
			{
				return;
			}
			if (null == fbid && 0 == uid)
			{
				fbid = SocialManager.Instance.facebookLogin.GetId();
			}

			Texture2D picture;
			if (false == string.IsNullOrEmpty(fbid) && fbPictures.TryGetValue(fbid, out picture))
			{
				image.texture = picture;
				return;
			}
			GetFBPicture(fbid);
			image.texture = GetAvatarTexture(0 == uid || uid == GameManager.Instance.Auth_Res.uid ? GlobalInfo.GetInstance().gs_oMyInfo.CurrentAvatarID.ToString() : uid.ToString());
		}

		public void GetProfilePicture_UseOnlyInGame(RawImage image, FBCommonFramework.Data.PlayerInfo info)
		{
			SPlayerInfo playerInfo = info as SPlayerInfo;
			if (null == image || null == playerInfo)
			{
				return;
			}
			image.texture = GetAvatarTexture(playerInfo.gs_iAvatarId);
		}

		/// <summary>
		/// The frame of the viewed profile: the STAR, LEGEND and INFINITY leagues (coinRank tens
		/// digit 5, 6, 7) have their own.
		/// </summary>
		public EFrameType GetFrameType()
		{
			switch (GetUserProfileInfo_Res.profile.gameUserEx.gameUserInfoExs.coinRank / 10)
			{
				case 5: return EFrameType.STAR;
				case 6: return EFrameType.LEGEND;
				case 7: return EFrameType.INFINITY;
			}
			return EFrameType.NONE;
		}

		/// <summary>
		/// Asks for the user's profile; the popup opens when it arrives (OnGetUserProfileInfo_Res).
		/// </summary>
		public void ShowPopup_Profile(long uid, int avatarId, bool inLobby)
		{
			waitingProfile = true;
			GetUserProfileInfo_Req req = new GetUserProfileInfo_Req();
			req.targetUserKey.uid = uid;
			NetworkManager.Instance.ESSClient.Send(req);
		}

		public void OnGetUserProfileInfo_Res()
		{
			if (false == waitingProfile)
			{
				return;
			}
			waitingProfile = false;
			if (0 != GetUserProfileInfo_Res.errorCode)
			{
				UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, LocalizationManager.GetTranslation("158"), (UnityAction)null);
				return;
			}
			UIManager.ShowNotification("PopProfile", -1f, false, string.Empty, string.Empty, (UnityAction)null);
		}

		/// <summary>
		/// Asks the player to confirm buying the avatar (the profile popup listens).
		/// </summary>
		public void SelectAvatar(string avatarId)
		{
			if (null != BuyAvatarEvent)
			{
				BuyAvatarEvent(avatarId);
			}
		}

		/// <summary>
		/// Buys the avatar with game money. The answer (InsertAvatarInfo_Res) is awaited for
		/// BUY_AVATAR_TIMEOUT seconds; then it is the player's, the balance is refreshed and, once it
		/// arrives, the new avatar shown.
		/// </summary>
		public IEnumerator BuyAvatar(string avatarId)
		{
			InsertAvatarInfo_Res = null;
			InsertAvatarInfo_Req req = new InsertAvatarInfo_Req();
			req.userKey.uid = GameManager.Instance.Auth_Res.uid;
			req.gameIdInfo.gameId = Define.GAMEID_BLACKJACK;
			req.avatarInfo.avatarCode = avatarId;
			NetworkManager.Instance.ESSClient.Send(req);

			float start = Time.realtimeSinceStartup;
			yield return new WaitUntil(() => null != InsertAvatarInfo_Res || Time.realtimeSinceStartup - start > BUY_AVATAR_TIMEOUT);

			if (null == InsertAvatarInfo_Res || 0 != InsertAvatarInfo_Res.errorcode)
			{
				LoadingManager.Instance.HideLoading();
				UIManager.ShowNotification("PopError_OneBtn", -1f, false, string.Empty, LocalizationManager.GetTranslation("158"), (UnityAction)null);
				yield break;
			}
			// The bought avatar is the player's from now on: the next SitDown_Req sends it.
			GlobalInfo.GetInstance().gs_oMyInfo.CurrentAvatarID = Convert.ToInt32(avatarId);

			// The profile shows the balance from the asset answer, so the events wait for it.
			var before = GameManager.Instance.GetGameUserAssetInfo_Res;
			GameManager.Instance.GetGameUserAssetInfo(0);
			start = Time.realtimeSinceStartup;
			yield return new WaitUntil(() => before != GameManager.Instance.GetGameUserAssetInfo_Res || Time.realtimeSinceStartup - start > BUY_AVATAR_TIMEOUT);
			if (null != AvatarRefreshEvent)
			{
				AvatarRefreshEvent(avatarId);
			}
			if (null != CompleteBuyAvatarEvent)
			{
				CompleteBuyAvatarEvent();
			}
		}

		public void Clear()
		{
			GetUserProfileInfo_Res = new GetUserProfileInfo_Res();
			InsertAvatarInfo_Res = null;
			waitingProfile = false;
		}
	}
}
