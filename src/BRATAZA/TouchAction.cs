/*
 * Turns single-finger gestures on a panel into blackjack requests. A swipe sends STAND and a quick
 * double tap sends HIT through the scene controller's bet button UI, each after playing its
 * animator. Update follows the touch through the began, moved and ended phases, and each action
 * deactivates the object. OnEnable clears the gesture state whenever the object is shown again.
 */
using UnityEngine;

namespace BRATAZA
{
    public class TouchAction : MonoBehaviour
    {
        #region Inspector Controll
        [SerializeField] private Animator hit = null;
        [SerializeField] private Animator stand = null;
        #endregion

        private readonly float swipeResistanceX = 100.0f;
        private readonly float swipeResistanceY = 100.0f;
        private readonly float doubleClickTime = 0.5f;
        /// <summary>
        /// A swipe also needs at least this many frames in the Moved phase.
        /// </summary>
        private readonly int minTouchMoveCount = 3;

        private int touchMoveCount = 0;
        /// <summary>
        /// A value of 0 means no tap is waiting for a second one.
        /// </summary>
        private float curClickTime = 0.0f;

        private Vector3 touchPosition = Vector3.zero;

        private RectTransform panel;
        private InGameSceneController BLACKJACK_VIEW;

        #region VOID UPDATE
        private void Awake()
        {
            if (null == panel)
                panel = GetComponent<RectTransform>();
            if (null == BLACKJACK_VIEW)
                BLACKJACK_VIEW = GetComponentInParent<InGameSceneController>();
            // Starts hidden, once the scene controller is found (a lookup from an inactive object
            // finds nothing); each hit or stand action hides it again, so one gesture sends one
            // request.
            gameObject.SetActive(false);
        }

        private void OnEnable()
        {
            touchMoveCount = 0;
            curClickTime = 0.0f;
            touchPosition = Vector3.zero;
        }

        private void Update()
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // The start point is read from Input.mousePosition, which Unity also updates
                    // from touch input.
                    touchPosition = Input.mousePosition;
                    touchMoveCount = 0;
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    ++touchMoveCount;
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // A zero-direction 2D raycast only checks which collider lies under the
                    // release point. A touch with no collider there, or on an object tagged
                    // "Emoticon", is ignored.
                    Vector2 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    RaycastHit2D touchHit = Physics2D.Raycast(wp, Vector2.zero);
                    if (null != touchHit.collider && !touchHit.collider.tag.Equals("Emoticon"))
                    {
                        Vector2 sw = touchPosition - Input.mousePosition;
                        // More than 100 units on either axis counts as a swipe, as with a drag of
                        // (120, 10). A swipe with fewer than 3 moved frames does nothing and is
                        // not treated as a tap.
                        if (swipeResistanceX < Mathf.Abs(sw.x) || swipeResistanceY < Mathf.Abs(sw.y))
                        {
                            if (minTouchMoveCount <= touchMoveCount)
                            {
                                stand.Play("Stand");
                                gameObject.SetActive(false);
                                BLACKJACK_VIEW.gs_oBetButtonUI.SendBettingInfo((int)EN_REQUEST_TYPE.STAND);
                                touchMoveCount = 0;
                            }
                        }
                        else
                        {
                            // The first tap stores its time, and a second tap within 0.5 seconds
                            // sends HIT, as with taps at 10.0 and 10.3. A later tap, say at 10.8,
                            // restarts the window from its own time.
                            if (0.0f >= curClickTime)
                            {
                                curClickTime = Time.time;
                            }
                            else
                            {
                                if (Mathf.Abs(Time.time - curClickTime) <= doubleClickTime)
                                {
                                    hit.Play("Hit");
                                    gameObject.SetActive(false);
                                    BLACKJACK_VIEW.gs_oBetButtonUI.SendBettingInfo((int)EN_REQUEST_TYPE.HIT);
                                }
                                else
                                {
                                    curClickTime = Time.time;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
