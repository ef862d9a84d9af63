/*
 * The connect button logs the current user out through GameManager, and the other handlers are
 * empty.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace BRATAZA
{
    public class PopFBSignInPrefab : MonoBehaviour
    {
        void Start()
        {
        }

        void OnDestroy()
        {
        }

        public void OnClickConnectNow()
        {
            GameManager.Instance.LogOut();
        }
    }
}
