/*
 * Shows one reel cell as either a money amount built from digit sprites or a city ticket sprite,
 * both fetched from spriteAtlas by built names. Init hides both views and then picks one by the
 * value's runtime type.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;

namespace BRATAZA
{
    public class SpinAndGoItem : MonoBehaviour
    {
        [SerializeField] private SpriteAtlas spriteAtlas;
        [Header("Money")]
        [SerializeField] private GameObject moneyObj;
        [SerializeField] private Image[] moneyImg;

        [Space(5)]
        [Header("Ticket")]
        [SerializeField] private GameObject ticketObj;
        [SerializeField] private Image cityImg;

        #region LIFECYCLE
        private void Awake()
        {
            Reset();
        }
        #endregion

        /// <summary>
        /// Unity also calls a method named Reset in the editor when the component is added or
        /// reset, and the null checks allow for unassigned fields there.
        /// </summary>
        private void Reset()
        {
            if(moneyObj)
            {
                moneyObj.SetActive(false);
                for(int i = 0; i < moneyImg.Length; ++i)
                {
                    moneyImg[i].gameObject.SetActive(false);
                }
            }
            if(ticketObj)
            {
                ticketObj.SetActive(false);
            }
        }

        public void Init(object value)
        {
            Reset();
            Type type = value.GetType();
            // The match is on the exact type: a string gives a ticket and a long gives money. A
            // boxed int or any other type leaves the cell blank, and a null value throws at
            // GetType.
            if (type.Equals(typeof(string)))
            {
                SetTicket(value as string);
            }
            else if (type.Equals(typeof(long)))
            {
                SetMoney((long)value);
            }
        }

        private void SetMoney(long money)
        {
            moneyObj.SetActive(true);
            // "#,#" groups digits with the current culture's separator and turns 0 into an empty
            // string, so 0 shows no digits.
            string _money = money.ToString("#,#");
            // When the text has more characters than there are slots, only the money object is
            // shown.
            if (moneyImg.Length < _money.Length)
                return;
            // Characters fill slots right to left starting at slot 0, so 1,500 puts 0, 0 and 5 in
            // slots 0 to 2, the separator in slot 3 and 1 in slot 4. A separator slot is shown
            // with the sprite it already had.
            for(int i = (_money.Length - 1), j = 0; i >= 0; --i, ++j)
            {
                moneyImg[j].gameObject.SetActive(true);
                if (_money[i].Equals(','))
                    continue;
                moneyImg[j].sprite = spriteAtlas.GetSprite(string.Format("SpinNGo_Slot_Money_Yellow_{0}", Char.GetNumericValue(_money[i])));
            }
        }

        private void SetTicket(string city)
        {
            ticketObj.SetActive(true);
            // The sprite name is built from the city string as given.
            cityImg.sprite = spriteAtlas.GetSprite(string.Format("SpinNGo_Slot_Ticket_{0}", city));
        }
    }
}
