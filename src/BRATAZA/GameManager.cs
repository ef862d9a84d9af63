/*
 * Runs the app's start-up and login sequence and keeps the session data other code reads. Start
 * sets the language, permissions, notifications, analytics and dynamic links, then runs
 * CheckVersion; success enables the title login buttons and looks up the country code. A login
 * chains HTTP coroutines: JoinMobile, then CheckGDPR, which either continues or opens a privacy
 * popup (UpdateGDPR with isTitle resumes the chain), then AuthMobile, then a WebSocket gateway
 * connection. After that, server replies arrive by name through SendNetworkEvent. Replies live in
 * static fields behind lazy properties, and LogOut clears them before returning to the title.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using DoozyUI;
using I2.Loc;
using LitJson;
using Firebase;
using Firebase.DynamicLinks;
using Firebase.Messaging;
using WebSocketSharp;
using Telsavex.Quatano.ESS.CALVOBEX.CasinoStar;
using Telsavex.Quatano.GLSServer;
using Telsavex.Quatano.ESS.Auth;
using Telsavex.Quatano;
using QuickEngine.Common;

namespace BRATAZA
{
    /// <summary>
    /// Reached through Instance. The response holders below are static, so they belong to the type
    /// and every reader shares them. The scene controller references are per instance and are
    /// refreshed by LoadSceneController.
    /// </summary>
    public class GameManager : Singleton<GameManager>
    {
        /// <summary>
        /// LogOut sets this to true; no code in this class sets it back to false.
        /// </summary>
        private bool isLogout = false;
        /// <summary>
        /// Push setting. Start loads it from the saved Setting_Push_On_Off value (1 means on), or
        /// from local notification permission when nothing is saved, and SendToken overwrites it.
        /// DelayAuthMobile passes it to AuthMobile to decide whether the device token is sent.
        /// </summary>
        private bool isPushOn = false;
        /// <summary>
        /// Set only after CheckVersion stores a reply that passes the minimum-version test.
        /// LogOut's Clear does not reset it, though LogOut does start a new CheckVersion.
        /// </summary>
        private bool completedCheckVersion = false;

        public bool IsDevPage = false;

        public bool debugGameEvents = false;

        public Dictionary<string, object> UserData = new Dictionary<string, object>();

        public string serverModeText = "Real";

        /// <summary>
        /// Filled by LoadSceneController. Many handlers below update title-stage UI only when this
        /// tests true. Because it is a Unity object, a destroyed controller tests false and equal
        /// to null, so leaving the title scene turns those updates off.
        /// </summary>
        public TitleSceneController _titleSceneController = null;

        /// <summary>
        /// Together with _inGameSceceController, its presence turns on the idle relogin timer in
        /// Update, OnApplicationPause and LoadSceneController.
        /// </summary>
        public HomeSceneController _homeSceneController = null;

        public InGameSceneController _inGameSceceController = null;

        /// <summary>
        /// Backing store for the lazy CheckVersionPhp property. The other static response fields
        /// below follow the same pattern, each with its own property.
        /// </summary>
        public static CheckVersionPhp _checkVersionPhp = null;

        public static JoinMobilePhp _joinMobilePhp = null;

        public static AuthMobilePhp _authMobilePhp = null;

        public static AdminRealTimeMsg _adminRealTimeMsg = null;

        public static Auth_Res _auth_Res = null;

        public static GetGameUserMaster_Res _getGameUserMaster_Res = null;

        public static GetGameUserAssetInfo_Res _getGameUserAssetInfo_Res = null;
        /// <summary>
        /// Asset info stored by the previous GameResultProcess call and used as the "before" level
        /// for the lobby unlock check; Clear sets it to null. It is assigned the current response
        /// reference itself.
        /// </summary>
        public GetGameUserAssetInfo_Res prevGameUserAssetInfo_Res;
        public static GetGameUserInfoEx_Res _getGameUserInfoEx_Res = null;

        public static GetUserIdFromFBIdList_Res _gGetUserIdFromFBIdList_Res = null;

        public static GetFriendGameInfo_Res _getFriendGameInfo_Res = null;

        public static Telsavex.Quatano.Odin.UserManager.GameUserInfoEx _gameUserInfoEx = null;

        public static GetTimeAttackBonusInfo_Res _getTimeAttackBonusInfo_Res = null;
        public static GetTimeAttackBonusPrizeInfo_Res _getTimeAttackBonusPrizeInfo_Res = null;

        public DateTime UTCTimeFromServer = new DateTime();

        /// <summary>
        /// Set before some error popups so that OnLoginErrorHandler can read it. Several error
        /// paths, such as those in AuthMobile, leave the previous value in place.
        /// </summary>
        public EErrorType errorType = EErrorType.JOIN_ERROR;

        /// <summary>
        /// Only GetCountryCode fills this. It stays empty when that lookup fails or times out, and
        /// CheckGDPRCountries treats an empty code as a GDPR country.
        /// </summary>
        private string countryCode = string.Empty;

        private static Action<bool, string> initDynamicLinkCallback;
        private static Dictionary<string, int> eventCounts;

        #region Accessor

        public bool IsLogout
        {
            get { return isLogout; }
            set { isLogout = value; }
        }

        public bool IsPushOn
        {
            get { return isPushOn; }
            set { isPushOn = value; }
        }

        public bool CompleteCheckVersion
        {
            get { return completedCheckVersion; }
            set { completedCheckVersion = value; }
        }

        #endregion

        #region Start/Update/Destroy

        // Use this for initialization
        void Start()
        {
            // A language saved in Setting_Language wins. Otherwise the system language chooses
            // Arabic or Turkish, and any other language falls back to English.
            if (PlayerPrefs.HasKey("Setting_Language"))
            {
                LocalizationManager.CurrentLanguageCode = PlayerPrefs.GetString("Setting_Language", LocalizationManager.CurrentLanguageCode);
            }
            else
            {
                if (Application.systemLanguage == SystemLanguage.Arabic)
                {
                    LocalizationManager.CurrentLanguageCode = "ar";
                }
                else if (Application.systemLanguage == SystemLanguage.Turkish)
                {
                    LocalizationManager.CurrentLanguageCode = "tr";
                }
                else
                {
                    LocalizationManager.CurrentLanguageCode = "en";
                }
            }

            // These set-up calls run once per Start. SetPermission does nothing on platforms other
            // than Android.
            SetPermission();
            InitNotification();
            AnalyticsManager.Instance.InitAnalytics();
            if (PlayerPrefs.HasKey("Setting_Push_On_Off"))
            {
                IsPushOn = PlayerPrefs.GetInt("Setting_Push_On_Off") == 1 ? true : false;
            }
            else
            {
                IsPushOn = UniLocalNotification.IsLocalNotificationPermitted();
            }
            // The dynamic link callback is empty. A Firebase dependency failure is therefore only
            // logged inside InitDynamicLInk, and start-up goes on.
            InitDynamicLInk((success, msg) => {
            });

            // The version check is the first server call. It fills the base URL that every later
            // PHP request uses, and on success it starts the country lookup.
            StartCoroutine(CheckVersion());
        }

        /// <summary>
        /// This only matters once a home or in-game controller exists. Pausing mutes music and
        /// stops the idle timer. Resuming restores the saved music setting (on by default) and
        /// starts a fresh 1800-second timer, which is 30 minutes, so time spent in the background
        /// does not count toward it.
        /// </summary>
        private void OnApplicationPause(bool pause) {
            if (null != _homeSceneController || null != _inGameSceceController) {
                if (pause) {
                    SoundManager.Instance.MusicOn = false;
                    CancelInvoke("ReLogin");
                }
                else {
                    SoundManager.Instance.MusicOn = (PlayerPrefs.GetInt("Setting_Music_On_Off", 1) == 1 ? true : false);
                    Invoke("ReLogin", 1800);
                }
            }
        }

        // Update is called once per frame
        void Update()
        {
            // Each touch that ends restarts the 30-minute ReLogin timer, so the relogin fires only
            // after that long without a finished touch. Only the first touch is checked.
            if (null != _homeSceneController || null != _inGameSceceController) {
                if (Input.touchCount > 0) {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                        CancelInvoke("ReLogin");
                        Invoke("ReLogin", 1800);
                    }
                }
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Called by the idle timer. It does nothing on the title scene. Otherwise it shows the
        /// loading popup and an error popup. That popup's action stops all timers, then leaves the
        /// room when in game, or asks NetworkManager to relogin with APPLICATIONPAUSE as the reason
        /// when on the home scene.
        /// </summary>
        private void ReLogin() {
            if (null != _titleSceneController) {
                return;
            }

            UIManager.ShowNotification("PopLoading", -1f, false);

            UIManager.ShowNotification("PopError_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("743"), () => {
                SingletonTimerMan.GetInstance().StopAllTimer();
                if (null != _inGameSceceController) {
                    NetworkManager.Instance.SendExitRoom();
                }
                else if (null != _homeSceneController) {
                    NetworkManager.Instance.ReLogin(EReasonForDisconnect.APPLICATIONPAUSE);
                }
            });
        }

        /// <summary>
        /// Asks the server for a country code for CheckVersionPhp.clientIP, sending the IP both in
        /// the query and as a form field. It is started by CheckVersion, which supplies baseURL and
        /// clientIP.
        /// </summary>
        IEnumerator GetCountryCode() {
            // TicksPerMillisecond is 10,000, so second is 10,000,000 ticks and timeOut equals ten
            // seconds.
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;
            string url = CheckVersionPhp.baseURL + "checkCountryCode.php?ip=" + CheckVersionPhp.clientIP;
            GameManager gameManager = Instance; 
            WWWForm form = new WWWForm();
            form.AddField("ip", CheckVersionPhp.clientIP);
            UnityWebRequest getCountryCodePhp1 = UnityWebRequest.Post(url, form);
            startTicks = DateTime.Now.Ticks;
            do {
                yield return getCountryCodePhp1.SendWebRequest();

                // Elapsed time is measured from just before sending. Past ten seconds the
                // coroutine ends and CountryCode keeps its old value.
                if (DateTime.Now.Ticks - startTicks > timeOut) {
                    yield break;
                }
            } while (!getCountryCodePhp1.isDone);

            // Network or HTTP errors end the coroutine quietly and leave CountryCode unchanged.
            if (getCountryCodePhp1.isNetworkError || getCountryCodePhp1.isHttpError) {
                yield break;
            }

            try
            {
                // A reply that is not JSON, or that lacks countryCode, throws; the empty catch
                // swallows it, again leaving the code unchanged.
                JsonData d = JsonMapper.ToObject(getCountryCodePhp1.downloadHandler.text);
                CountryCode = LitJsonHelper.to_string(d["countryCode"]);
                getCountryCodePhp1.Dispose();
            }
            catch
            {

            }


        }

        /// <summary>
        /// Reads the query string of a received link into ContentsManager's prize parameters. For
        /// "x?a=1&amp;b&amp;c=2" it adds a→1 and c→2, both unescaped, and skips b because it has no
        /// "=". Only the text after the first "?" and before any second one is read, and for
        /// "k=v=w" the value is "v". Any exception, for example from the Add call, ends parsing
        /// silently and keeps the pairs already added.
        /// </summary>
        private void SetLinkParameter(string url) {
            try {
                var paramArr = url.Split('?');
                if (paramArr.Length > 1) {
                    var params2 = paramArr[1].Split('&');
                    foreach (var param in params2) {
                        var split = param.Split('=');
                        if (split.Length > 1) {
                            ContentsManager.Instance.acquireLinkPrizeParameter.Add(Uri.UnescapeDataString(split[0]), Uri.UnescapeDataString(split[1]));
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Creates and sends a permission request on Android only; every other platform returns at
        /// once.
        /// </summary>
        public void SetPermission() {
            if (Application.platform != RuntimePlatform.Android) {
                return;
            }
            PermissionRequest request = new PermissionRequest();
            request.Request();
        }

        public void InitNotification() {
            ReadyNotification.Instance.Init();
        }

        /// <summary>
        /// Handler subscribed in InitDynamicLInk. It passes the original URL text of the received
        /// link to SetLinkParameter.
        /// </summary>
        void OnDynamicLink(object sender, EventArgs args) {
            var ver = (ReceivedDynamicLinkEventArgs)args;
            SetLinkParameter(ver.ReceivedDynamicLink.Url.OriginalString);
        }

        /// <summary>
        /// Waits for Firebase to check its dependencies. When they are available it subscribes
        /// OnDynamicLink to received links and reports true; otherwise it logs the status and
        /// reports false. The platform string passed back is "android" in both cases.
        /// </summary>
        private void InitDynamicLInk(Action<bool, string> callback) {
            //Android
            FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
                var dependencyStatus = task.Result;
                if (dependencyStatus == DependencyStatus.Available) {
                    DynamicLinks.DynamicLinkReceived += OnDynamicLink;
                    callback(true, "android");
                }
                else {
                    UnityEngine.Debug.LogError(
                      string.Format("Could not resolve all Firebase dependencies: {0}", dependencyStatus));
                    callback(false, "android");
                }
            });
        }

        /// <summary>
        /// Sign-in and sign-out are both delegated to BRATAZAAuth. LogoutAuth reports success as
        /// soon as OnSignOut returns.
        /// </summary>
        public void InitAuth(Action<bool, string> callback) {
            BRATAZAAuth.Instance.OnSignIn(callback);
        }

        public void LogoutAuth(Action<bool, string> callback) {
            BRATAZAAuth.Instance.OnSignOut();
            callback(true, string.Empty);
        }

        /// <summary>
        /// Finds each scene controller by the name of its GameObject. When a name is not found, the
        /// field keeps its previous value instead of being cleared.
        /// </summary>
        public void LoadSceneController() {
            GameObject titleSceneController = GameObject.Find("TitleSceneController");
            if(titleSceneController != null)
                _titleSceneController = titleSceneController.GetComponent<TitleSceneController>();
            GameObject homeSceneController = GameObject.Find("HomeSceneController");
            if(homeSceneController != null)
                _homeSceneController = homeSceneController.GetComponent<HomeSceneController>();
            GameObject inGameSceneController = GameObject.Find("InGameSceneController");
            if(inGameSceneController != null)
            _inGameSceceController = inGameSceneController.GetComponent<InGameSceneController>();

            // This test uses the found home GameObject or the stored in-game controller. When
            // either is present, the 30-minute idle ReLogin timer restarts.
            if (null != homeSceneController || null != _inGameSceceController) {
                CancelInvoke("ReLogin");
                Invoke("ReLogin", 1800);
            }
        }

        /// <summary>
        /// Applies the saved sound, music and chat options. Each one defaults to on (1) when no
        /// value is saved. LoginOK calls this before entering the home scene.
        /// </summary>
        public void LoadSetting() {
            SoundManager.Instance.SoundOn = (PlayerPrefs.GetInt("Setting_Sound_On_Off", 1) == 1 ? true : false);
            SoundManager.Instance.MusicOn = (PlayerPrefs.GetInt("Setting_Music_On_Off", 1) == 1 ? true : false);

            GlobalInfo.GetInstance().gs_bOptionEmoticonAndChat = (PlayerPrefs.GetInt("Setting_Chat_On_Off", 1) == 1 ? true : false);
        }

        /// <summary>
        /// Static entry point for network code: it routes the event name to the single instance's
        /// OnNetworkEvent.
        /// </summary>
        public static void SendNetworkEvent(string gameEvent)
        {
            Instance.OnNetworkEvent(gameEvent);
        }

        /// <summary>
        /// Lazy accessor. Reading it creates an empty CheckVersionPhp when the static field is
        /// null, so reads never return null. Assigning null, as Clear does, makes the next read
        /// create a fresh object. The response properties that follow work the same way.
        /// </summary>
        public CheckVersionPhp CheckVersionPhp
        {
            get
            {
                if (GameManager._checkVersionPhp == null)
                {
                    GameManager._checkVersionPhp = new CheckVersionPhp();
                }
                return GameManager._checkVersionPhp;
            }
            set { GameManager._checkVersionPhp = value; }
        }

        public JoinMobilePhp JoinMobilePhp
        {
            get
            {
                if (GameManager._joinMobilePhp == null)
                {
                    GameManager._joinMobilePhp = new JoinMobilePhp();
                }
                return GameManager._joinMobilePhp;
            }
            set { GameManager._joinMobilePhp = value; }
        }

        public AuthMobilePhp AuthMobilePhp
        {
            get
            {
                if (GameManager._authMobilePhp == null)
                {
                    GameManager._authMobilePhp = new AuthMobilePhp();
                }
                return GameManager._authMobilePhp;
            }
            set { GameManager._authMobilePhp = value; }
        }

        public AdminRealTimeMsg AdminRealTimeMsg
        {
            get
            {
                if (GameManager._adminRealTimeMsg == null)
                {
                    GameManager._adminRealTimeMsg = new AdminRealTimeMsg();
                }
                return GameManager._adminRealTimeMsg;
            }
            set { GameManager._adminRealTimeMsg = value; }
        }

        public Auth_Res Auth_Res
        {
            get
            {
                if (GameManager._auth_Res == null)
                {
                    GameManager._auth_Res = new Auth_Res();
                }
                return GameManager._auth_Res;
            }
            set { GameManager._auth_Res = value; }
        }

        public GetGameUserMaster_Res GetGameUserMaster_Res
        {
            get
            {
                if (GameManager._getGameUserMaster_Res == null)
                {
                    GameManager._getGameUserMaster_Res = new GetGameUserMaster_Res();
                }
                return GameManager._getGameUserMaster_Res;
            }
            set { GameManager._getGameUserMaster_Res = value; }
        }

        public GetGameUserAssetInfo_Res GetGameUserAssetInfo_Res
        {
            get
            {
                if (GameManager._getGameUserAssetInfo_Res == null)
                {
                    GameManager._getGameUserAssetInfo_Res = new GetGameUserAssetInfo_Res();
                }
                return GameManager._getGameUserAssetInfo_Res;
            }
            set { GameManager._getGameUserAssetInfo_Res = value; }
        }

        public GetGameUserInfoEx_Res GetGameUserInfoEx_Res
        {
            get
            {
                if (GameManager._getGameUserInfoEx_Res == null)
                {
                    GameManager._getGameUserInfoEx_Res = new GetGameUserInfoEx_Res();
                }
                return GameManager._getGameUserInfoEx_Res;
            }
            set { GameManager._getGameUserInfoEx_Res = value; }
        }

        public GetUserIdFromFBIdList_Res GetUserIdFromFBIdList_Res
        {
            get
            {
                if (GameManager._gGetUserIdFromFBIdList_Res == null)
                {
                    GameManager._gGetUserIdFromFBIdList_Res = new GetUserIdFromFBIdList_Res( );
                }
                return GameManager._gGetUserIdFromFBIdList_Res;
            }
            set { GameManager._gGetUserIdFromFBIdList_Res = value; }
        }

        public GetFriendGameInfo_Res GetFriendGameInfo_Res
        {
            get
            {
                if (GameManager._getFriendGameInfo_Res == null)
                {
                    GameManager._getFriendGameInfo_Res = new GetFriendGameInfo_Res();
                }
                return GameManager._getFriendGameInfo_Res;
            }
            set { GameManager._getFriendGameInfo_Res = value; }
        }

        public Telsavex.Quatano.Odin.UserManager.GameUserInfoEx GameUserInfoEx
        {
            get
            {
                if (GameManager._gameUserInfoEx == null)
                {
                    GameManager._gameUserInfoEx = new Telsavex.Quatano.Odin.UserManager.GameUserInfoEx();
                }
                return GameManager._gameUserInfoEx;
            }
            set { GameManager._gameUserInfoEx = value; }
        }
        /// <summary>
        /// Unlike the properties above, the two time-attack accessors create nothing, so they
        /// return null until something assigns them.
        /// </summary>
        public GetTimeAttackBonusInfo_Res GetTimeAttackBonusInfo_Res
        {
            get
            {
                return GameManager._getTimeAttackBonusInfo_Res;
            }
            set { GameManager._getTimeAttackBonusInfo_Res = value; }
        }
        public GetTimeAttackBonusPrizeInfo_Res GetTimeAttackBonusPrizeInfo_Res
        {
            get
            {
                return GameManager._getTimeAttackBonusPrizeInfo_Res;
            }
            set { GameManager._getTimeAttackBonusPrizeInfo_Res = value; }
        }

        /// <summary>
        /// Only GetCountryCode sets this value.
        /// </summary>
        public string CountryCode
        {
            get { return countryCode; }
            private set { countryCode = value; }
        }
        /// <summary>
        /// Maps a server event name to its handler. Names must match exactly, including case, and a
        /// name that is not listed does nothing.
        /// </summary>
        private void OnNetworkEvent(string networkEvent)
        {
            if (debugGameEvents)
            {
            }

            switch (networkEvent)
            {
                // Several of the handlers in this switch only advance the title loading bar;
                // GetUserConfigEntry_Res is the one that finishes login.
                case "GMS_ServerListEx_Ans":
                    {
                        OnGMS_ServerListEx_Ans();
                        break;
                    }
                case "ESSClient_Connected":
                    {
                        OnESSClient_Connected();
                        break;
                    }
                case "InitSession_Res":
                    {
                        OnInitSession_Res();
                        break;
                    }
                case "Auth_Res":
                    {
                        OnAuth_Res();
                        break;
                    }
                case "GetGameUserMaster_Res":
                    {
                        OnGetGameUserMaster_Res();
                        break;
                    }
                case "GetGameUserAssetInfo_Res":
                    {
                        OnGetGameUserAssetInfo_Res();
                        break;
                    }
                case "GetChannelInfoListAll2_Res":
                    {
                        OnGetChannelInfoListAll2_Res();
                        break;
                    }
                case "GetUTCTime_Res":
                    {
                        OnGetUTCTime_Res();
                        break;
                    }
                case "GetPromotionInfoList_Res":
                    {
                        OnGetPromotionInfoList_Res();
                        break;
                    }
                // These names are accepted but trigger no action here.
                case "GetUserIdFromFBIdlist_Res":
                    {
                        break;
                    }
                case "GetFriendGameInfo_Req":
                    {
                        break;
                    }
                case "GetSpecialBonusInfo_Req":
                    {
                        break;
                    }
                case "GetUserTutorialInfo_Req":
                    {
                        break;
                    }
                // The user-config reply completes the login sequence through LoginOK.
                case "GetUserConfigEntry_Res":
                    {
                        OnGetUserConfigEntry_Res();
                        break;
                    }
                case "AdminRealTimeMsg_Req":
                    {
                        OnAdminRealTimeMsg_Req();
                        break;
                    }
                case "GetGameUserInfoEx_Res":
                    {
                        OnGetGameUserInfoEx_Res();
                        break;
                    }
                // From here on, each reply goes to the manager that owns its data; GameManager
                // keeps no state for these replies.
                case "GetUserProfileInfo_Res":
                    {
                        AvatarManager.Instance.OnGetUserProfileInfo_Res();
                        break;
                    }
                case "GetPurchaseInfoList_Res":
                    {
                        ShopManager.Instance.OnGetPurchaseInfoList_Res();
                        break;
                    }
                case "Free_PurchaseItem_Res":
                    {
                        ShopManager.Instance.OnFree_PurchaseItem_Res();
                        break;
                    }
                case "GetSBSecretBoxInfo_Res":
                    {
                        ShopManager.Instance.OnGetSBSecretBoxInfo_Res();
                        break;
                    }
                case "OpenSBBox_Res":
                    {
                        ShopManager.Instance.OnOpenSBBox_Res();
                        break;
                    }
                case "GetPaymentRequestId_Res":
                    {
                        ShopManager.Instance.OnGetPaymentRequestId_Res();
                        break;
                    }
                case "GetCoinMessageList_Res":
                    {
                        InventoryManager.Instance.OnGetCoinMessageList_Res();
                        break;
                    }
                case "GetItemInfoList_Res":
                    {
                        InventoryManager.Instance.OnGetItemInfoList_Res();
                        break;
                    }
                case "AcceptUserInboxMessage_Res":
                    {
                        InventoryManager.Instance.OnAcceptUserInboxMessage_Res();
                        break;
                    }
                case "AcceptCoin_Res":
                    {
                        InventoryManager.Instance.OnAcceptCoin_Res();
                        break;
                    }
                case "AcceptGiftList_Res":
                    {
                        InventoryManager.Instance.OnAcceptGiftList_Res();
                        break;
                    }
                case "AcceptSlotTournamentPrize_Res":
                    {
                        InventoryManager.Instance.OnAcceptSlotTournamentPrize_Res();
                        break;
                    }
                case "AcceptPromotionPrizeInfo_Res":
                    {
                        ContentsManager.Instance.OnAcceptPromotionPrizeInfo_Res();
                        break;
                    }
                case "GetLeaderBoardRankingInfo_Res":
                    {
                        Top100Manager.Instance.OnGetLeaderBoardRankingInfo_Res();
                        break;
                    }
                case "GetMission_Res":
                    {
                        MissionManager.Instance.OnGetMission_Res();
                        break;
                    }
                case "SkipMission_Res":
                    {
                        MissionManager.Instance.OnSkipMission_Res();
                        break;
                    }
                case "GetTable_Res":
                    {
                        LobbyManager.Instance.OnGetTable_Res();
                        break;
                    }
                case "GetLinkToken_Res":
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Guest and Facebook login share Login. The flag only changes the joinMobile URL, which
        /// sends empty Facebook fields for a guest.
        /// </summary>
        public void GuestLogin()
        {
            StartCoroutine(Login(true));
        }

        public void FacebookLogin()
        {
            StartCoroutine(Login(false));
        }

        #region PHP(IEnumerator)

        /// <summary>
        /// Logs the connect-start analytics event, then runs JoinMobile to completion. The rest of
        /// the chain continues from OnPhpJoinMobile.
        /// </summary>
        public IEnumerator Login(bool isGuest = false) {
            AnalyticsManager.Instance.SendEvent(AnalyticsEvent.TITLE_CONNECT_START);
            yield return StartCoroutine(JoinMobile(isGuest));
        }

        /// <summary>
        /// Fetches version and server settings from checkVersion.php on the target server.
        /// Time-outs, transport errors and parse failures show an error popup whose button runs
        /// OnLoginErrorHandler, which logs out. A maintenance code shows a popup with no button
        /// action, and a build older than the minimum forces a store update. Only a full pass marks
        /// the check complete and enables login.
        /// </summary>
        public IEnumerator CheckVersion()
        {

            // Same ten-second limit as the other requests: 10,000 ticks per millisecond, times
            // 1,000, times 10.
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;
            WWW checkVersionPhp = new WWW(GetCheckVersionServerUrl());
            do
            {
                yield return checkVersionPhp;

                // Elapsed time is checked each time the loop resumes. Past ten seconds the check
                // fails with CHECKVERSION_ERROR.
                if ((DateTime.Now.Ticks - startTicks) > timeOut)
                {
                    errorType = EErrorType.CHECKVERSION_ERROR;

                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                    yield break;
                }
            } while (!checkVersionPhp.isDone);

            // A non-empty error string from WWW counts as a failure; a null or empty string means
            // the download succeeded.
            if ((null != checkVersionPhp.error) && (0 < checkVersionPhp.error.Length))
            {
                errorType = EErrorType.CHECKVERSION_ERROR;

                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                yield break;
            }
            try
            {
                JsonData json = JsonMapper.ToObject(checkVersionPhp.text);

                // The explicit cast throws when errorCode is missing or not an int. That sends
                // control to the catch below, which shows the generic message.
                int errorCode = (int)json["errorCode"];
                // Code 105 is handled as maintenance. The code and the raw errorMsg are stored,
                // SetMaintenanceText formats the message for the popup, and the coroutine ends
                // there.
                if (errorCode == 105)
                {
                    CheckVersionPhp.errorCode = errorCode;
                    CheckVersionPhp.errorMsg = LitJsonHelper.to_string(json["errorMsg"]);
            
                    UIManager.ShowNotification("PopError_Title_NoneBtn", -1f, false, "", SetMaintenanceText(CheckVersionPhp.errorMsg), (UnityEngine.Events.UnityAction) null);
                    yield break;
                }

                // Any other code is stored and the version info is read, with LitJsonHelper
                // converting each field to a string or int. The baseURL read here is the prefix
                // for joinMobile, checkGDPR, updateGDPR, withdrawGDPR, authMobile,
                // checkGuestTransferInfo and checkCountryCode.
                CheckVersionPhp.errorCode = errorCode;
                CheckVersionPhp.deviceString = LitJsonHelper.to_string(json["versionInfo"]["deviceString"]);
                CheckVersionPhp.deviceOSType = LitJsonHelper.to_int(json["versionInfo"]["deviceOSType"]);
				CheckVersionPhp.minAppVersion = LitJsonHelper.to_string(json["versionInfo"]["minAppVersion"]);
				CheckVersionPhp.currAppVersion = LitJsonHelper.to_string(json["versionInfo"]["currAppVersion"]);;
				CheckVersionPhp.recomAppVersion = LitJsonHelper.to_string(json["versionInfo"]["recomAppVersion"]);;
                CheckVersionPhp.minAppVersionNum = LitJsonHelper.to_int(json["versionInfo"]["minAppVersionNum"]);
                CheckVersionPhp.curAppVersionNum = LitJsonHelper.to_int(json["versionInfo"]["currAppVersionNum"]);
                CheckVersionPhp.recomAppVersionNum = LitJsonHelper.to_int(json["versionInfo"]["recomAppVersionNum"]);
                CheckVersionPhp.serviceZone = LitJsonHelper.to_string(json["serviceZone"]);
                CheckVersionPhp.serviceStatus = LitJsonHelper.to_int(json["serviceStatus"]);
                CheckVersionPhp.maintenanceRemainingTime = LitJsonHelper.to_int(json["maintenanceRemainingTime"]);
                CheckVersionPhp.storeURL = LitJsonHelper.to_string(json["storeURL"]);
				CheckVersionPhp.baseURL = LitJsonHelper.to_string(json["baseUrl"]);
				CheckVersionPhp.supportURL = LitJsonHelper.to_string(json["supportURL"]);
				CheckVersionPhp.helpURL = LitJsonHelper.to_string(json["helpURL"]);
                CheckVersionPhp.mobileResourceVersion = LitJsonHelper.to_int(json["mobileResourceVersion"]);
                CheckVersionPhp.mobileResourceURL = LitJsonHelper.to_string(json["mobileResourceUrl"]);
                CheckVersionPhp.mobileAssetBundleUrl = LitJsonHelper.to_string(json["mobileAssetBundleUrl"]);
                CheckVersionPhp.serverIP = LitJsonHelper.to_string(json["serverIp"]);
                CheckVersionPhp.serverPort = LitJsonHelper.to_int(json["serverPort"]);
                CheckVersionPhp.fbScope = LitJsonHelper.to_string(json["fbScope"]);
                CheckVersionPhp.localBillingUrl = LitJsonHelper.to_string(json["localBillingUrl"]);
                CheckVersionPhp.clientIP = LitJsonHelper.to_string(json["clientIP"]);
                // OnPhpAuthMobile later connects to the gateway address and port read here.
                CheckVersionPhp.wsGatewayIP = LitJsonHelper.to_string(json["wsGatewayIP"]);
                CheckVersionPhp.wsGatewayPort = LitJsonHelper.to_int(json["wsGatewayPort"]);
                CheckVersionPhp.paymentPHP = LitJsonHelper.to_int(json["paymentPHP"]);

                // Compares minAppVersionNum with the installed version as IsUpdate encodes it.
                // When the app is older, the update popup's action opens storeURL and quits the
                // app.
                if (IsUpdate(CheckVersionPhp.minAppVersionNum))
                {
                    errorType = EErrorType.VERSION_ERROR;
                    UIManager.ShowNotification("PopUpdateNewVersion", -1f, false, "", "", null, () =>
                    {
                        OpenUrl(CheckVersionPhp.storeURL);
                        Application.Quit();
                    });

                    yield break;
                }

                // Success path: the flag is set, the title buttons are enabled, and the country
                // lookup starts in its own coroutine.
                completedCheckVersion = true;
                checkVersionPhp.Dispose();
                OnPhpCheckVersion();
                StartCoroutine(GetCountryCode());
            }
            catch
            {
                errorType = EErrorType.CHECKVERSION_ERROR;
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
            }
        }

        /// <summary>
        /// Builds the maintenance text from errorMsg, a JSON object keyed by language. It returns
        /// an empty string for null or empty input, and for any parse failure such as a missing
        /// language key or a bad time field.
        /// </summary>
        private string SetMaintenanceText(string msg) {
            if (string.IsNullOrEmpty(msg)) {
                return string.Empty;
            } 
            // Korean, Italian, German and French map to their two-letter keys; every other system
            // language reads the "default" entry.
            var language = Application.systemLanguage.ToString();
            switch (language) {
                case "Korean":
                    language = "ko";
                    break;
                case "Italian":
                    language = "it";
                    break;
                case "German":
                    language = "de";
                    break;
                case "French":
                    language = "fr";
                    break;
                default :
                    language = "default";
                    break;
            }

            try
            {
                JsonData json = JsonMapper.ToObject(msg);

                var message = LitJsonHelper.to_string(json[language]);

                // The message is split on "{": piece 0 is the text, and pieces 1 and 2 hold the
                // start and end times. Rejoining the text lines, each with a newline in front,
                // only adds one extra newline at the start, and the final Trim removes it.
                var splitMsg = message.Split('{');
                var messageList = splitMsg[0].Split('\n');
                var maintenanceText = string.Empty;
                for (int i = 0; i < messageList.Length; i ++) {
                    maintenanceText = maintenanceText + "\n" + messageList[i];
                }
                
                // Each time piece is split on "-", ":" and space, and its first six parts must
                // parse as integers: year, month, day, hour, minute and second. A piece with fewer
                // parts, or a non-numeric value among those six, throws, and the method returns
                // empty.
                var arrTime = splitMsg[1].Split('-', ':',' ' );
                var arrTime2 = splitMsg[2].Split('-',':', ' ');

                var iArrTime = int.Parse(arrTime[0]);
                var iArrTime1 = int.Parse(arrTime[1]);
                var iArrTime2 = int.Parse(arrTime[2]);
                var iArrTime3 = int.Parse(arrTime[3]);
                var iArrTime4 = int.Parse(arrTime[4]);
                var iArrTime5 = int.Parse(arrTime[5]);

                var iArr2Time = int.Parse(arrTime2[0]);
                var iArr2Time1 = int.Parse(arrTime2[1]);
                var iArr2Time2 = int.Parse(arrTime2[2]);
                var iArr2Time3 = int.Parse(arrTime2[3]);
                var iArr2Time4 = int.Parse(arrTime2[4]);
                var iArr2Time5 = int.Parse(arrTime2[5]);

                // Both times are read as UTC and shown in the device's local time as yyyy-MM-dd
                // HH:mm:ss. The result has the text, the start time, a "~" line and the end time
                // on separate lines.
                var tiemSendA = new DateTime(iArrTime, iArrTime1, iArrTime2, iArrTime3, iArrTime4, iArrTime5, DateTimeKind.Utc);
                var tiemSendB = new DateTime(iArr2Time, iArr2Time1, iArr2Time2, iArr2Time3, iArr2Time4, iArr2Time5, DateTimeKind.Utc);
                maintenanceText = maintenanceText + "\n" + tiemSendA.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") + "\n~\n"+ tiemSendB.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                
                return maintenanceText.Trim() ;
            
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Registers or looks up the account through joinMobile.php. It stores uid, accountSite,
        /// pOdinAccessToken and udid on JoinMobilePhp for the GDPR and auth requests that follow.
        /// </summary>
        IEnumerator JoinMobile(bool isGuest)
        {
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;

            WWW joinMobilePhp = new WWW(GetJoinMobileUrl(isGuest));
            startTicks = DateTime.Now.Ticks;
            do
            {
                yield return joinMobilePhp;

                // A time-out is marked JOIN_ERROR. The transport, error-code and parse failures
                // below do not set errorType, but OnLoginErrorHandler logs out for every type.
                if ((DateTime.Now.Ticks - startTicks) > timeOut)
                {
                    errorType = EErrorType.JOIN_ERROR;

                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                    yield break;
                }
            } while (!joinMobilePhp.isDone);

            if ((null != joinMobilePhp.error) && (0 < joinMobilePhp.error.Length))
            {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

                yield break;
            }

            try
            {
                JsonData json = JsonMapper.ToObject(joinMobilePhp.text);

                int errorCode = (int)json["errorCode"];
                // Any non-zero errorCode ends the login with the generic error popup.
                if (errorCode != 0)
                {
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

                    yield break;
                }
                // The managed-UID flag on the player info is set before the fields are read, so it
                // is already true if parsing then fails.
                GlobalInfo.GetInstance().gs_oMyInfo.gs_isManagedUID = true;
                JoinMobilePhp.uid = LitJsonHelper.to_string(json["uid"]);
                JoinMobilePhp.accountSite = LitJsonHelper.to_int(json["accountSite"]);
                JoinMobilePhp.pOdinAccessToken = LitJsonHelper.to_string(json["pOdinAccessToken"]);
                JoinMobilePhp.udid = LitJsonHelper.to_string(json["udid"]);

                // OnPhpJoinMobile advances the loading bar and starts CheckGDPR on the title path.
                joinMobilePhp.Dispose();
                OnPhpJoinMobile();
            }
            catch
            {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
            }
        }

        /// <summary>
        /// Starts CheckGDPR. isLobby false means the title login path; true means a re-check from
        /// the home scene.
        /// </summary>
        public void DelayCheckGDPR(bool isLobby = false) {
            StartCoroutine(CheckGDPR(isLobby));
        }

        /// <summary>
        /// For a country that passes CheckGDPRCountries, it asks checkGDPR.php for the user's
        /// consent strings. On the title path it then either opens the privacy popup or goes on to
        /// AuthMobile. On the lobby path it may show the lobby privacy popup and passes a flag to
        /// the home scene's CheckGDPR. Other countries skip the request.
        /// </summary>
        IEnumerator CheckGDPR(bool isLobby = false) {
            if (CheckGDPRCountries()) {
                long second = TimeSpan.TicksPerMillisecond * 1000;
                long timeOut = second * 10;
                long startTicks = DateTime.Now.Ticks;

                WWW checkGDPRPhp = new WWW(GetCheckGDPRUrl());
                startTicks = DateTime.Now.Ticks;
                do {
                    yield return checkGDPRPhp;

                    if ((DateTime.Now.Ticks - startTicks) > timeOut) {
                        errorType = EErrorType.JOIN_ERROR;

                        UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                        yield break;
                    }
                } while (!checkGDPRPhp.isDone);

                if ((null != checkGDPRPhp.error) && (0 < checkGDPRPhp.error.Length))
                {
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

                    yield break;
                }

                try {
                    JsonData json = JsonMapper.ToObject(checkGDPRPhp.text);

                    int errorCode = (int)json["errorCode"];
                    bool optionalDone = false;

                    if (errorCode != 0) {
                        UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
                        yield break;
                    }

                    // A missing or non-string field throws in the cast and is read as empty, so a
                    // missing field counts the same as an empty value.
                    string essentialGDPR;
                    try {
                        essentialGDPR = (string)json["essentialGDPR"];
                    } catch {
                        essentialGDPR = string.Empty;
                    }

                    string optionalGDPR;
                    try {
                        optionalGDPR = (string)json["optionalGDPR"];
                    } catch {
                        optionalGDPR = string.Empty;
                    }

                    // An empty essentialGDPR sets optionalDone. On the title path that value opens
                    // the title privacy popup. On the lobby path it skips the lobby popup and
                    // sends false to the home scene.
                    if (string.IsNullOrEmpty(essentialGDPR)) {
                        optionalDone = true;
                    }

                    // Lobby path: with a non-empty essentialGDPR, the loading overlay is hidden
                    // and the lobby privacy popup shows both strings. The home scene receives
                    // !optionalDone, and the chain stops here.
                    if (isLobby) {
                        if (!optionalDone) {
                            LoadingManager.Instance.HideLoading();

                            UIManager.ShowNotification("PopPrivacy_Lobby", -1f, false, essentialGDPR, optionalGDPR, null);
                        }
                        
                        if (null != Instance._homeSceneController) {
                            Instance._homeSceneController.CheckGDPR(!optionalDone);
                        }
                        checkGDPRPhp.Dispose();
                        yield break;
                    }

                    // Only the title path reaches this point, because the lobby branch above has
                    // already returned.
                    checkGDPRPhp.Dispose();
                    if (!isLobby) {
                        OnPhpCheckGDPR(optionalDone);
                    }
                } catch {
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
                }
            } else {
                if (!isLobby) {
                    OnPhpCheckGDPR(false);
                } else if (null != Instance._homeSceneController) {
                    Instance._homeSceneController.CheckGDPR(false);
                }
            }
        }

        /// <summary>
        /// Starts UpdateGDPR. isTitle true means the login chain goes on to AuthMobile after a
        /// successful update.
        /// </summary>
        public void DelayUpdateGDPR(bool isRequired, bool isOptional, bool isTitle) {
            StartCoroutine(UpdateGDPR(isRequired, isOptional, isTitle));
        }

        /// <summary>
        /// Sends the two consent choices to updateGDPR.php as 1 or 0. Any failure shows the error
        /// popup that logs out.
        /// </summary>
        IEnumerator UpdateGDPR(bool isRequired, bool isOptional, bool isTitle)
        {
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;

            WWW updateGDPRPhp = new WWW(GetUpdateGDPRUrl(isRequired, isOptional));
            startTicks = DateTime.Now.Ticks;
            do
            {
                yield return updateGDPRPhp;

                if ((DateTime.Now.Ticks - startTicks) > timeOut)
                {
                    errorType = EErrorType.JOIN_ERROR;

                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                    yield break;
                }
            } while (!updateGDPRPhp.isDone);

            if ((null != updateGDPRPhp.error) && (0 < updateGDPRPhp.error.Length))
            {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);


                yield break;
            }

            try {
                JsonData json = JsonMapper.ToObject(updateGDPRPhp.text);

                int errorCode = (int)json["errorCode"];
                if (errorCode != 0) {

                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
                    yield break;
                }

                updateGDPRPhp.Dispose();

                // When isTitle is false, a successful update ends here with no further step.
                if (isTitle) {
                    OnPhpUpdateGDPR();
                }
            } catch {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
            }
        }

        /// <summary>
        /// On the title path, a finished GDPR update resumes login with AuthMobile.
        /// </summary>
        void OnPhpUpdateGDPR() {
            DelayAuthMobile();
        }


        /// <summary>
        /// Login-path AuthMobile call. It uses the current push setting and, because isSendToken is
        /// false, continues to OnPhpAuthMobile on success.
        /// </summary>
        void DelayAuthMobile() {
            StartCoroutine(AuthMobile(isPushOn, false));
        }

        /// <summary>
        /// Updates the push setting and calls authMobile.php again so the server gets the new token
        /// state. With isSendToken true the reply is stored but the login chain does not restart,
        /// and a parse failure shows no popup.
        /// </summary>
        public void SendToken(bool isOn) {
            isPushOn = isOn;
            StartCoroutine(AuthMobile(isOn, true));
        }

        /// <summary>
        /// Calls authMobile.php with the account data from JoinMobile. It stores the returned uid,
        /// account fields, both access tokens, udid and webAccessKey on AuthMobilePhp, and the uid
        /// also becomes the player ID in GlobalInfo.
        /// </summary>
        IEnumerator AuthMobile(bool isDeviceToken, bool isSendToken)
        {
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;

            // isDeviceToken is the push setting: the device token read from ReadyNotification is
            // sent only when it is on.
            WWW authMobilePhp = new WWW(GetAuthMobileUrl(isDeviceToken));
            startTicks = DateTime.Now.Ticks;
            do
            {
                yield return authMobilePhp;

                if ((DateTime.Now.Ticks - startTicks) > timeOut)
                {
                    // Unlike the other requests, a time-out here leaves errorType unchanged.
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                    yield break;
                }
            } while (!authMobilePhp.isDone);

            if ((null != authMobilePhp.error) && (0 < authMobilePhp.error.Length))
            {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

                yield break;
            }

            try
            {
                JsonData json = JsonMapper.ToObject(authMobilePhp.text);

                int errorCode = (int)json["errorCode"];
                // A non-zero errorCode shows a fixed English message with no button action, so
                // this popup leads to no logout, on both the login and token paths.
                if (errorCode != 0)
                {
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", "Error authMobile.php. ", null);
                    yield break;
                }

                AuthMobilePhp.uid = LitJsonHelper.to_string(json["uid"]);
                AuthMobilePhp.accountSite = LitJsonHelper.to_int(json["accountSite"]);
                AuthMobilePhp.accountStatus = LitJsonHelper.to_int(json["accountStatus"]);
                AuthMobilePhp.pOdinAccessToken = LitJsonHelper.to_string(json["pOdinAccessToken"]);
                AuthMobilePhp.odinAccessToken = LitJsonHelper.to_string(json["odinAccessToken"]);
                AuthMobilePhp.udid = LitJsonHelper.to_string(json["udid"]);
                AuthMobilePhp.webAccessKey = LitJsonHelper.to_int(json["webAccessKey"]);

                GlobalInfo.GetInstance().gs_oMyInfo.gs_strPlayerID = AuthMobilePhp.uid;

                authMobilePhp.Dispose();
            }
            catch
            {
                // Parse failures are reported only on the login path. Either way the coroutine
                // ends before OnPhpAuthMobile.
                if (!isSendToken)
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", "Auth Mobile Parse Failure", null);
                yield break;
            }

            // The login chain continues only when the call came from the login path.
            if (!isSendToken)
                OnPhpAuthMobile();
        }

        /// <summary>
        /// Every error type, including any not listed, ends in LogOut, which resets all state and
        /// starts again at the version check.
        /// </summary>
        public void OnLoginErrorHandler()
        {
            if (errorType == EErrorType.CHECKVERSION_ERROR)
            {
                Instance.LogOut();
            }
            else if (errorType == EErrorType.JOIN_ERROR)
            {
                Instance.LogOut();
            }
            else if (errorType == EErrorType.JOIN_ERROR)
            {
                Instance.LogOut();
            }
            else
            {
                Instance.LogOut();
            }
        }

        public void DelayWithdrawGDPR() {
            StartCoroutine(WithdrawGDPR());
        }

        /// <summary>
        /// After a two-second wait, sends the account's withdrawal of consent to withdrawGDPR.php,
        /// using account data from GetGameUserMaster_Res. On success it clears friend gifts and
        /// logs out.
        /// </summary>
        IEnumerator WithdrawGDPR()
        {
            yield return new WaitForSeconds(2f);
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;

            WWWForm form = new WWWForm();
            // These fields are read after the wait, so they reflect the user master at that time.
            // The Facebook token is sent only for a Facebook login and is empty otherwise.
            form.AddField("uid", GetGameUserMaster_Res.gameUserMaster.userId.userKey.uid.ToString());
            form.AddField("accountSite", GetGameUserMaster_Res.gameUserMaster.userId.accountSite.ToString());
            form.AddField("clientIP", GetGameUserMaster_Res.gameUserMaster.userId.userKey.clientIP);
            form.AddField("fbid", GetGameUserMaster_Res.gameUserMaster.userId.fbid);
            form.AddField("fbAccessToken", SocialManager.Instance.loginCode == ELoginCode.Facebook ? SocialManager.Instance.facebookLogin.GetAccessToken() : string.Empty);

            // The form is posted, and the URL from GetWithdrawGDPRUrl also carries uid, fbid,
            // accountSite and a UTC time stamp.
            WWW withdrawGDPRPhp = new WWW(GetWithdrawGDPRUrl(), form);
            startTicks = DateTime.Now.Ticks;
            do
            {
                yield return withdrawGDPRPhp;

                if ((DateTime.Now.Ticks - startTicks) > timeOut)
                {
                    errorType = EErrorType.JOIN_ERROR;

                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("785"), null, OnLoginErrorHandler);

                    yield break;
                }
            } while (!withdrawGDPRPhp.isDone);

            if ((null != withdrawGDPRPhp.error) && (0 < withdrawGDPRPhp.error.Length))
            {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

                yield break;
            }

            try {
                JsonData json = JsonMapper.ToObject(withdrawGDPRPhp.text);

                int errorCode = (int)json["errorCode"];
                if (errorCode != 0) {
                    UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

                    yield break;
                }

                withdrawGDPRPhp.Dispose();

                InventoryManager.Instance.ClearFriendGift();

                Instance.LogOut();
            } catch {
                UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);
            }

            // Reached after success or after a parse failure. The early exits above return before
            // the loading overlay is hidden.
            LoadingManager.Instance.HideLoading();
        }

        #endregion
        
        /// <summary>
        /// Returns true for a fixed list of two-letter country codes, and also for an empty code.
        /// So when GetCountryCode has not set a value, the GDPR check still runs.
        /// </summary>
        public bool CheckGDPRCountries() {
            return (
                "GR" == countryCode ||
                "NL" == countryCode ||
                "DK" == countryCode ||
                "DE" == countryCode ||
                "LV" == countryCode ||
                "RO" == countryCode ||
                "LU" == countryCode ||
                "LT" == countryCode ||
                "MT" == countryCode ||
                "BE" == countryCode ||
                "BG" == countryCode ||
                "SE" == countryCode ||
                "ES" == countryCode ||
                "SK" == countryCode ||
                "SI" == countryCode ||
                "IE" == countryCode ||
                "EE" == countryCode ||
                "AT" == countryCode ||
                "IT" == countryCode ||
                "CZ" == countryCode ||
                "HR" == countryCode ||
                "CY" == countryCode ||
                "PT" == countryCode ||
                "PL" == countryCode ||
                "FR" == countryCode ||
                "FI" == countryCode ||
                "HU" == countryCode ||
                "GB" == countryCode ||
                "VG" == countryCode ||
                "KR" == countryCode ||
                string.Empty == countryCode
                );
        }

        /// <summary>
        /// Calls checkGuestTransferInfo.php for guest logins and waits up to ten seconds. The reply
        /// is not read, and no error is shown.
        /// </summary>
        IEnumerator GuestTransferInfo() {
            long second = TimeSpan.TicksPerMillisecond * 1000;
            long timeOut = second * 10;
            long startTicks = DateTime.Now.Ticks;
            WWW guestTransferInfoPhp = new WWW(GetGuestTransferInfoServerUrl());
            do {
                yield return guestTransferInfoPhp;

                if ((DateTime.Now.Ticks - startTicks) > timeOut) {
                    yield break;
                }
            } while (!guestTransferInfoPhp.isDone);
        }

        /// <summary>
        /// Returns the app to a logged-out title state. It sets the flag, hides loading, clears
        /// every feature manager and turns off NetworkManager relogin. It then disconnects the ESS
        /// client if connected, clears NetworkManager, GlobalInfo and this object, loads the title
        /// scene and starts a new CheckVersion.
        /// </summary>
        public void LogOut()
        {
            isLogout = true;
            LoadingManager.Instance.HideLoading();

            AvatarManager.Instance.Clear();
            CoinManager.Instance.Clear();
            ContentsManager.Instance.Clear();
            FriendManager.Instance.Clear();
            InventoryManager.Instance.Clear();
            LeagueManager.Instance.Clear();
            LobbyManager.Instance.Clear();
            LoadingManager.Instance.Clear();
            MissionManager.Instance.Clear();
            PromotionManager.Instance.Clear();
            TutorialManager.Instance.Clear();
            ShopManager.Instance.Clear();
            SocialManager.Instance.Clear();
            Top100Manager.Instance.Clear();

            // The relogin flag is cleared before the disconnect, so anything that reads it during
            // the disconnect sees false.
            NetworkManager.Instance._doReLogin = false;
            if (NetworkManager.Instance.ESSClient.IsConnected)
            {
                NetworkManager.Instance.ESSClient.Disconnect("logout");
            }
            NetworkManager.Instance.Clear();

            // Clear GlobalInfo(Singleton)
            GlobalInfo.GetInstance().Clear();

            // Clear GameManager(Singleton)
            Clear();

            LoadScene_Title();

            // Restarting the version check refills the server settings that Clear dropped along
            // with CheckVersionPhp.
            StartCoroutine(CheckVersion());
        }

        /// <summary>
        /// Clears the stored response objects in place and drops the version, join and auth data;
        /// the lazy properties create empty replacements on the next read. The time-attack
        /// responses and CountryCode are left as they are.
        /// </summary>
        public void Clear() {
            GetFriendGameInfo_Res.Clear();
            GetUserIdFromFBIdList_Res.Clear();
            GetGameUserAssetInfo_Res.Clear();
            prevGameUserAssetInfo_Res = null;
            GetGameUserInfoEx_Res.Clear();
            GetGameUserMaster_Res.Clear();
            Auth_Res.Clear();

            // Assigning null goes through the property setters to the static fields.
            CheckVersionPhp = null;
            JoinMobilePhp = null;
            AuthMobilePhp = null;
        }


        /// <summary>
        /// Requests the title scene through the UIManager game event LoadSceneAsync_Name_Title.
        /// </summary>
        public void LoadScene_Title()
        {
            UIManager.SendGameEvent("LoadSceneAsync_Name_Title");
        }

        #endregion

        /// <summary>
        /// Builds the checkVersion.php URL on the configured target server. Unlike the later URLs
        /// it does not use baseURL, because this request is what supplies it. It sends the device
        /// version, current UTC time, market type, device OS, app version and udid.
        /// </summary>
        private string GetCheckVersionServerUrl()
        {
            string value = string.Format("{0}/casinostar/mobile/checkVersion.php", BRATAZAEnvironment.Instance.TargetServer );
            value += string.Format("?deviceVersion={0}", SocialManager.Instance.GetDeviceVersion());
            value += string.Format("&date={0}", Utility.ToUtcTime(TimeManager.Instance.GetCurrentUtcTime()));
            value += string.Format("&marketType={0}", SocialManager.Instance.GetMarketType(false));
            value += string.Format("&deviceOS={0}", SocialManager.Instance.GetDeviceOS());
            value += string.Format("&appVersion={0}", GetAppVersion());
            value += string.Format("&udid={0}", SocialManager.Instance.GetUdid());

            return value;
        }

        /// <summary>
        /// Query for checkGuestTransferInfo.php: the joinMobile uid, the market type, the Android
        /// ID, a keychainid of 0 and the current UTC time.
        /// </summary>
        private string GetGuestTransferInfoServerUrl() {
            string value = string.Format("{0}checkGuestTransferInfo.php", CheckVersionPhp.baseURL);
            value += string.Format("?uid={0}", JoinMobilePhp.uid);      // required
            value += string.Format("&marketType={0}", SocialManager.Instance.GetMarketType(false));     
            value += string.Format("&androidid={0}", SocialManager.Instance.GetAndroidID());     
            value += string.Format("&keychainid={0}", 0);     
            value += string.Format("&regDate={0}", DateTime.UtcNow.ToString("yyyyMMddhhmmss"));  

            return value;
        }

        /// <summary>
        /// For a guest, the Facebook token and id are empty. The token and device model are
        /// URI-escaped, and the country code comes from the telephony lookup, not from CountryCode.
        /// </summary>
        private string GetJoinMobileUrl(bool isGuest) {
            string value = string.Format("{0}joinMobile.php", CheckVersionPhp.baseURL);
            value += string.Format("?udid={0}", SocialManager.Instance.GetUdid());  
            value += string.Format("&ref_arg1={0}", "");
            value += string.Format("&deviceOS={0}", SocialManager.Instance.GetDeviceOS());  
            value += string.Format("&fbAccessToken={0}", Uri.EscapeUriString(isGuest ? string.Empty : SocialManager.Instance.facebookLogin.GetAccessToken()));  
            value += string.Format("&marketType={0}", SocialManager.Instance.GetMarketType(false));
            value += string.Format("&fbid={0}", isGuest ? string.Empty : SocialManager.Instance.facebookLogin.GetId());
            value += string.Format("&deviceModel={0}", Uri.EscapeUriString(SystemInfo.deviceModel));
            value += string.Format("&countryCode={0}", NativeExtensions.GetISOCountryCodeByTelephony());
            value += string.Format("&ref={0}", "bookmarks");

            return value;
        }

        /// <summary>
        /// Uses the uid from JoinMobile, so CheckVersion and JoinMobile must both have run first.
        /// </summary>
        private string GetCheckGDPRUrl() {
            return CheckVersionPhp.baseURL + "checkGDPR.php?uid=" + JoinMobilePhp.uid;
        } 

        /// <summary>
        /// Consent flags are sent as 1 or 0, with the current UTC time as regDate.
        /// </summary>
        private string GetUpdateGDPRUrl(bool isRequired, bool isOptional) {
            string value = CheckVersionPhp.baseURL + "updateGDPR.php";
            value += "?uid=" + JoinMobilePhp.uid;
            value += "&essentialGDPR=" + (isRequired ? "1" : "0");
            value += "&optionalGDPR=" + (isOptional ? "1" : "0");
            value += "&regDate=" + DateTime.UtcNow.ToString("yyyyMMddhhmmss");
          
            return value;
        } 

        /// <summary>
        /// The fbid comes from the Facebook login and accountSite from the user master.
        /// </summary>
        private string GetWithdrawGDPRUrl() {
            string value = CheckVersionPhp.baseURL + "withdrawGDPR.php";
            value += "?uid=" + JoinMobilePhp.uid;
            value += "&fbid=" + SocialManager.Instance.facebookLogin.GetId();
            value += "&accountSite=" + GetGameUserMaster_Res.gameUserMaster.userId.accountSite.ToString();
            value += "&regDate=" + DateTime.UtcNow.ToString("yyyyMMddhhmmss");

            return value;
        } 

        /// <summary>
        /// The device token is escaped before it is added, and only with isDeviceToken (push on);
        /// else the field is empty. The uid and access token come from the joinMobile reply.
        /// </summary>
        private string GetAuthMobileUrl(bool isDeviceToken)
        {
            // Values that can contain spaces or symbols are URI-escaped. The udid, market type,
            // device OS and uid are added unchanged.
            string value = CheckVersionPhp.baseURL + "authMobile.php";

            string deviceToken = isDeviceToken ? Uri.EscapeUriString(ReadyNotification.Instance.GetDeviceToken()) : string.Empty;
            value += string.Format("?deviceVersion={0}", Uri.EscapeUriString(SocialManager.Instance.GetDeviceVersion()));
            value += string.Format("&deviceLang={0}", Uri.EscapeUriString(LocalizationManager.CurrentLanguageCode));
            value += string.Format("&marketType={0}", SocialManager.Instance.GetMarketType(false));
            value += string.Format("&deviceOS={0}", SocialManager.Instance.GetDeviceOS());
            value += string.Format("&udid={0}", SocialManager.Instance.GetUdid());
            value += string.Format("&deviceToken={0}", deviceToken);
            value += string.Format("&pOdinAccessToken={0}", Uri.EscapeUriString(JoinMobilePhp.pOdinAccessToken));
            value += string.Format("&appVersion={0}", Uri.EscapeUriString(GetAppVersion()));
            value += string.Format("&deviceName={0}", Uri.EscapeUriString(SystemInfo.deviceName));
            value += string.Format("&uid={0}", JoinMobilePhp.uid);

            return value;
        }

        /// <summary>
        /// Returns the build's version string, or an empty string if reading it throws.
        /// </summary>
        public string GetAppVersion()
        {
            try
            {
                return Application.version;
            }
            catch
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// Takes the first space-separated word of the given name, or of the user master's name
        /// when none is given, and passes it through AppendEllipsisIfNeeded with a limit of 20. For
        /// "first last" the result is built from "first".
        /// </summary>
        public string GetName(string name = null)
        {
            if (name == null)
            {
                name = GetGameUserMaster_Res.gameUserMaster.userId.name;
            }

            string[] n1 = name.Split(' ');
            if (n1[0] != null)
                name = n1[0];

            return Utility.AppendEllipsisIfNeeded(name, 20);
        }

        /// <summary>
        /// Encodes the app version "a.b.c" as a×1,000,000 + b×1,000 + c and returns true when the
        /// server minimum is larger. For 1.2.3 the code is 1,002,003, so a minimum of 1,003,000
        /// forces an update and a minimum of 1,002,003 does not. A version with fewer than three
        /// parts, or a non-numeric part, throws and returns false.
        /// </summary>
        public bool IsUpdate(int minVer)
        {
            try
            {
                int curVerCode;
                string[] splitVer = GetAppVersion().Split('.');

                curVerCode = int.Parse(splitVer[0]) * 1000000 + int.Parse(splitVer[1]) * 1000 + int.Parse(splitVer[2]);

                if (minVer > curVerCode)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Once the version check passes, the title scene advances its loading bar and enables the
        /// guest and Facebook login buttons.
        /// </summary>
        private void OnPhpCheckVersion()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();

                _titleSceneController._guestButton.interactable = true;
                _titleSceneController._faceBookButton.interactable = true;
            }
        }

        private void OnPhpJoinMobile() {
            if (_titleSceneController) {
				_titleSceneController.UpdateLoadingBar();
            }

            // On the title path, the GDPR check follows JoinMobile.
            DelayCheckGDPR(false);
        }

        /// <summary>
        /// isPopup true shows the title privacy popup and pauses the chain; false continues to
        /// AuthMobile.
        /// </summary>
        private void OnPhpCheckGDPR(bool isPopup) {
            if (isPopup) {
                if (null != _titleSceneController) {
                    _titleSceneController.ShowPopup_PrivacyTitle();
                }
            } else {
                DelayAuthMobile();
            }
        }

        /// <summary>
        /// Runs after authMobile succeeds. Guests also make the transfer info call. The gateway
        /// connection then opens with the address and port from CheckVersion, and the connect,
        /// close and error handlers are attached.
        /// </summary>
        public void OnPhpAuthMobile()
        {
            if (_titleSceneController) {
				_titleSceneController.UpdateLoadingBar();
            }

            if (SocialManager.Instance.loginCode == ELoginCode.Guest) {
                StartCoroutine(GuestTransferInfo());
            }

            NetworkManager.Instance.GLSClient.Connect(CheckVersionPhp.wsGatewayIP, CheckVersionPhp.wsGatewayPort, CheckVersionPhp.wsGatewayIP, 14200);
            NetworkManager.Instance.GLSClient.Connected += GLSClient_Connected;
            NetworkManager.Instance.GLSClient.Closed += GLSClient_Closed;
            NetworkManager.Instance.GLSClient.Error += GLSClient_Error;
        }

        /// <summary>
        /// When the gateway connects, this advances the title loading bar and sends a
        /// GMS_ServerListEx_Req built from fixed values.
        /// </summary>
        private void GLSClient_Connected(object sender, EventArgs e)
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }

            GMS_ServerListEx_Req req = new GMS_ServerListEx_Req()
            {
                nRequestServerCmdType = 0,
                nMaxServer = 1,
                nKind = 1501,
                nMajorVer = 0u,
                nMinorVer = 0u,
                nBuildVer1 = 0u,
                nBuildVer2 = 0u
            };
            NetworkManager.Instance.GLSClient.Send(req);
        }

        private void GLSClient_Closed(object sender, EventArgs e, string reason)
        {

        }

        /// <summary>
        /// An error whose message is exactly the "already been established" text is ignored. Any
        /// other gateway error shows the error popup that logs out.
        /// </summary>
        private void GLSClient_Error(object sender, ErrorEventArgs e)
        {
            if ("A WebSocket connection has already been established." == e.Message)
            {
                return;
            }

            UIManager.ShowNotification("PopError_Title_OneBtn", -1f, false, "", LocalizationManager.GetTranslation("158"), null, OnLoginErrorHandler);

        }

        void OnGMS_ServerListEx_Ans()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }

        void OnESSClient_Connected()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }

        void OnInitSession_Res()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }

        /// <summary>
        /// During a relogin the title loading bar is left alone.
        /// </summary>
        void OnAuth_Res()
        {
            if (NetworkManager.Instance._doReLogin)
            {
                return;
            }

            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }

        /// <summary>
        /// Runs after a game, on the home scene. It updates the league bar and popups, checks lobby
        /// unlocks from the previous level to the current one, and shows unrewarded weekly or daily
        /// mission popups. It also shows a level-up popup when a notification is pending, then
        /// stores the current asset info as the previous one for next time.
        /// </summary>
        public void GameResultProcess()
        {
            ShowLeagueStatus();

            ContentsManager.Instance.CheckLobbyUnlock(prevGameUserAssetInfo_Res.gameUserAssetInfo.level, GetGameUserAssetInfo_Res.gameUserAssetInfo.level);

            if (MissionManager.Instance.IsWeeklyMissionComplete && !MissionManager.Instance.IsRewardWeeklyMission)
            {
                _homeSceneController.ShowPopup_MissionComplete("WeeklyMission");
            }
            if (MissionManager.Instance.IsTodayMissionComplete && !MissionManager.Instance.IsRewardTodayMission)
            {
                _homeSceneController.ShowPopup_MissionComplete("TodayMission");
            }

            if (ContentsManager.Instance.payLevelUpReward_ntf != null)
            {
                _homeSceneController.ShowPopup_LevelUp();
            }
            // Stores the same response reference, so the next call compares against the level as
            // of this game.
            prevGameUserAssetInfo_Res = GetGameUserAssetInfo_Res;
        }

        void OnGetGameUserMaster_Res()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }

        /// <summary>
        /// Requests asset info for the authenticated uid, converted to a 64-bit number, together
        /// with the caller's sequence key.
        /// </summary>
        public void GetGameUserAssetInfo(uint seqKey)
        {
            GetGameUserAssetInfo_Req req = new GetGameUserAssetInfo_Req()
            {
                seqKey = seqKey,
                userKey = new Telsavex.Quatano.Odin.UserManager.UserKey()
                {
                    uid = Convert.ToInt64(GameManager.Instance.Auth_Res.uid)
                }
            };

            NetworkManager.Instance.ESSClient.Send(req);
        }

        /// <summary>
        /// On the title scene this advances the loading bar. On the home scene it refreshes the
        /// level display and passes null to CoinManager.SetNoEffectMoney.
        /// </summary>
        void OnGetGameUserAssetInfo_Res()
        {

            if (null != _titleSceneController) {
                _titleSceneController.UpdateLoadingBar();
            }

            if (null != _homeSceneController) {
                _homeSceneController.SetLevel();

                CoinManager.Instance.SetNoEffectMoney(null);
            }
        }

        void OnGetChannelInfoListAll2_Res()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }

        /// <summary>
        /// Besides updating the loading bar, sends one analytics event when the account's age falls
        /// within a one-day window at day 1, 3, 7, 14, 30 or 60.
        /// </summary>
        void OnGetUTCTime_Res()
        {
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }

            // The age is the current UTC tick minus regDate, compared as seconds. At 90,000
            // seconds (25 hours) the first window, 86,400 up to but not including 172,800, matches
            // and the 1-day event is sent. The event is sent again each time this reply arrives
            // within the window.
            int diffTime = TimeManager.Instance.currentUTCTimeTick - GetGameUserInfoEx_Res.gameUserEx.basicGameInfo.regDate;
            if (DayToSecond(1) <= diffTime  && DayToSecond(2) > diffTime)
            {
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.USER_OLDUSER001_REGISTRATE1DAY);
            }
            else if (DayToSecond(3) <= diffTime && DayToSecond(4) > diffTime)
            {
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.USER_OLDUSER001_REGISTRATE3DAY);
            }
            else if (DayToSecond(7) <= diffTime && DayToSecond(8) > diffTime)
            {
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.USER_OLDUSER001_REGISTRATE7DAY);
            }
            else if (DayToSecond(14) <= diffTime && DayToSecond(15) > diffTime)
            {
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.USER_OLDUSER001_REGISTRATE14DAY);
            }
            else if (DayToSecond(30) <= diffTime && DayToSecond(31) > diffTime)
            {
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.USER_OLDUSER001_REGISTRATE30DAY);
            }
            else if (DayToSecond(60) <= diffTime && DayToSecond(61) > diffTime)
            {
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.USER_OLDUSER001_REGISTRATE60DAY);
            }

        }

        /// <summary>
        /// Seconds in the given number of days, at 86,400 per day, so 7 days gives 604,800.
        /// </summary>
        int DayToSecond(int day)
        {
            return 86400 * day;
        }

        void OnGetPromotionInfoList_Res()
        {
            StartCoroutine(ShopManager.Instance.GetShopInfoData(EShopTabLocation.TICKET));
            if (_titleSceneController)
            {
                _titleSceneController.UpdateLoadingBar();
            }
        }


        /// <summary>
        /// The user-config reply is the last step of login.
        /// </summary>
        void OnGetUserConfigEntry_Res()
        {
            LoginOK();
        }
        

        /// <summary>
        /// On the title scene it applies saved settings, logs the connect-end event and loads the
        /// home scene. In every case the disconnect reason is reset to NONE.
        /// </summary>
        void LoginOK()
        {
            if (_titleSceneController)
            {
                LoadSetting();
                AnalyticsManager.Instance.SendEvent(AnalyticsEvent.TITLE_CONNECT_END);
                _titleSceneController.LoadScene_Home();
            }
            else
            {
            }
            NetworkManager.Instance.ReasonForDisconnect = EReasonForDisconnect.NONE;
        }

        /// <summary>
        /// Shows the admin message's _en text in a notification popup.
        /// </summary>
        void OnAdminRealTimeMsg_Req()
        {
            UIManager.ShowNotification("PopNotification", -1f, false, "", AdminRealTimeMsg._en, null);
        }

        void OnGetGameUserInfoEx_Res()
        {
        }

        /// <summary>
        /// Shortcut that returns only the pendant count, using the profile held by AvatarManager
        /// because forLobby defaults to false.
        /// </summary>
        public int GetPendantCount(EPendantIndex index) {
            int pendantCount, pendantPerWinCount, remainedWinCount;
            GetPendantCount(index, out pendantCount, out pendantPerWinCount, out remainedWinCount);
            return pendantCount;
        }

        /// <summary>
        /// Converts a city's win count into pendants. The first pendant costs 5 wins and each later
        /// one costs one more. remainedWinCount ends as the wins left after the last full pendant,
        /// and pendantPerWinCount as the cost of the next one. For 8 wins, 5 buy one pendant, 3
        /// remain, and the next costs 6.
        /// </summary>
        public void GetPendantCount(EPendantIndex index, out int pendantCount, out int pendantPerWinCount, out int remainedWinCount, bool forLobby = false) {
            int winCount = GetRTMWinCount(index, forLobby);
            pendantCount = 0;
            pendantPerWinCount = 5;

            while(true) {
                remainedWinCount = winCount;
                winCount -= pendantPerWinCount;
                if (winCount < 0) {
                    break;
                }

                pendantCount ++;
                pendantPerWinCount = pendantPerWinCount > 50 ? 50 : pendantPerWinCount + 1;
            }
        }

        /// <summary>
        /// Same rule applied to a raw count: 11 gives 2 (5 + 6), and 17 also gives 2, because the
        /// third pendant needs 7 and only 6 wins remain.
        /// </summary>
        public int GetPendantCount(int count) {
            int pendant = 0;
            int perCount = 5;
            while(true) {
                count = count - perCount;
                if (count < 0) {
                    break;
                }
                pendant ++;     
                perCount = perCount > 50 ? 50 : perCount+1;
            }
            return pendant;
        }

        /// <summary>
        /// Takes the first extended game info, either from this user's own response (forLobby) or
        /// from the profile loaded in AvatarManager, and returns that city's win counter. No entry,
        /// or an index outside the switch, gives 0.
        /// </summary>
        public int GetRTMWinCount(EPendantIndex index, bool forLobby = false) {
            Telsavex.Quatano.Odin.UserManager.GameUserInfoEx gameUserInfoEx = null;
            if (forLobby) {
                gameUserInfoEx = GetGameUserInfoEx_Res.gameUserEx.gameUserInfoExs.gameUserInfoExList.FirstOrDefault();
            } else {
                gameUserInfoEx = AvatarManager.Instance.GetUserProfileInfo_Res.profile.gameUserEx.gameUserInfoExs.gameUserInfoExList.FirstOrDefault();
            }
            if (gameUserInfoEx == null) {
                return 0;
            }

            int winCount = 0;
            switch (index) {
                case EPendantIndex.RIO:
                    winCount = gameUserInfoEx.RTMWinCnt1000;
                    break;
                case EPendantIndex.LASVEGAS:
                    winCount = gameUserInfoEx.RTMWinCnt2002;
                    break;
                case EPendantIndex.SYDNEY:
                    winCount = gameUserInfoEx.RTMWinCnt3002;
                    break;
                case EPendantIndex.MACAU:
                    winCount = gameUserInfoEx.RTMWinCnt4002;
                    break;
                case EPendantIndex.TOKYO:
                    winCount = gameUserInfoEx.RTMWinCnt5002;
                    break;
            }
            return winCount;
        }
        
        /// <summary>
        /// Chooses the league bar mode and popup after a game. Non-leaguers get NOT_AVAILABLE and
        /// leaguers waiting for a league get READY_4_LEAGUE, and both stop there. Without a
        /// DAILY_BONUS promotion and with no new league nothing more happens. Otherwise the league
        /// start time is set, the bar is refreshed and a popup is chosen.
        /// </summary>
        public void ShowLeagueStatus() {
            if (!LeagueManager.Instance.IsLeaguer) {
                _homeSceneController.ExpandLeagueBar(UIE_LeagueBar.EMode.NOT_AVAILABLE);
                return;
            }
            if (LeagueManager.Instance.Ready4League) {
                _homeSceneController.ExpandLeagueBar(UIE_LeagueBar.EMode.READY_4_LEAGUE);
                return;
            }

            if (!ContentsManager.Instance.promotionInfoList.ContainsKey("DAILY_BONUS")) {
                if (!LeagueManager.Instance.HasNewLeague) {
                    return;
                }
            }

            LeagueManager.Instance.SetLeagueStartedTime();

            _homeSceneController.RefreshLeagueBar(UIE_LeagueBar.EMode.NORMAL);

            if (LeagueManager.Instance.IsNewLeaguer)
            {
                _homeSceneController.ShowPopup_LeagueFirst();
            }
            else
            {
                // For a returning leaguer, a grade-change popup can appear in addition to the
                // result popup below.
                if (LeagueManager.Instance.IsLeagueGradeChanged) {
                    _homeSceneController.ShowPopup_LeagueChanged();
                }

                // A prize comes first. Otherwise a division change of 0 shows the highest or
                // remained popup, a change above 0 shows promoted, and a change below 0 shows
                // demoted.
                if (LeagueManager.Instance.LastLeague_prize != 0) {
                    _homeSceneController.ShowPopup_LeaguePrize();
                } else if (LeagueManager.Instance.IsLeagueDivisionChanged == 0) {
                    if (LeagueManager.Instance.IsHighestLeaguer) {
                        _homeSceneController.ShowPopup_LeagueHighest();
                    }
                    else {
                        _homeSceneController.ShowPopup_LeagueRemained();
                    }
                }
                else if (LeagueManager.Instance.IsLeagueDivisionChanged > 0) {
                    _homeSceneController.ShowPopup_LeaguePromoted();
                }
                else {
                    _homeSceneController.ShowPopup_LeagueDemoted();
                }
            }
        }

        public void OpenUrl(string url) {
            Application.OpenURL(url);
        }

        public void OpenRNGCertification()
        {
            string url = "https://cert.example/brataza/BRATAZA-RNG-Certification.html";

            OpenUrl(url);
        }

        public void OpenTitleRNGCertification() {
            string url = "https://itechlabs.com/certificates/ENP/RNG_Certificate_Studio_UK_14092018.pdf";

            OpenUrl(url);
        }

        /// <summary>
        /// Text that is not a number is returned unchanged; numbers go through the long overload.
        /// </summary>
        public string ConvertResource(string res)
        {
            long lRes;
            if (!long.TryParse(res, out lRes))
            {
                return res;
            }
            return ConvertResource(lRes);
        }

        /// <summary>
        /// The value is divided by 100 with integer division before formatting, so 12,345 becomes
        /// 123 before Utility.ConvertResource runs.
        /// </summary>
        public string ConvertResource(long res)
        {
            return Utility.ConvertResource(res / 100);
        }

        /// <summary>
        /// As in ConvertResource, text that does not parse as a long is returned as it is.
        /// </summary>
        public string ConvertMoneyExpress(string currency, string money, bool isShop = false)
        {
            long lMoney;
            if (!long.TryParse(money, out lMoney))
            {
                return money;
            }
            return ConvertMoneyExpress(currency, lMoney, isShop);
        }

        /// <summary>
        /// The amount is in hundredths, and outside the shop one is subtracted first. For USD, 500
        /// gives $5, 1005 gives $10.05 and 1999 gives $19.99; outside the shop, 1000 becomes 999
        /// and shows $9.99. Other currencies return whole units only, with no mark.
        /// </summary>
        public string ConvertMoneyExpress(string currency, long money, bool isShop = false)
        {
            if (!isShop) {
                money--;
            }
            switch (currency) {
                case "USD":
                    {
                        string currencyMark = "$";
                        if (money%100 == 0)
                        {
                            return currencyMark + money / 100;
                        }
                        
                        if (money%100 < 10)
                        {
                            return currencyMark + money/100 + ".0" + money%100;
                        }
                        
                        return currencyMark + money/100 + "." + money%100;
                    }
            }

            return (money / 100).ToString();
        }

        /// <summary>
        /// Counts pendants with the same growing cost, but the cost is capped at 50. 5 wins give 1,
        /// 11 give 2 (5 + 6), and 10 give 1, with 5 left short of the next cost of 6. Zero or
        /// negative input gives 0.
        /// </summary>
        public int CalcPendantCount(int winCount) {
            int iRetVal = 0;
            int iSlotLimitMaxCnt = 50;
            int iLastPerCnt = 5;
            while (true) {
                if (iLastPerCnt < winCount) {
                    winCount -= iLastPerCnt;
                    ++iRetVal;
                } else if (iLastPerCnt == winCount) {
                    ++iRetVal;
                    break;
                } else {
                    break;
                }
                ++iLastPerCnt;

                if (iSlotLimitMaxCnt < iLastPerCnt) {
                    iLastPerCnt = iSlotLimitMaxCnt;
                }
            }
            return iRetVal;
        }
    }
}
