/*
 * Shows the daily wheel prize popup. On Start it finds the scene object named HomeSceneController,
 * then reads the "DAILY_BONUS" promotion entry and picks one of two text layouts depending on
 * whether the bonus equals val1 times val2. The collect button closes the daily wheel and hides
 * this popup through that controller, so both steps are skipped when no controller was found.
 */
using Telsavex.Quatano.Odin.Common;
using Telsavex.Quatano.Odin.UserManager;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using DG.Tweening;
using DoozyUI;

using I2.Loc;


namespace BRATAZA
{
    public class PopPrizePrefab : MonoBehaviour
    {

		public Text             _txtWheelResultForNoLeague;
		public Text             _txtWheelResult;
        public Text             _txtLeagueBonus;

        /// <summary>
        /// Set in Start; stays null when no object named HomeSceneController exists, and then the
        /// collect button does nothing.
        /// </summary>
        private HomeSceneController _homeSceneController;

        ContentsManager.PromotionInfo _promotionInfo;


        private void Start()
		{
			var homeSceneControllerObj = GameObject.Find("HomeSceneController");
			if(homeSceneControllerObj != null){
				_homeSceneController = homeSceneControllerObj.GetComponent<HomeSceneController> ();
			}

			SetPopup ();

        }

        public void SetPopup(){
            
            _promotionInfo = new ContentsManager.PromotionInfo();
            // TryGetValue overwrites the object created above with null when the key is absent, so
            // the null check below is what handles a missing entry.
            ContentsManager.Instance.promotionInfoList.TryGetValue("DAILY_BONUS", out _promotionInfo);

            if(_promotionInfo != null){
				// Example: val1 = 3, val2 = 2 and bonusMoney = 6 match, so the layout without the
				// league line is shown; any other bonus, such as 30, picks the league layout.
				if (_promotionInfo.val1 * _promotionInfo.val2 == _promotionInfo.bonusMoney) {
					SetPopupForNoLeague ();
				} else {
					SetPopupForLeague ();
				}
			}

        }


		private void SetPopupForNoLeague(){
			_txtWheelResult.gameObject.SetActive(false);
			_txtWheelResult.gameObject.SetActive(false);
			_txtWheelResultForNoLeague.gameObject.SetActive(true);

			_txtWheelResultForNoLeague.text = "WHEEL " + _promotionInfo.val1 + " X " + _promotionInfo.val2;
        }

		private void SetPopupForLeague(){
			_txtWheelResult.gameObject.SetActive(true);
			_txtWheelResult.gameObject.SetActive(true);
			_txtWheelResultForNoLeague.gameObject.SetActive(false);

			_txtWheelResult.text = "WHEEL " + _promotionInfo.val1 + " X " + _promotionInfo.val2;
			// This league line is fixed text and does not use any value from the promotion entry.
			_txtLeagueBonus.text = "MASTER X 5";

        }



		public void OnClickCollectButton()
		{
			if(_homeSceneController != null){
				_homeSceneController.DailyWheelClose();
                _homeSceneController.HidePopup (gameObject);
			}
		}
	}
}
