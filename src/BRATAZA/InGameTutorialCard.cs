/*
 * Animates one tutorial card with DOTween: dealing it into a slot, turning it face up, and turning
 * it back before sending it away. Every turn squeezes the X scale to 0.1, swaps the Image sprite
 * while the card is narrow, then widens it back to 1, so the swap reads as a flip. Each callback
 * runs after the last tween of its path.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class InGameTutorialCard : MonoBehaviour
    {
        private Image cardImage;

        void Awake()
        {
            cardImage = GetComponent<Image>();
        }

        /// <summary>
        /// The card is reparented to target first, so the slot owns it from then on. With hidden
        /// true the sprite is never swapped, and callback runs as soon as the rotation ends.
        /// </summary>
        public void DealCard(Transform target, Sprite sprite, float duration = 0.2f, float delay = 0.2f, bool hidden = false, Action callback = null)
        {
            transform.SetParent(target);
            transform.DOMove(target.position, duration)
                .OnStart(() => transform.DOScale(Vector3.one, 0.2f))
                .SetEase(Ease.OutQuad)
                .SetDelay(delay);

            transform.DORotateQuaternion(Quaternion.identity, duration)
                .SetDelay(delay)
                .OnComplete(() => {
                    DoozyUI.UIManager.PlaySound("In_Play_CardAdd");

                    if (!hidden)
                    {
                        DOTween.Sequence()
                            .Append(transform.DOScaleX(0.1f, 0.1f)
                            .OnComplete(() => cardImage.sprite = sprite))
                            .Append(transform.DOScaleX(1f, 0.1f).OnComplete(() => {
                            if (callback != null)
                                callback();
                        }));
                    }
                    else
                    {
                        if (callback != null)
                            callback();
                    }
                });
        }

        /// <summary>
        /// The prepended 0.15s interval makes the whole flip take 0.45s: a wait, a squeeze, then a
        /// widen. The sound plays only after the card has widened again.
        /// </summary>
        public void OpenCard(Sprite sprite, Action callback)
        {
            DOTween.Sequence()
                .Append(transform.DOScaleX(0.1f, 0.15f).OnComplete(() => cardImage.sprite = sprite))
                .Append(transform.DOScaleX(1f, 0.15f)
                .OnComplete(() => {
                    DoozyUI.UIManager.PlaySound("In_Play_CardAdd");
                    if (callback != null)
                        callback();
                }))
                .PrependInterval(0.15f);
        }

        public void CloseCard(Transform target, Sprite sprite, float duration, Action callback)
        {
            transform.SetParent(target);
            DOTween.Sequence()
                .Append(transform.DOScaleX(0.1f, 0.15f).OnComplete(() => cardImage.sprite = sprite))
                .Append(transform.DOScaleX(1f, 0.15f)
                .OnComplete(() => {
                    // Scale and move share duration, but only the move's completion deactivates
                    // the card and calls back.
                    transform.DOScale(Vector3.zero, duration);
                    transform.DOMove(target.position, duration)
                        .OnComplete(() => {
                            gameObject.SetActive(false);
                            if (callback != null)
                                callback();
                        });
                }));
        }
    }
}
