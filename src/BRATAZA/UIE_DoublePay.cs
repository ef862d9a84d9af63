using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	/// <summary>
	/// The free-bet table's bonus gauge. Bets fill it to 100; a full gauge is the bonus stage, in
	/// which a winning hand pays BlackjackDefine.ROUNDEVENTBOUNSMUL times.
	/// </summary>
	public class UIE_DoublePay : MonoBehaviour
	{
		public const int MAX_GAUGE = 100;

		public Slider m_oGauge;
		public Text m_lblGauge;
		public GameObject m_oBonusStage;

		private uint m_uiGauge = 0;

		public uint gs_uiGauge { get { return m_uiGauge; } }

		public void OnMoveGauge(uint _uiGauge)
		{
			m_uiGauge = _uiGauge > MAX_GAUGE ? MAX_GAUGE : _uiGauge;

			if (null != m_oGauge)
			{
				m_oGauge.minValue = 0;
				m_oGauge.maxValue = MAX_GAUGE;
				DOTween.To(() => m_oGauge.value, x => m_oGauge.value = x, m_uiGauge, 0.5f).SetEase(Ease.OutQuad);
			}
			if (null != m_lblGauge)
			{
				m_lblGauge.text = m_uiGauge + "%";
			}
		}

		/// <summary>
		/// At a round's start: shows the round's gauge, and the bonus stage when it is full, and tells
		/// whether it did, so the caller can wait for its pop-up.
		/// </summary>
		public bool OnCheckBonusStage(int _iGauge)
		{
			bool bBonus = _iGauge >= MAX_GAUGE;

			OnMoveGauge((uint)_iGauge);

			if (null != m_oBonusStage)
			{
				m_oBonusStage.SetActive(bBonus);
			}
			if (bBonus)
			{
				DoozyUI.UIManager.PlaySound("Lobby_Gage");
			}
			return bBonus;
		}
	}
}
