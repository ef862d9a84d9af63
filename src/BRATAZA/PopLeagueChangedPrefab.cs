/*
 * Shows the league change badge: a positive division change picks the up badge, and zero or below
 * picks the down badge. Inside that badge it turns on the child text named for the current grade.
 * Both lookups use child object names, so they depend on the prefab's naming.
 */
using UnityEngine;

namespace BRATAZA
{
    public class PopLeagueChangedPrefab : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
            string objectName = LeagueManager.Instance.IsLeagueDivisionChanged > 0 ? "Badge_Up" : "Badge_Down";
            GameObject badge = transform.Find(objectName).gameObject;
            if (badge == null) return;
            badge.SetActive(true);

            string rankingText = "Text_Rookie";

            switch (LeagueManager.Instance.LeagueInfo.Grade)
            {
                case LeagueInfo.EGrade.ROOKIE: rankingText = "Text_Rookie"; break;
                case LeagueInfo.EGrade.GAMBLER: rankingText = "Text_Gambler"; break;
                case LeagueInfo.EGrade.MASTER: rankingText = "Text_Master"; break;
                case LeagueInfo.EGrade.CHAMP: rankingText = "Text_Champ"; break;
                case LeagueInfo.EGrade.STAR: rankingText = "Text_Star"; break;
                case LeagueInfo.EGrade.LEGEND: rankingText = "Text_Legend"; break;
                case LeagueInfo.EGrade.INFINITY: rankingText = "Text_Infinity"; break;
                // Unlisted grades fall back to the rookie text.
                default: rankingText = "Text_Rookie"; break;
            }

            GameObject ranking = badge.transform.Find(rankingText).gameObject;
            if (ranking == null) return;
            ranking.SetActive(true);
        }
    }
}
