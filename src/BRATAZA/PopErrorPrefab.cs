/*
 * Raises the error popup's canvas above other popups when it appears, and its one button either
 * just lets the notice close or sends the player back toward the title, depending on the parent
 * notification's title string. Start caches the parent UINotification that OnClickTitleOneBtn
 * later reads, so the click must come after Start.
 */
using UnityEngine;
using DoozyUI;

namespace BRATAZA
{
    public class PopErrorPrefab : MonoBehaviour
    {
        DoozyUI.UINotification noti;

        void Start()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (null != canvas)
            {
                canvas.sortingLayerName = "ThirdPop";
                // Sorting order 20000 on the "ThirdPop" layer draws this canvas over lower-ordered
                // canvases on the same layer.
                canvas.sortingOrder = 20000;
            }

            noti = GetComponentInParent<DoozyUI.UINotification>();
            if (noti == null) return;
        }

        public void OnClickTitleOneBtn()
        {
            // Support, purchase, inventory and mission errors only close the notice. Any other
            // title sends the player back to the title scene.
            switch (noti.data.title)
            {
                case "support":
                case "purchase":
                case "inventory":
                case "mission":
                    return;

                default:
                    {
                        GameManager.Instance.prevGameUserAssetInfo_Res = null;
                        // With no title scene controller, a scene-load event for the title is
                        // sent; otherwise the existing controller's DelaySetTitle is used.
                        if (GameManager.Instance._titleSceneController == null)
                            UIManager.SendGameEvent("LoadSceneAsync_Name_Title");
                        else GameManager.Instance._titleSceneController.DelaySetTitle();
                    }
                    break;
            }
        }
    }
}
