/*
 * Runs a slot-style reel. Awake collects the SpinAndGoItem children of contents, and Init fills
 * them with values. StartSpin then plays a two-step DOTween sequence that moves contents to
 * targetPosY and back to 0, switching from a looping progress sound to a completion sound on the
 * way. Init should run before StartSpin so that the items show values.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

using DG.Tweening;

namespace BRATAZA
{
    public class SpinAndGo : MonoBehaviour
    {
        [SerializeField] private Transform contents;
        /// <summary>
        /// duration and ease each need at least two entries: index 0 for the move out and index 1
        /// for the move back.
        /// </summary>
        [SerializeField] private float[] duration;
        [SerializeField] private Ease[] ease;
        [SerializeField] private float targetPosY;
        private SpinAndGoItem[] spinAndGoItems;

        /// <summary>
        /// Distance from 0 within which the completion sound plays on the way back.
        /// </summary>
        [SerializeField] private float completeSoundPosY = 110.0f;

        #region LIFECYCLE
        private void Awake()
        {
            spinAndGoItems = contents.GetComponentsInChildren<SpinAndGoItem>();
        }

        private void OnDestroy()
        {
            // Stops the loop so it does not keep playing after the reel is gone, even when it is
            // destroyed mid-spin.
            DoozyUI.UIManager.StopSound("In_Play_SlotProgress");
        }
        #endregion

        public void Init(List<object> spinList)
        {
            // Items reuse the list in order when there are more items than values, so 5 items and
            // 3 values get 0, 1, 2, 0, 1. spinList needs at least one entry whenever there is an
            // item.
            for(int i = 0, j = 0; i < spinAndGoItems.Length; ++i, ++j)
            {
                if (spinList.Count <= j)
                    j = 0;
                spinAndGoItems[i].Init(spinList[j]);
            }
        }

        public void StartSpin(NoParamDelegate callback = null)
        {
            bool playSound = true;
            bool movedAway = false;

            var seq = DOTween.Sequence();
            seq.Append(
                contents.DOLocalMoveY(targetPosY, duration[0]).SetEase(ease[0])
                    .OnStart(() =>
                        {
                            // The loop sound starts 0.5 seconds after the first tween begins,
                            // through Invoke by method name.
                            Invoke("PlaySlotSound", 0.5f);
                        })
            ).OnUpdate(() =>
                        {
                            // Fires once in the whole spin, when the reel comes within
                            // completeSoundPosY of zero on either side after having been farther
                            // out (a reel resting near zero at the start does not count), to swap
                            // the looping sound for the completion sound.
                            movedAway |= Mathf.Abs(contents.localPosition.y) > completeSoundPosY;
                            if (Mathf.Abs(contents.localPosition.y) <= completeSoundPosY && playSound && movedAway)
                            {
                                playSound = false;
                                DoozyUI.UIManager.StopSound("In_Play_SlotProgress");
                                DoozyUI.UIManager.PlaySound("In_Play_SlotComplete");
                            }
                        });
            // The second step returns to 0, and the callback, if given, runs only once that tween
            // completes.
            seq.Append(
                contents.DOLocalMoveY(0, duration[1]).SetEase(ease[1])
                    .OnComplete(() =>
                    {
                        if(callback != null)
                        {
                            callback();
                        }
                    })
            );
        }

        private void PlaySlotSound()
        {
            DoozyUI.UIManager.PlaySoundLoop("In_Play_SlotProgress");
        }
    }
}
