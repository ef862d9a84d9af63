/*
 * Shows a level-up reward. RefreshPopup records the game result, credits and animates the bonus,
 * and advances the stored level. For games other than "BLACKJACK" the bonus is added straight to
 * the total money in RefreshPopup. For "BLACKJACK" it is added only when the collect button runs
 * CollectMoney, which passes it to the scene controller's UpdateESSMoney.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using FBCommonFramework;
using FBCommonFramework.Data;

namespace BRATAZA
{
    public class PopLevelUpPrefab : MonoBehaviour
    {
        public Text _lblMoney;
        public Text _lblLevel;
        public Toggle _tglShareBonus;

        const string PAYCODE = "CF3111000016";     // 레벨업 이벤트

        GameResult m_oGameResult;
        int m_uiCurrentMyLevel;

        void Start()
        {
            // The level label is filled only here, from InGameManager's level. Because
            // RefreshPopup raises that level, the number shown depends on whether RefreshPopup ran
            // before Start.
            m_uiCurrentMyLevel = (int)InGameManager.Instance.gs_uiCurrentMyLevel;
            _lblLevel.text = m_uiCurrentMyLevel.ToString();
        }

        public void RefreshPopup(GameResult gameresultdata)
        {
            m_oGameResult = gameresultdata;

            // BJ 일때는 클라이언트에서 추가해줍니다.
            if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId != "BLACKJACK")
            {
                GlobalInfo.GetInstance().gs_oMyInfo.gs_llTotalMoney += m_oGameResult.gs_llLevelUpBonusMoney;
            }

            long money =0;

            #region DOTween
            // Counts a local from 0 up to the bonus over 1 s after a 1 s delay, easing in. The
            // label shows the value divided by 100, using integer division, with thousands
            // separators: 250000 becomes "2,500" and 199 becomes "1".
            DOTween.To(() => money, x => money = x, m_oGameResult.gs_llLevelUpBonusMoney, 1f)
            .SetDelay(1f)
            .SetEase(Ease.InQuad)
            .OnUpdate(() => { _lblMoney.text = (money/100).ToString("#,##0"); });
            #endregion

            // The level and the reward list are updated at once, independent of the tween and the
            // collect button.
            InGameManager.Instance.gs_uiCurrentMyLevel = (uint)m_oGameResult.gs_iLevelId;
            m_uiCurrentMyLevel = m_oGameResult.gs_iLevelId;
            MissionManager.Instance.gs_vRewardLevel.Add(m_oGameResult.gs_iLevelId);

            DoozyUI.UIManager.PlaySound("Lobby_LevelUpMissionClear");
        }

        #region Button CallBack
        // 확인 버튼 클릭 Callback
        public void OnClickCollectMoney()
        {
            StartCoroutine(CollectMoney());
        }

        /// <summary>
        /// Reads m_oGameResult, so RefreshPopup must have run first. All work happens before the
        /// single yield, so it completes within the StartCoroutine call.
        /// </summary>
        IEnumerator CollectMoney()
        {
            // BJ 일때는 클라이언트에서 추가해줍니다.
            if (GlobalInfo.GetInstance().gs_oMyInfo.gs_strGameId == "BLACKJACK")
            {
                GameObject oAry = GameObject.Find("InGameSceneController");
                if (oAry != null)
                {
                    oAry.GetComponent<InGameSceneController>().UpdateESSMoney(m_oGameResult.gs_llLevelUpBonusMoney);   // ess money
                }
            }

            yield return null;
        }
        #endregion
    }
}
