/*
 * Runs a tie-break popup for a round tournament. Start reads the shared round result from
 * NetworkManager and records each tied player by id, with a rank and a card number unpacked from
 * nRank. When the title effect completes, a 9-second real-time countdown starts. A click sends a
 * chat command, and OnSelectedCard, called with a player id and a 1-based card index, flips the
 * matching card. At timeout EndCall deals the free cards to players who have not chosen. Once
 * every tied player has a card, StartResultEffect shows rank effects one after another, then
 * passes the result back to the scene controller with its tie flag cleared.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DoozyUI;
using Telsavex.Quatano.Blackjack.Room;
using UnityEngine;
using UnityEngine.UI;
using BRATAZA.Data;

namespace BRATAZA
{
    /// <summary>
    /// Per-player tie-break state. cardUI is the 0-based slot in m_vCardList and is set only on
    /// selection, so it stays 0 until then.
    /// </summary>
    internal class UserInfo
    {
        public string strPlayerId;
        public int cardUI;
        public bool selected;
        public int rank;
        public int cardNum;
    }

    public class PopTiePrefab : MonoBehaviour
    {
        #region private
        private InGameSceneController BLACKJACK_VIEW;
        private NetworkManager BLACKJACK_MODEL;
        #endregion

        #region public
        public GameObject m_oTitleEffect;
        public GameObject m_oMainContainer;
        public Slider _sliderWaiting;

        private float _startTime = 0.0f;
        private float _elapsedTime = 0.0f;

        /// <summary>
        /// Card slots in order. Indexes in chat commands and in OnSelectedCard are 1-based
        /// positions in this list.
        /// </summary>
        public List<CCardGroup> m_vCardList;
        private Dictionary<string, UserInfo> m_mapUserInfo;

        /// <summary>
        /// Set once the countdown expires. After that, only forced selections from EndCall are
        /// applied.
        /// </summary>
        private bool m_bEndCall;
        /// <summary>
        /// True only while the local player is tied and has not yet sent a pick. It is cleared
        /// after a click request or at timeout.
        /// </summary>
        private bool m_bActivated;
        /// <summary>
        /// Guards StartResultEffect. It can be reached from EndCall and from every flip callback,
        /// but must run once.
        /// </summary>
        private bool m_bStartResultEffect;
        #endregion

        private void Start()
        {
            BLACKJACK_VIEW = InGameManager.Instance._inGameSceneCtrl;
            BLACKJACK_MODEL = NetworkManager.Instance;
            m_oTitleEffect.SetActive(false);
            m_oMainContainer.SetActive(false);

            _sliderWaiting.minValue = 0.0f;
            // The slider counts down the seconds left, from 9 to 0.
            _sliderWaiting.maxValue = 9.0f;
            _sliderWaiting.value = _sliderWaiting.maxValue;

            // Must run after BLACKJACK_MODEL is assigned above, since OnResult reads from it.
            OnResult();
        }
        private void OnDestroy()
        {
            UIManager.StopSound("In_Play_TimeLimit");
        }

        #region init
        void OnResult()
        {
            var param = BLACKJACK_MODEL.gs_oRoundTournamentResult;

            m_mapUserInfo = new Dictionary<string, UserInfo>();
            m_bActivated = false;
            foreach (var result in param.vRoundTournamentResult)
            {
                if (result == null) continue;
                if (!result.bIsTieUser) continue;

                // nRank packs two digits: for nRank 32, rank is 2 and cardNum is 3. Dictionary.Add
                // throws if a player id appears twice among tied results.
                m_mapUserInfo.Add(result.strPlayerId, new UserInfo
                {
                    strPlayerId = result.strPlayerId,
                    cardUI = 0,
                    selected = false,
                    rank = result.nRank % 10,
                    cardNum = result.nRank / 10,
                });
                if (result.strPlayerId == BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID)
                {
                    m_bActivated = true;
                }
            }
        }
        #endregion

        #region Timer
        public void PlayTitleEffect()
        {
            // DELAY
            SingletonTimerMan.GetInstance().DelayedCall(() =>
            {
                m_oTitleEffect.SetActive(true);
                UIManager.PlaySound("In_Round_TieBreak");
            }, 0.5f);
        }
        public void OnCompleteTitleEffect()
        {
            m_oTitleEffect.SetActive(false);
            m_oMainContainer.SetActive(true);

            // Real time is used, so the countdown ignores Time.timeScale.
            _startTime = Time.realtimeSinceStartup;
            StartCoroutine(TimeGoesBy());

            UIManager.PlaySoundLoop("In_Play_TimeLimit");

            // 채팅창을 통해 알림.
            string msg = "/neontiebreakready";
            BLACKJACK_MODEL.SendChat(msg);
        }

        IEnumerator TimeGoesBy()
        {
            while (true)
            {
                yield return null;

                _elapsedTime = Time.realtimeSinceStartup - _startTime;

                // Unity's Slider clamps value to its range. At elapsed 9.02 the raw value is
                // -0.02, which is stored as 0, so the equality test below becomes true and the
                // loop ends.
                _sliderWaiting.value = _sliderWaiting.maxValue - _elapsedTime;
                if (_sliderWaiting.value == _sliderWaiting.minValue)
                {
                    EndCall();
                    break;
                }
            }
        }

        // 제한 시간이 끝나면 카드를 선택하지 않은 유저의 카드를 강제로 선택해 준다.
        void EndCall()
        {
            UIManager.StopSound("In_Play_TimeLimit");

            m_bEndCall = true;
            m_bActivated = false;

            // A snapshot of who had not chosen at timeout. Each entry is later passed to
            // OnSelectedCard with forced set.
            var vUserInfo = FindUnSelectedUser();
            foreach (var user in vUserInfo)
            {
                // TieBreak 카드 1 ~ 5
                CCardGroup card = FindUnSelectedCard();
                // Stops dealing when no free slot is left; remaining users keep cardUI 0.
                if (card == null)
                {
                    break;
                }
                // The face comes from the user's cardNum, so a forced card still shows the
                // server's ordering. The delayed call below passes forced=true, which skips the
                // check that rejects slots with an id already set.
                card.SetCardId(user.cardNum, BLACKJACK_VIEW);
                card.ShowBack();

                // 선택되지 않은 유저가 해당 카드를 선택한 것 처럼 보여주기
                SingletonTimerMan.GetInstance().DelayedCall(this.OnSelectedCard, 1.0f, new System.Collections.Hashtable()
                { { "uid", user.strPlayerId }, { "idx", m_vCardList.IndexOf(card) + 1 } });
            }

            // 더이상 카드를 선택하지 않은 유저가 없을 경우, 바로 백앞면 전환 효과 실행, 단, 기존에 다른 효과가 실행되고 있지 않은 경우에만 실행
            if (!m_bStartResultEffect && vUserInfo.Count == 0)
            {
                StartResultEffect();
            }
        }
        #endregion

        void OnSelectedCard(object param)
        {
            // Adapter for DelayedCall, which delivers its arguments as a Hashtable with "uid" and
            // 1-based "idx".
            var hash = (System.Collections.Hashtable)param;
            OnSelectedCard((string)hash["uid"], (int)hash["idx"], true);
        }

        #region In-Game
        // 동점자 유저가 선택한 카드가 화면에 보이는 처리
        public void OnSelectedCard(string uid, int idx, bool forced = false)
        {
            if (m_bEndCall && !forced)
            {
                return;
            }
            if (m_vCardList == null)
            {
                return;
            }
            // idx is 1-based, so idx equal to Count selects the last card.
            if (m_vCardList.Count < idx)
            {
                return;
            }

            // A slot that already has a card id is taken, except when EndCall forces it after
            // setting that id itself.
            if (0 < m_vCardList[idx - 1].gs_uiCardId && !forced)
            {
                return;
            }
            // 유저 확인
            UserInfo userInfo;
            if (!m_mapUserInfo.TryGetValue(uid, out userInfo))
            {
                return;
            }
            // Each tied player gets at most one card; later selections for the same id are
            // ignored.
            if (userInfo.selected)
            {
                return;
            }

            // 유저 마킹
            userInfo.selected = true;
            // Stored 0-based for StartResultEffect's lookup.
            userInfo.cardUI = idx - 1;

            // 카드 선택됨을 표시
            CCardGroup card = m_vCardList[idx - 1];
            card.SetCardId(userInfo.cardNum, BLACKJACK_VIEW);
            card.ShowBack();

            // The flip's completion callback is where the all-selected check happens.
            CardBackRotation(card);

            // 뒤집기 카드 밑에 카드를 보여준다
            Transform container = card.transform.parent;

            // Expects the card's parent to hold "User", "User/imgTopAvatar" and the effect
            // children used below.
            container.Find("User").gameObject.SetActive(true);
            RawImage imgUserAvatar = container.Find("User/imgTopAvatar").GetComponent<RawImage>();
            SPlayerInfo playerInfo = (object)BLACKJACK_MODEL.GetPlayerInfoWithID(uid) as SPlayerInfo;
            AvatarManager.Instance.GetProfilePicture_UseOnlyInGame(imgUserAvatar, playerInfo);

            // Only the local player's slot gets the yellow frame and, 0.1s later, the outline line
            // effect.
            if (uid == BLACKJACK_MODEL.gs_myUserinfo.gs_strPlayerID)
            {
                container.Find("User/imgTopAvatar/imgTopAvatarFrame_Yellow").gameObject.SetActive(true);

                // 플레이어 카드 밑 카드 테두리 효과
                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    container.Find("[F]TieBreak_Card_line").gameObject.SetActive(true);
                }, 0.1f);
            }
        }
        #endregion

        #region Click Event
        /// <summary>
        /// Clicks never flip a card locally; they only send a chat request, and m_bActivated is
        /// cleared so one request is sent.
        /// </summary>
        public void OnClickCard(CCardGroup card)
        {
            if (!m_bActivated)
            {
                return;
            }
            if (m_vCardList == null)
            {
                return;
            }

            UIManager.StopSound("In_Play_TimeLimit");

            // Touching an already taken card shows its "Selected" label for 1.5s. The activeSelf
            // check stops repeated taps from stacking timers.
            if (0 < card.gs_uiCardId)
            {
                var container = card.transform.parent;
                var selected = container.Find("Selected").gameObject;
                if (selected.activeSelf)
                {
                    return; // 플레이 도중에는 연타 불가능
                }
                selected.SetActive(true);

                // 일정시간 후 "선택되었습니다" 문구 사라짐
                SingletonTimerMan.GetInstance().DelayedCall(() =>
                {
                    selected.SetActive(false);
                }, 1.5f);

                return; // 이미 선택되어진 카드 터치시 반응
            }

            // Cards not in m_vCardList are ignored.
            int idx = m_vCardList.IndexOf(card);
            if (idx == -1)
            {
                return;
            }

            // 채팅창을 통해 요청.
            string msg = "/neontiebreak/" + (idx + 1);
            BLACKJACK_MODEL.SendChat(msg);

            m_bActivated = false;
        }
        #endregion



        // 카드 뒤집기
        void CardBackRotation(CCardGroup oCard)
        {
            if (oCard == null)
            {
                return;
            }
            // Only back-facing cards are flipped, so a card that is already showing its face is
            // not flipped again.
            if (!oCard.gs_bShowBack)
            {
                return;
            }

            Sequence my_Sequence = DOTween.Sequence();

            // Squeezes the card to 0.1 width in 0.15s, swaps to the front at that midpoint, then
            // restores it in 0.15s. After both halves it checks whether everyone has selected.
            my_Sequence
              .Append(oCard.transform.DOScale(new Vector3(0.1f, 1.0f, 1.0f), 0.15f).OnComplete(() =>
              {
                  UIManager.PlaySound("In_Round_RoundMatch");
                  oCard.ShowFront();
              }))
              .Append(oCard.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.15f)).AppendCallback(() =>
            {
                // 모든 유저가 선택하였음
                if (!m_bStartResultEffect && FindUnSelectedUser().Count == 0)
                {
                    StartResultEffect();
                }
            });
        }




        // 승리자 가리기
        void StartResultEffect()
        {
            // After the staggered reveals, StartPlayerAvatarRank is invoked at a fixed 5.6s,
            // whatever the number of tied players.
            UIManager.StopSound("In_Play_TimeLimit");

            // Set first, so later flip callbacks or EndCall do not start this again.
            m_bStartResultEffect = true;

            _sliderWaiting.transform.parent.gameObject.SetActive(false);

            // 1.1st승자 카드 효과(승리내역)가 다른 명의 효과와 중첩되어 나오지 않도록 우선순위의 역순(작은 숫자부터)으로 처리
            int delay = m_mapUserInfo.Count;
            // delay is the number of tied users, and each reveal fires at 0.8 + (delay - rank) *
            // 0.8 seconds. With 3 tied users, rank 3 appears at 0.8s, rank 2 at 1.6s and rank 1
            // last at 2.4s.
            foreach (var iter in m_mapUserInfo.Values)
            {
                // A user who never got a card still has cardUI 0 and reads the first slot.
                CCardGroup card = m_vCardList[iter.cardUI];
                if (card == null)
                {
                    continue;
                }

                Transform container = card.transform.parent;

                Transform rankname; //각 유저의 랭크
                // Every rank other than 1 or 2 uses the third-place effect.
                switch (iter.rank)
                {
                    case 1:
                        rankname = container.Find("[F]TieBreak_1st_00");
                        break;
                    case 2:
                        rankname = container.Find("[F]TieBreak_2nd_00");
                        break;
                    default:
                        rankname = container.Find("[F]TieBreak_3rd_00");
                        break;

                }
                SingletonTimerMan.GetInstance().DelayedCall(this.WaitingDelayEffect, 0.8f + ((delay - iter.rank) * 0.8f), rankname);

                // First place also gets the back-right effect, at the same moment as its rank
                // effect.
                if (iter.rank == 1)
                {
                    SingletonTimerMan.GetInstance().DelayedCall(this.WaitingDelayEffect, 0.8f + ((delay - iter.rank) * 0.8f), container.Find("[F]TieBreak_Back_Right"));
                }
            }

            // 최소한 1.승리내역이 보여지는 시간은 있도록 함
            Invoke("StartPlayerAvatarRank", 5.6f);
        }

        /// <summary>
        /// DelayedCall target that switches on the Transform it was given.
        /// </summary>
        void WaitingDelayEffect(object obj)
        {
            Transform trans = (Transform)obj;
            trans.gameObject.SetActive(true);
        }

        // 승리자 가리기 끝
        void StartPlayerAvatarRank()
        {
            // Passing false gathers only active animators, so the effects shown during the reveal
            // are hidden before closing.
            Animator[] animator = m_oMainContainer.GetComponentsInChildren<Animator>(false);
            foreach (var iter in animator)
            {
                iter.gameObject.SetActive(false);
            }
            OnCompleteAllEffect();
        }




        // 모든 과정 종료
        void OnCompleteAllEffect()
        {
            // Closes the popup through the UINotification on a parent object.
            GetComponentInParent<UINotification>().HideNotification(true);

            SRoundTournamentResultInfo param = BLACKJACK_MODEL.gs_oRoundTournamentResult;
            // Modifies the shared result object held by the model, so the scene controller
            // receives it with the tie flag cleared.
            param.bIsTieBreak = false;
            BLACKJACK_VIEW.OnRoundTournamentResult(param);
        }


        #region find
        /// <summary>
        /// Builds a new list on each call from the current selected flags.
        /// </summary>
        List<UserInfo> FindUnSelectedUser()
        {
            var vUserInfo = new List<UserInfo>();
            foreach (var user in m_mapUserInfo.Values)
            {
                if (user.selected)
                {
                    continue;
                }
                vUserInfo.Add(user);
            }
            return vUserInfo;
        }

        /// <summary>
        /// Returns the first slot in list order whose gs_uiCardId is not positive, or null when all
        /// are taken.
        /// </summary>
        CCardGroup FindUnSelectedCard()
        {
            foreach (var card in m_vCardList)
            {
                if (0 < card.gs_uiCardId)
                {
                    continue;
                }
                return card;
            }
            return null;
        }
        #endregion
    }
}
