/*
 * Runs a slot-style prize reveal for the player's table. Start derives a row index from the
 * channel code, shows that row's top prize, builds an ordered prize list and passes it to
 * SpinAndGo. The handle and open animations each end in OnStateExit through their AnimationEnd
 * behaviours, which chains handle, then open, then spin. When the spin finishes, a light chosen by
 * whether the prize is the row's largest turns on, and the parent notification hides two seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Telsavex.Quatano.Blackjack.Room;
using System;

namespace BRATAZA
{
    public class PopInSpinGoSlotPrefab : MonoBehaviour
    {
        [SerializeField]
        Text firstPrize;
        [SerializeField]
        Animator handle;
        [SerializeField]
        Animator open;
        [SerializeField]
        private GameObject[] lights;
        [SerializeField]
        SpinAndGo spinAndGo;

        bool bigAmount = false;

        /// <summary>
        /// Each row is a room name followed by ten prize amounts in ascending order, and the last
        /// column holds the row's largest prize.
        /// </summary>
        readonly object[,] itemList = new object[,] {
            { "Lasvegas", 150000L, 200000L, 240000L, 280000L, 300000L, 400000L, 500000L, 700000L, 2000000L, 10000000L },
            { "Sydney", 1500000L, 2000000L, 2300000L, 2700000L, 3500000L, 4500000L, 6000000L, 8000000L, 17000000L, 100000000L },
            { "Macau", 15000000L, 20000000L, 23000000L, 27000000L, 34000000L, 43000000L, 55000000L, 75000000L, 150000000L, 1000000000L },
            { "Tokyo", 150000000L, 200000000L, 230000000L, 270000000L, 330000000L, 400000000L, 500000000L, 700000000L, 1500000000L, 10000000000L }
        };

        readonly string[] uptoMoney = { "10M", "100M", "1B", "10B" };

        private void Awake()
        {
            for (int i = 0; i < lights.Length; i++)
            {
                lights[i].SetActive(false);
            }
        }

        void Start()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (null != canvas)
            {
                canvas.sortingOrder = 2;
            }

            if (!open.gameObject.activeInHierarchy) open.gameObject.SetActive(true);

            // Each AnimationEnd reports back to this object with its value string, and OnStateExit
            // switches on that string.
            handle.GetBehaviour<AnimationEnd>().eventReceiver = gameObject;
            handle.GetBehaviour<AnimationEnd>().value = "Start";
            open.GetBehaviour<AnimationEnd>().eventReceiver = gameObject;
            open.GetBehaviour<AnimationEnd>().value = "Open";

            // Set PopUp Item List 
            int myRoomId = (int)(GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables);
            // The channel code divided by 100000, minus one, gives the row, e.g. code 200123 gives
            // 2 and then row 1.
            int index = myRoomId / 100000;
            index--;

            firstPrize.text = string.Format("{0} {1}", I2.Loc.LocalizationManager.GetTranslation("70"), uptoMoney[index]);

            List<object> list = CreateSpinList(index);
            if (list != null)
            {
                spinAndGo.Init(list);
                // The first light stays on until the spin completes.
                lights[0].SetActive(true);
            }
        }

        private void OnDestroy()
        {
            DoozyUI.UIManager.StopSound("In_Play_SlotLever");
        }

        List<object> CreateSpinList(int index)
        {
            // The awarded prize goes first in the list, followed by the rest of the row in random
            // order.
            List<object> outResult = new List<object>();

            List<object> roomItemList = new List<object>();
            for (int i = 0; i < itemList.GetLength(1); i++)
            {
                roomItemList.Add(itemList[index, i]);
            }

            PrizeInfo_Noti noti = InGameManager.Instance.PrizeInfoNoti;
            // Without a prize notice no list is built, so Start skips Init and the first light.
            if (noti == null) return null;

            // For any other pay code, the row's smallest prize is placed first.
            if (noti.strPayCode != "CF3111000015")
            {
                outResult.Add(roomItemList[0]);
                roomItemList.RemoveAt(0);
            }
            else
            {
                // The notice value is divided by 100 to match the table, e.g. 50000000 becomes
                // 500000, which is Lasvegas column 7 and not the row's last, so bigAmount stays
                // false.
                long prizeRate = noti.nPrizeValue / 100;
                bigAmount = prizeRate.Equals(itemList[index, itemList.GetLength(1) - 1]);

                // Only the first matching amount moves, and break ends the loop right after
                // Remove. If nothing matches, nothing is placed first and the list is only the
                // shuffled row.
                foreach (object item in roomItemList)
                {
                    if (item.GetType().Equals(typeof(long)))
                    {
                        if (((long)item).Equals(prizeRate))
                        {
                            outResult.Add(item);
                            roomItemList.Remove(item);
                            break;
                        }
                    }
                }
            }

            // Each pass draws a random remaining entry until none are left.
            do
            {
                int rand = UnityEngine.Random.Range(0, roomItemList.Count);
                outResult.Add(roomItemList[rand]);
                roomItemList.RemoveAt(rand);
            }
            while (roomItemList.Count > 0);

            return outResult;
        }

        public void SpinStart()
        {
            handle.Play("Start");
            DoozyUI.UIManager.PlaySound("In_Play_SlotLever");
        }

        public void OnStateExit(object value)
        {
            string outResult = value as string;

            switch (outResult)
            {
                case "Start":
                    open.Play("Open");
                    break;
                case "Open":
                    open.gameObject.SetActive(false);

                    spinAndGo.StartSpin(() => {
                        lights[0].SetActive(false);
                        // lights[2] marks the row's largest prize, and lights[1] covers every
                        // other outcome.
                        lights[1].SetActive(!bigAmount);
                        lights[2].SetActive(bigAmount);

                        StartCoroutine("StopSpin");
                    });

                    break;
            }
        }

        IEnumerator StopSpin()
        {
            yield return new WaitForSeconds(2f);

            GetComponentInParent<DoozyUI.UINotification>().HideNotification();
        }
    }
}
