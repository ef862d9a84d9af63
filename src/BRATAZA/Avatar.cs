/*
 * Shows a player's avatar picture and sets which frame objects are visible. SetFrame hides every
 * frame, then turns on the ME or NOT_ME frame for the seat, and adds one league frame for league
 * group 5 or higher.
 */
using FBCommonFramework.Data;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
    public class Avatar : MonoBehaviour
    {
        [SerializeField] private RawImage avatar;
        [SerializeField] private GameObject[] frame;

        private enum EAvatarFrame
        {
            NOT_ME = 0,
            ME = 1,
            LEAGUE_STAR = 3,
            LEAGUE_LEGEND = 4,
            LEAGUE_INFINITY = 5
        }

        public void ShowMyFrame(bool mySeat)
        {
            frame[(int)EAvatarFrame.ME].SetActive(mySeat);
            frame[(int)EAvatarFrame.NOT_ME].SetActive(!mySeat);
        }

        public void SetAvatar(PlayerInfo playerInfo)
        {
            AvatarManager.Instance.GetProfilePicture_UseOnlyInGame(avatar, playerInfo);
        }

        public void SetFrame(bool mySeat, int leagueGroup)
        {
            for (int i = 0; i < frame.Length; ++i)
            {
                frame[i].SetActive(false);
            }

            ShowMyFrame(mySeat);

            if ((int)EAvatarFrame.LEAGUE_INFINITY <= leagueGroup)
            {
                // The index is leagueGroup minus 3, so group 5 turns on frame[2] and group 6 turns
                // on frame[3], alongside the seat frame already shown.
                frame[leagueGroup - 3].SetActive(true);
            }
        }
    }
}
