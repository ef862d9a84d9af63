/*
 * Fills a tournament lobby's information panel for the lobby named in _lobbyName, with one row per
 * round of prize, buy-in, starting stack, elimination and final text. SetInformationData runs once
 * from Start and can also be called directly after _lobbyName changes. It first builds one list
 * per column in a switch on the name, with each case appending one entry per round. It then writes
 * entry i of every list into element i of the matching Text arrays, putting a colored translated
 * label in front of most values. Empty or unknown names leave the panel untouched.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using System.Collections.Generic;

namespace BRATAZA
{
    public class LobbyInformation : MonoBehaviour
    {
        /// <summary>
        /// Must be one of the exact, case-sensitive names matched in SetInformationData; any other
        /// value makes that method return without changing any text.
        /// </summary>
        public string _lobbyName;

        /// <summary>
        /// Parallel arrays with one slot per displayed round; element i of every array is filled
        /// from entry i of the lists built for the lobby, so each array needs at least as many
        /// elements as round.
        /// </summary>
        public UnityEngine.UI.Text[] round;
        public UnityEngine.UI.Text[] prizeText;
        public UnityEngine.UI.Text[] prize;
        public UnityEngine.UI.Text[] buyIn;
        public UnityEngine.UI.Text[] players;
        public UnityEngine.UI.Text[] startingStack;
        public UnityEngine.UI.Text[] elimination;
        public UnityEngine.UI.Text[] final;
        /// <summary>
        /// Only the two-round lobbies write this; for Rio and Dubai it keeps whatever text it
        /// already had.
        /// </summary>
        public UnityEngine.UI.Text bottomInfo;

        private void Start()
        {
            SetInformationData();
        }

        public void SetInformationData()
        {
            // A null or empty name is a no-op, so a component with no lobby set leaves its labels
            // alone.
            if (string.IsNullOrEmpty(_lobbyName))
            {
                return;
            }
            // Every case appends to all six lists in the same order, so index i describes the same
            // round in each list.
            List<string> roundText = new List<string>();
            List<string> prizeValue = new List<string>();
            List<string> buyinValue = new List<string>();
            List<string> startingStackValue = new List<string>();
            List<string> eliminationValue = new List<string>();
            List<string> finalValue = new List<string>();

            switch (_lobbyName)
            {
                // Rio lists a single round.
                case "Rio":
                    roundText.Add(LocalizationManager.GetTranslation("234") + " 1");

                    prizeValue.Add("220K");
                    buyinValue.Add("100K");
                    startingStackValue.Add("100K");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    break;
                // Las, Syd, Mac and Tok share one layout of two rounds: round 2 keeps round 1's
                // starting stack, shows a translated text instead of an amount for buy-in, and has
                // four times round 1's prize (300K to 1.2M here).
                case "Las":
                    roundText.Add(LocalizationManager.GetTranslation("234") + " 1");

                    prizeValue.Add("300K");
                    buyinValue.Add("300K");
                    startingStackValue.Add("300K");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    roundText.Add(LocalizationManager.GetTranslation("234") + " 2");

                    prizeValue.Add("1.2M");
                    // Round 2 buy-in is translation key 62 rather than a chip amount.
                    buyinValue.Add(LocalizationManager.GetTranslation("62"));
                    startingStackValue.Add("300K");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    // Builds the footer from four translated pieces and wraps the second and
                    // fourth in white color tags, so they show in a different color as rich text.
                    bottomInfo.text = LocalizationManager.GetTranslation("66") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("67") + " </color>" + LocalizationManager.GetTranslation("68") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("69") + "</color>";

                    break;
                case "Syd":
                    roundText.Add(LocalizationManager.GetTranslation("234") + " 1");

                    prizeValue.Add("1M");
                    buyinValue.Add("1M");
                    startingStackValue.Add("1M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    roundText.Add(LocalizationManager.GetTranslation("234") + " 2");

                    prizeValue.Add("4M");
                    buyinValue.Add(LocalizationManager.GetTranslation("62"));
                    startingStackValue.Add("1M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    bottomInfo.text = LocalizationManager.GetTranslation("66") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("67") + " </color>" + LocalizationManager.GetTranslation("68") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("69") + "</color>";

                    break;
                case "Mac":
                    roundText.Add(LocalizationManager.GetTranslation("234") + " 1");

                    prizeValue.Add("10M");
                    buyinValue.Add("10M");
                    startingStackValue.Add("10M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    roundText.Add(LocalizationManager.GetTranslation("234") + " 2");

                    prizeValue.Add("40M");
                    buyinValue.Add(LocalizationManager.GetTranslation("62"));
                    startingStackValue.Add("10M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    bottomInfo.text = LocalizationManager.GetTranslation("66") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("67") + " </color>" + LocalizationManager.GetTranslation("68") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("69") + "</color>";

                    break;
                case "Tok":
                    roundText.Add(LocalizationManager.GetTranslation("234") + " 1");

                    prizeValue.Add("100M");
                    buyinValue.Add("100M");
                    startingStackValue.Add("100M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    roundText.Add(LocalizationManager.GetTranslation("234") + " 2");

                    prizeValue.Add("400M");
                    buyinValue.Add(LocalizationManager.GetTranslation("62"));
                    startingStackValue.Add("100M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 8");

                    bottomInfo.text = LocalizationManager.GetTranslation("66") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("67") + " </color>" + LocalizationManager.GetTranslation("68") + " <color=#FFFFFFFF>" + LocalizationManager.GetTranslation("69") + "</color>";

                    break;
                // Dubai is the only lobby with four rounds and uses a different round label key
                // (457); each step multiplies buy-in and stack by ten, and the prize gets
                // translation key 70 in front, e.g. round 3 gives buy-in 10M and prize 1B.
                case "Dubai":
                    roundText.Add(LocalizationManager.GetTranslation("457") + " 1");

                    prizeValue.Add(LocalizationManager.GetTranslation("70") + "10M");
                    buyinValue.Add("100K");
                    startingStackValue.Add("100K");
                    eliminationValue.Add(LocalizationManager.GetTranslation("311"));
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 4");

                    roundText.Add(LocalizationManager.GetTranslation("457") + " 2");

                    prizeValue.Add(LocalizationManager.GetTranslation("70") + "100M");
                    buyinValue.Add("1M");
                    startingStackValue.Add("1M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("311"));
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 4");

                    roundText.Add(LocalizationManager.GetTranslation("457") + " 3");

                    prizeValue.Add(LocalizationManager.GetTranslation("70") + "1B");
                    buyinValue.Add("10M");
                    startingStackValue.Add("10M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("311"));
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 4");

                    roundText.Add(LocalizationManager.GetTranslation("457") + " 4");

                    prizeValue.Add(LocalizationManager.GetTranslation("70") + "10B");
                    buyinValue.Add("100M");
                    startingStackValue.Add("100M");
                    eliminationValue.Add(LocalizationManager.GetTranslation("311"));
                    finalValue.Add(LocalizationManager.GetTranslation("448") + " 4");
                    break;

                // Unrecognized names return before any Text is written, so the panel keeps its
                // previous contents.
                default:
                    return;
            }

            // With no round slots there is nothing to fill, so the loop is skipped.
            if (round.Length < 1)
            {
                return;
            }

            // The loop is driven by round.Length, not by the list sizes, so round must not have
            // more slots than the lobby's case adds entries (Rio adds one, Dubai four); with two
            // slots, Dubai shows only rounds 1 and 2.
            for (int i = 0; i < round.Length; i++)
            {
                round[i].text = roundText[i];
                // The prize caption is the same translated label in every row; only the amount in
                // prize[i] differs.
                prizeText[i].text = LocalizationManager.GetTranslation("41") + " .......";
                prize[i].text = prizeValue[i];
                buyIn[i].text = "<color=#51E0FEFF>" + LocalizationManager.GetTranslation("61") + ": </color>" + buyinValue[i];
                // The player count is fixed at 3 for every lobby and round.
                players[i].text = "<color=#51E0FEFF>" + LocalizationManager.GetTranslation("38") + ": </color>3";
                startingStack[i].text = "<color=#51E0FEFF>" + LocalizationManager.GetTranslation("63") + ": </color>" + startingStackValue[i];
                elimination[i].text = "<color=#51E0FEFF>" + LocalizationManager.GetTranslation("64") + ": </color>" + eliminationValue[i];
                final[i].text = "<color=#51E0FEFF>" + LocalizationManager.GetTranslation("65") + ": </color>" + finalValue[i];
            }
        }
    }
}
