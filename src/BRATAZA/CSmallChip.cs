/*
 * Drives one small chip image on a UI canvas: it picks the sprite and size from a chip type
 * string, sets the draw order, and tweens the chip to a spot or fades it out. Chip types are "ch"
 * followed by an amount, such as "ch2500", and SetTexture turns them into "sch_" sprite names
 * fetched from the in-game scene controller. Awake caches the RectTransform that SetTexture
 * resizes. OnEnable restores full opacity, so a chip faded by FadeOut shows again when it is
 * re-enabled.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

// 소숫점 단위
namespace BRATAZA
{
    public class CSmallChip : MonoBehaviour
    {
        public DOTweenAnimation doMoveTo_BetZone1;
        public DOTweenAnimation doMoveTo_BetZone2;
        public DOTweenAnimation doMoveTo_BetZone3;

        /// <summary>
        /// Chip type keys are "ch" plus the amount, with a trailing "c" on the two smallest. The
        /// last four are static fields rather than constants but are compared the same way.
        /// </summary>
        public const string CHIPS_CH5C = "ch5c";
        public const string CHIPS_CH25C = "ch25c";
        public const string CHIPS_CH1 = "ch1";
        public const string CHIPS_CH5 = "ch5";
        public const string CHIPS_CH10 = "ch10";
        public const string CHIPS_CH50 = "ch50";
        public const string CHIPS_CH100 = "ch100";
        public const string CHIPS_CH500 = "ch500";
        public const string CHIPS_CH1000 = "ch1000";
        public const string CHIPS_CH2500 = "ch2500";
        public const string CHIPS_CH5000 = "ch5000";
        public const string CHIPS_CH10000 = "ch10000";
        public const string CHIPS_CH25000 = "ch25000";
        public const string CHIPS_CH50000 = "ch50000";
        public const string CHIPS_CH100000 = "ch100000";
        public const string CHIPS_CH250000 = "ch250000";
        public const string CHIPS_CH500000 = "ch500000";
        public const string CHIPS_CH1000000 = "ch1000000";
        public const string CHIPS_CH2500000 = "ch2500000";
        public const string CHIPS_CH5000000 = "ch5000000";
        public const string CHIPS_CH10000000 = "ch10000000";
        public const string CHIPS_CH50000000 = "ch50000000";
        public const string CHIPS_CH100000000 = "ch100000000";
        public static string CHIPS_CH500000000 = "ch500000000";
        public static string CHIPS_CH1000000000 = "ch1000000000";
        public static string CHIPS_CH5000000000 = "ch5000000000";
        public static string CHIPS_CH10000000000 = "ch10000000000";

        public Image m_oChip;
        public Image m_oMyChip;

        /// <summary>
        /// Holds the sprite name last applied, which SetTexture compares against to skip reloading.
        /// Because it starts at "sch_1", a first "ch1" request returns early and keeps whatever
        /// sprite the Image already shows.
        /// </summary>
        private string m_strChipName = "sch_1";

        public int depth
        {
            // Sets the sorting order of the canvas holding the chip Image to one above the given
            // value, so depth 4 gives order 5.
            set { this.m_oChip.canvas.sortingOrder = value + 1; }
        }

        public string spriteName
        {
            // Renames the GameObject holding the Image; the displayed sprite does not change.
            set { this.m_oChip.name = value; }
        }

        private RectTransform rcTransform;

        void Awake()
        {
            rcTransform = GetComponent<RectTransform>();
        }

        void OnEnable()
        {
            m_oChip.color = Color.white;
        }

        /// <summary>
        /// 텍스쳐 설정하기
        /// </summary>
        /// <param name="_strType">String type.</param>
        public void SetTexture(string _strType)
        {
            // Any type not listed below falls back to "sch_5c".
            string n_ChipName = "sch_5c";

            if (CHIPS_CH5C.Equals(_strType))
            {
                n_ChipName = "sch_5c";
            }
            else if (CHIPS_CH25C.Equals(_strType))
            {
                n_ChipName = "sch_25c";
            }
            else if (CHIPS_CH1.Equals(_strType))
            {
                n_ChipName = "sch_1";
            }
            else if (CHIPS_CH5.Equals(_strType))
            {
                n_ChipName = "sch_5";
            }
            else if (CHIPS_CH10.Equals(_strType))
            {
                n_ChipName = "sch_10";
            }
            else if (CHIPS_CH50.Equals(_strType))
            {
                n_ChipName = "sch_50";
            }
            else if (CHIPS_CH100.Equals(_strType))
            {
                n_ChipName = "sch_100";
            }
            else if (CHIPS_CH500.Equals(_strType))
            {
                n_ChipName = "sch_500";
            }
            else if (CHIPS_CH1000.Equals(_strType))
            {
                // From here the sprite names shorten thousands to k, millions to m and billions to
                // b, so "ch2500" maps to "sch_2.5k".
                n_ChipName = "sch_1k";
            }
            else if (CHIPS_CH2500.Equals(_strType))
            {
                n_ChipName = "sch_2.5k";
            }
            else if (CHIPS_CH5000.Equals(_strType))
            {
                n_ChipName = "sch_5k";
            }
            else if (CHIPS_CH10000.Equals(_strType))
            {
                n_ChipName = "sch_10k";
            }
            else if (CHIPS_CH25000.Equals(_strType))
            {
                n_ChipName = "sch_25k";
            }
            else if (CHIPS_CH50000.Equals(_strType))
            {
                n_ChipName = "sch_50k";
            }
            else if (CHIPS_CH100000.Equals(_strType))
            {
                n_ChipName = "sch_100k";
            }
            else if (CHIPS_CH250000.Equals(_strType))
            {
                n_ChipName = "sch_250k";
            }
            else if (CHIPS_CH500000.Equals(_strType))
            {
                n_ChipName = "sch_500k";
            }
            else if (CHIPS_CH1000000.Equals(_strType))
            {
                n_ChipName = "sch_1m";
            }
            else if (CHIPS_CH2500000.Equals(_strType))
            {
                n_ChipName = "sch_2.5m";
            }
            else if (CHIPS_CH5000000.Equals(_strType))
            {
                n_ChipName = "sch_5m";
            }
            else if (CHIPS_CH10000000.Equals(_strType))
            {
                n_ChipName = "sch_10m";
            }
            else if (CHIPS_CH50000000.Equals(_strType))
            {
                n_ChipName = "sch_50m";
            }
            else if (CHIPS_CH100000000.Equals(_strType))
            {
                n_ChipName = "sch_100m";
            }
            else if (CHIPS_CH500000000.Equals(_strType))
            {
                n_ChipName = "sch_500m";
            }
            else if (CHIPS_CH1000000000.Equals(_strType))
            {
                n_ChipName = "sch_1b";
            }
            else if (CHIPS_CH5000000000.Equals(_strType))
            {
                n_ChipName = "sch_5b";
            }
            else if (CHIPS_CH10000000000.Equals(_strType))
            {
                n_ChipName = "sch_10b";
            }

            // Returns before loading or resizing when this sprite is already shown, so the size
            // only changes together with the sprite.
            if (m_strChipName.Equals(n_ChipName))
            {
                return;
            }

            m_strChipName = n_ChipName;

            m_oChip.sprite = InGameManager.Instance._inGameSceneCtrl.GetSpriteSmallChip(n_ChipName);

            long iChipCount = 0;

            // Parses the amount after "ch". "ch50000000" gives 50000000, which is at least
            // 10000000 and gets the 50 by 31 size, while "ch1000" gets the Define size. Types such
            // as "ch5c" do not parse and keep their current size.
            if (long.TryParse(_strType.Substring(2, _strType.Length - 2), out iChipCount) == true)
            {
                // rcTransform is set in Awake; while it is missing, the sprite still changes but
                // the size does not.
                if (rcTransform)
                {
                    if (iChipCount >= 10000000)
                    {
                        rcTransform.sizeDelta = new Vector2(50, 31);
                    }
                    else
                    {
                        rcTransform.sizeDelta = new Vector2(Define.CHIPWIDTH, Define.CHIPHEIGHT);
                    }
                }
            }
        }

        public void MoveTo(Vector3 targetPosition, float time, float delay)
        {
            // Moves in world space with an overshooting ease after the delay, then hands the chip
            // Image's GameObject back to the MOVE pool.
            this.transform.DOMove(targetPosition, time).SetEase(Ease.OutBack).SetDelay(delay).OnComplete(() => FinishTween());
        }

        private void FinishTween()
        {
            ObjectPool.Remove(e_POOLTYPE.MOVE, m_oChip.gameObject);
        }

        public void FadeOut(float time, float delay)
        {
            // Expects a DOTweenAnimation with the id "MoveToDealer" on this GameObject. The fade
            // to zero alpha runs alongside it, and OnEnable undoes the fade.
            DOTweenAnimation AniMate = GetComponent<DOTweenAnimation>();

            AniMate.DOPlayById("MoveToDealer");

            m_oChip.DOFade(0, time).SetEase(Ease.OutBack).SetDelay(delay);
        }
    }
}
