/*
 * A tournament waiting screen. Start shows the city child chosen from the channel code and a tip
 * chosen by the clock minute. OnCreateTimer and RefreshTimer arm a 60-second ShowAlert, which
 * leaves matching and stores a rejoin reservation. OnEndTimer cancels it when the window closes,
 * the object is destroyed, or SetPlayInfo arrives. SetPlayInfo fills names, seats and avatars and
 * records each card by seat, and OnStartBLABLABLA later reveals those cards with delays based on
 * seat.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRATAZA.Data;
using DoozyUI;
using I2.Loc;

namespace BRATAZA
{
    public class PopLoading_TounamentPrefab : MonoBehaviour 
    {
        /// <summary>
        /// Set in Start; SetPlayInfo looks up its texts and back button, so Start must have run
        /// before SetPlayInfo.
        /// </summary>
        GameObject _city;

        /// <summary>
        /// _players and avatar are indexed in step with the incoming player list, so both need at
        /// least as many entries as that list.
        /// </summary>
        public List<GameObject> _players;
        [SerializeField]
        Avatar[] avatar;
        /// <summary>
        /// Keyed by seat number. Dictionary.Add throws on a seat already present, so seats must be
        /// unique across all SetPlayInfo calls.
        /// </summary>
        Dictionary<uint, GameObject> _cardOpenOrder = new Dictionary<uint, GameObject>();

        void Start()
        {
            uint channelId = GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode;
            string cityName = "Rio";
            // The thousands part selects the city, e.g. 3017 gives 3, so Sydney. Codes from 100000
            // to 400999 with quotient 100, 200, 300 or 400 give Dubai. Any other quotient keeps
            // Rio.
            switch (channelId / 1000)
            {
                case 1: cityName = "Rio"; break;
                case 2: cityName = "LAS"; break;
                case 3: cityName = "Sydney"; break;
                case 4: cityName = "Macau"; break;
                case 5: cityName = "Tokyo"; break;
                case 100: case 200: case 300: case 400: cityName = "Dubai"; break;
            }
            _city = transform.Find(cityName).gameObject;
            if (_city == null) { return; }

            _city.SetActive(true);

            int[,] tips = new int[,]
            {
                { 64, 89, 90 },
                { 383, 91, 92 },
                { 96, 93, 94 }
            };

            // Minute values 0 to 59 modulo 3 give rows 0 to 2, e.g. minute 47 selects row 2.
            int rand = System.DateTime.Now.Minute % 3;

            Text txt_tip_title = _city.transform.Find("Text_Tip_Title").GetComponent<Text>();
            txt_tip_title.text = LocalizationManager.GetTranslation(tips[rand, 0].ToString());
            Text txt_tip_desc = _city.transform.Find("Text_Tip_Desc").GetComponent<Text>();
            txt_tip_desc.text = LocalizationManager.GetTranslation(tips[rand, 1].ToString()) + "\n" +
                LocalizationManager.GetTranslation(tips[rand, 2].ToString());
            return;
        }

        void OnDestroy()
        {
            // Cancels any pending ShowAlert when the screen is destroyed.
            OnEndTimer();
        }

        public bool bShow()
        {
            return transform.gameObject.activeSelf;
        }
        
        public void Show()
        {
            transform.gameObject.SetActive(true);
        }

        public void OnCloseWindow()
        {   
            OnEndTimer();
        }

        public void OnCreateTimer()
        {
            OnEndTimer();
            // The earlier pending call is cancelled first, so only one ShowAlert is ever queued;
            // it fires 60 seconds after the most recent call.
            Invoke("ShowAlert", 60);
        }

        void OnEndTimer()
        {
            if (IsInvoking("ShowAlert"))
            {
                CancelInvoke("ShowAlert");
            }
        }

        public void RefreshTimer()
        {
            OnCreateTimer();
        }

        void ShowAlert()
        {
            OnEndTimer();
            // Leaves matching and stops all shared timers before the rejoin reservation is stored.
            OnBackClicked();

            int channelCode = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCode;
            // The reservation carries error code 0, tuid 0, an empty gameId, the current channel
            // code and the message for term 163.
            GlobalInfo.GetInstance().gs_oReserveRejoin = new GlobalInfo.ReserveRejoin()
            {
                errorCode = 0,
                message = LocalizationManager.GetTranslation("163"),
                channelCode = channelCode,
                tuid = 0,
                gameId = string.Empty
            };
        }
      
        public void SetPlayInfo(List<SPlayerInfo> vlilst, uint nRoomId, uint nSeatId, UnityAction oCallBack)
        {
            OnEndTimer();
                      
            // Change text
            GameObject waiting_text_all_loop = _city.transform.Find("[F]Waiting_Text_All_(loop)").gameObject;
            waiting_text_all_loop.SetActive(false);
            GameObject waiting_text_all_start = _city.transform.Find("[F]Waiting_Text_All_(start)").gameObject;
            waiting_text_all_start.SetActive(true);

            // Block back button of Player
            Button waiting_back = _city.transform.Find("BTN_Back").GetComponent<Button>();
            waiting_back.interactable = false;

            // Set namne & Seat
            for (int i = 0; i < vlilst.Count; i++) {
                GameObject player = _players[i];
                SPlayerInfo info = vlilst[i];
                // Entries that are not players, or have seat 0, are skipped, but i still advances,
                // so slot i stays as the prefab left it.
                if (!info.gs_bIsPlayer || info.gs_uiSeatID < 1) { continue; }

                DisplayName(player, info); // name
                DisplaySeat(player, info); // seat
                avatar[i].SetAvatar(info);
                avatar[i].SetFrame(false, info.gs_uiLeagueGroup);
            }
            // The caller's list is emptied after use.
            vlilst.Clear();
        }

        void DisplayName(GameObject player, SPlayerInfo info)
        {
            bool isMine = info.gs_strPlayerID.Equals(NetworkManager.Instance.gs_myUserinfo.gs_strPlayerID);

            // Text of name
            Text name = player.transform.Find("Text_ID").GetComponent<Text>();
            name.color = isMine ? ColorExtensions.ColorFrom256(255f, 220f, 26f, 256f) : Color.white;
            name.text = GameManager.Instance.GetName(info.gs_strName);
        }

		void DisplaySeat(GameObject player, SPlayerInfo info)
		{
			bool isMine = info.gs_strPlayerID.Equals(NetworkManager.Instance.gs_myUserinfo.gs_strPlayerID);

			// Text of number
			Text seat = player.transform.Find("Card/Text").GetComponent<Text>();
			seat.color = isMine ? ColorExtensions.ColorFrom256(240f, 0f, 0f, 256f) : ColorExtensions.ColorFrom256(6f, 6f, 6f, 256f);
            seat.text = info.gs_uiSeatID.ToString();

            // Each shown player's card is recorded under its seat number for OnStartBLABLABLA.
            _cardOpenOrder.Add(info.gs_uiSeatID, player.transform.Find("Card").gameObject);
		}

        public void OnStartBLABLABLA()
        {
            // Show card
            foreach (var o in _cardOpenOrder) {
                uint idx = o.Key;
                GameObject card = o.Value;

                // Delay is 2.6 s plus 0.45 s per seat number, e.g. seat 1 opens at 3.05 s and seat
                // 4 at 4.4 s, so reveal order follows seat numbers, not dictionary order.
                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    card.SetActive(true);
                    UIManager.PlaySound("In_Play_CardAdd");
                }, 2.6f + (.45f * idx));
            }
            return;
        }

        public void OnSeatBLABLABLA()
        {        
            var inGameManager = InGameManager.Instance;
            var networkManager = NetworkManager.Instance;
            int channelCode = (int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables;
            // This check uses the channel code recorded on entering tables, not the
            // gs_uiChannelCode that Start uses to pick the city.
            if (ChannelListManager.Instance.IsSpinAndGoChannel(channelCode))
            {
                inGameManager._inGameSceneCtrl.SpinAndGoStart();
            }
            else
            {
                networkManager.SendSitDownAniOK_Req((uint)networkManager.gs_myRoominfo.gs_iRoomID,
                    networkManager.gs_myUserinfo.gs_uiSeatID);
            }
        }

        /// <summary>
        /// Button event of cancel.
        /// </summary>
        public void OnBackClicked()
        {
            // Stop timer_Auto_MatchStart
            NetworkManager.Instance.SendExitMatching();
            // Stops every SingletonTimerMan timer, which also drops any card reveals still
            // waiting.
            SingletonTimerMan.GetInstance().StopAllTimer();
        }
    }
}
