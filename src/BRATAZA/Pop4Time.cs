/*
 * Fills two labels from one localized string split on line breaks, then shows the Pop4Time UI
 * element after a short delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using UnityEngine;
using UnityEngine.UI;
using DoozyUI;

namespace BRATAZA
{
    public class Pop4Time : MonoBehaviour
    {
        public Text _text1;
        public Text _text2;

        /// <summary>
        /// 줄바꿈으로 텍스트 커스텀이 필요할 경우에만 사용
        /// </summary>
        void Start()
        {
            string[] texts = I2.Loc.LocalizationManager.GetTranslation("511").Split('\n');

            // With fewer than two lines the labels keep the text set in the prefab.
            if (texts.Length >= 2)
            {
                _text1.text = texts[0];
                _text2.text = texts[1];
            }

            StartCoroutine(DelayStart());
        }

        IEnumerator DelayStart()
        {
            yield return new WaitForSeconds(0.1f);

            UIManager.ShowUiElement("Free", "Pop4Time");
        }
    }
}
