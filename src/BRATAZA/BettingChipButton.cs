/*
 * Drives one betting-chip button. Init picks the sprite from the scene controller by chip value,
 * enables the button only when the player's money covers the chip, and picks a square or circle
 * highlight. Selected toggles that highlight and moves the chip to local Y 10 or back to 0. Awake
 * caches the components and the controller, so it must run before Init.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class BettingChipButton : MonoBehaviour
    {
        public GameObject circleEffect;
        public GameObject squareEffect;

        private GameObject selectedEffect;

        private Image image;
        private Button btn;

        private InGameSceneController BLACKJACK_VIEW;

        public bool IsInteractable => btn.interactable;

        private void Awake()
        {
            image = GetComponent<Image>();
            btn = GetComponent<Button>();

            var vModeCanvasObj = GameObject.Find("InGameSceneController");
            if (vModeCanvasObj != null)
            {
                BLACKJACK_VIEW = vModeCanvasObj.GetComponent<InGameSceneController>();
            }

            Clear();
        }

        public void Init(long chip, long playerMoney)
        {
            image.sprite = BLACKJACK_VIEW.GetSprite("bch_" + chip);
            // The money must be at least 100 times the chip value, so a chip of 500 needs 50000.
            btn.interactable = playerMoney >= chip * 100;

            // Chips of 10000000 and above use the square highlight.
            selectedEffect = 10000000 <= chip ? squareEffect : circleEffect;
            gameObject.SetActive(true);
        }

        public void Clear()
        {
            circleEffect.SetActive(false);
            squareEffect.SetActive(false);
            selectedEffect = null;

            tweener = null;
        }

        public void Selected(bool selected)
        {
            if (selectedEffect)
                selectedEffect.SetActive(selected);

            // Any running move is paused before a new one starts, so two tweens never pull the
            // chip at once. An object inactive in the hierarchy has its Y set at once instead.
            if (tweener != null)
                tweener.Pause();

            if (gameObject.activeInHierarchy)
            {
                tweener = transform.DOLocalMoveY(selected ? 10 : 0, .2f)
                    .OnComplete(() =>
                    {
                        tweener = null;
                        transform.localPosition = new Vector3(transform.localPosition.x, selected ? 10 : 0);
                    });
            }
            else
            {
                transform.localPosition = new Vector3(transform.localPosition.x, selected ? 10 : 0);
            }
        }

        private Tweener tweener;
    }
}
