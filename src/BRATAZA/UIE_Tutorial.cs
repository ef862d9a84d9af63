using DoozyUI;
using UnityEngine;

namespace BRATAZA
{
    /// <summary>
    ///  MonoBehavior for Tutorial UI, Attached to each decoration
    /// </summary>
    public class UIE_Tutorial : MonoBehaviour
    {
        public enum EGameState { OUTGAME, INGAME };
        public enum EType { BUTTON, EFFECT };

        // Game 상태에 따라, 보여줄지 말지 체크합니다.
        public EGameState _gameState;
        // 세부적으로 게임 타입 체크를 합니다. 이 설정을 통해서 어느 UI 에서 보여줄지, 안보여줄지 선택합니다.
        public Define.EGameType _gameType;
        // 버튼일 경우, 넘어가기 버튼으로 활성화 합니다. 팝업의 확인 버튼으로 활성화 합니다.

        public EType _type;
        public GameObject _container;           // 내부의 화살표, 가이드 컨텐츠 
        public GameObject _pendant;                   // 튜토리얼 안보일 때 다른 화살표 띄우기
        public float _delay;

        private void Awake()
        {
            // Falls back to a child named "Container"; if there is none, .gameObject throws.
            if (_container == null)
                _container = transform.Find("Container").gameObject;
        }

        private void OnEnable()
        {
            // Hiding first makes the pendant show while a delayed Show is pending. A DelayedCall
            // is not cancelled by Hide or OnDisable, so it can still fire later.
            Hide();

            RefreshData();

            // Paired with RemoveListener in OnDisable so disabled hints stop getting updates.
            TutorialManager.Instance.OnGameCountUpdated.AddListener(OnGameCountUpdated);
        }

        private void OnDisable()
        {
            TutorialManager.Instance.OnGameCountUpdated.RemoveListener(OnGameCountUpdated);
        }

        public void OnGameCountUpdated()
        {
            if (!isActiveAndEnabled)
                return;

            RefreshData();
        }

        private void RefreshData()
        {
            
            // EFFECT hints follow the guide setting; BUTTON hints follow the info setting.
            var enable =
                _type == EType.EFFECT ?
                TutorialManager.Instance.IsGuideEnabled(_gameType)
                :
                TutorialManager.Instance.IsInfoEnabled(_gameType);

            if (!enable)
            {
                Hide();
                return;
            }

            if (_delay == 0)
            {
                Show();
            }
            else
            {
                SingletonTimerMan.GetInstance().DelayedCall(Show, _delay);
            }
        }

        private void Show()
        {
            if (_pendant)
            {
                _pendant.SetActive(false);
            }

            _container.SetActive(true);
        }

        private void Hide()
        {
            if (_pendant)
            {
                _pendant.SetActive(true);
            }

            _container.SetActive(false);
        }

        /// <summary>
        ///  버튼이 클릭되면, 팝업창을 띄웁니다.
        /// </summary>
        public void OnInfoClicked()
        {
            // Only BUTTON hints open the tutorial pop-up.
            if (_type == EType.EFFECT)
                return;

            TutorialManager.Instance.ShowPopup_Tutorial(_gameType);
        }
    }
}
