/*
 * Extends the service-level end-of-game notice with a list of per-player results. Clear resets the
 * base first, then empties that list in place, keeping the same list object.
 */
using System.Collections.Generic;
using UnityEngine;
using Telsavex.Quatano;

namespace PokerFramework.Data
{
	public class EndGameNoti : ServiceFramework.Data.EndGameNoti
	{
		protected List<EndGamePlayerInfo> m_vEndGamePlayerInfo;

		public EndGameNoti()
			: base()
		{
			m_vEndGamePlayerInfo = new List<EndGamePlayerInfo>();
		}

		public List<EndGamePlayerInfo> gs_vEndGamePlayerInfo
		{
			get { return m_vEndGamePlayerInfo; }
			set { m_vEndGamePlayerInfo = value; }
		}

		public override void Clear()
		{
			base.Clear();

			m_vEndGamePlayerInfo.Clear();
		}
	}
}
