/*
 * On Start, picks one of five tip rows at random and writes the translated title and description
 * into the Freebet tip texts. The fourth row gets an extra translated line added to its
 * description.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using QuickEngine.Common;
using DoozyUI;
using BRATAZA.Data;
using I2.Loc;

namespace BRATAZA
{
    public class PopLoading_FreebetPrefab : MonoBehaviour
    {
        void Start()
        {
            int[,] tips = new int[,]
            {
                {516, 517},
                {518, 519},
                {520, 521},
                {440, 91},
                {547, 548}
            };

            // The integer Range excludes its upper bound, so rand is 0 to 4, one value per row;
            // adding a row means raising the 5.
            int rand = UnityEngine.Random.Range(0, 5);
            Text txt_tip_title = transform.Find("Freebet/Text_Tip_Title").GetComponent<Text>();
            txt_tip_title.text = LocalizationManager.GetTranslation(tips[rand, 0].ToString());
            Text txt_tip_desc = transform.Find("Freebet/Text_Tip_Desc").GetComponent<Text>();
            txt_tip_desc.text = LocalizationManager.GetTranslation(tips[rand, 1].ToString());

            // Index 3 is the row {440, 91}, whose description gets term 92 on a new line.
            if (rand == 3) {
                txt_tip_desc.text += "\n" + LocalizationManager.GetTranslation("92");
            }
        }
    }
}
