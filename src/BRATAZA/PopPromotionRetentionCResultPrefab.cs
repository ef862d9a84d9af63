/*
 * Shows the time-attack prize amount from GameManager's stored prize reply; on collect, it plays a
 * coin effect and closes the popup after a timed sequence.
 */
namespace BRATAZA
{
    using System.Collections;
    using DoozyUI;
    using QuickEngine.Common;
    using UnityEngine;
    using UnityEngine.UI;

    public class PopPromotionRetentionCResultPrefab : MonoBehaviour
    {
        public Text                     _money;
        public Animator                 _moneyUp;
        #region Unity
        private void Start()
        {
            // Shows bonusMoney divided by 100 with comma formatting, so 150000 is shown from 1500;
            // the prize reply must already be stored when this popup starts.
            _money.text = Utility.ConvertCommaNumber(GameManager.Instance.GetTimeAttackBonusPrizeInfo_Res.bonusMoney / 100);
            _moneyUp.gameObject.SetActive(false);
        }
        #endregion
        
        #region Button
        public void OnCollectClicked()
        {
            StartCoroutine(ShowEffectAndClose());
        }
        #endregion

        private IEnumerator ShowEffectAndClose()
        {
            UIManager.PlaySound("Lobby_GoldMove");
            // The sequence lasts 2.4 seconds: the effect and fade-in start at once, the coin
            // notification follows after 1 s, and the popup closes 1.4 s later.
            _moneyUp.gameObject.SetActive(true);
            
            // The fade-in is skipped when no home scene controller is set.
            if (null != GameManager.Instance._homeSceneController)
            {
                GameManager.Instance._homeSceneController.DoMoneyBackCanvasFadeIn();
            }
            
            yield return new WaitForSeconds(1.0f);
            
            CoinManager.Instance.PopCoinNoti();
            
            yield return new WaitForSeconds(1.4f);
            
            GameManager.Instance._homeSceneController.HidePopup(gameObject);
        }
    }
}
