/*
 * Popup whose OK button leaves the tournament. Awake looks up the scene object named
 * InGameSceneController, and OnClickOK calls its OnTournamentExit; if that object was not found,
 * OnClickOK does nothing.
 */
using UnityEngine;

namespace BRATAZA
{
    public class PopBackPrefab : MonoBehaviour
    {
        #region 변수

        private InGameSceneController inGameSceneController;

        #endregion 변수

        #region MonoBheaviour 콜백 함수

        void Awake()
        {
            GameObject gameObject = GameObject.Find("InGameSceneController");
            if(gameObject != null)
            {
                inGameSceneController = gameObject.GetComponent<InGameSceneController>();
            }
            
        }

        #endregion MonoBehaviour 콜백 함수

        #region 버튼 핸들러

        public void OnClickOK()
        {
            if(inGameSceneController != null)
            {
                inGameSceneController.OnTournamentExit();
            }
        }

        #endregion 버튼 핸들러
    }
}
