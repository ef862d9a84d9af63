using System;
using DG.Tweening;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// The league status bar. Mode picks the panel shown; Expand pulls the bar down and Collapse
	/// puts it back, and both tell onUpAndDownValueChanged (true while it is down) so others can
	/// make room.
	/// </summary>
	public class UIE_LeagueBar : MonoBehaviour
	{
		public enum EMode
		{
			NOT_AVAILABLE,
			READY_4_LEAGUE,
			NORMAL,
		}

		public static event Action<bool> onUpAndDownValueChanged;

		[SerializeField] GameObject m_oNotAvailable;
		[SerializeField] GameObject m_oReady4League;
		[SerializeField] GameObject m_oNormal;
		[SerializeField] Transform m_oBar;
		[SerializeField] float m_fDownY = -123f;

		private EMode m_eMode = EMode.NOT_AVAILABLE;
		private bool m_bExpanded = false;

		public EMode Mode
		{
			get { return m_eMode; }
			set
			{
				m_eMode = value;
				if (null != m_oNotAvailable) m_oNotAvailable.SetActive(value == EMode.NOT_AVAILABLE);
				if (null != m_oReady4League) m_oReady4League.SetActive(value == EMode.READY_4_LEAGUE);
				if (null != m_oNormal) m_oNormal.SetActive(value == EMode.NORMAL);
			}
		}

		public bool IsExpanded { get { return m_bExpanded; } }

		/// <summary>
		/// The flag tells whether the bar slides (in the lobby) or jumps into place (at the table).
		/// </summary>
		public void Expand(bool _bAnimation)
		{
			Move(true, _bAnimation);
		}

		public void Collapse(bool _bAnimation)
		{
			Move(false, _bAnimation);
		}

		private void Move(bool _bDown, bool _bAnimation)
		{
			m_bExpanded = _bDown;

			if (null != m_oBar)
			{
				Vector3 vPos = new Vector3(m_oBar.localPosition.x, _bDown ? m_fDownY : 0f, m_oBar.localPosition.z);
				if (_bAnimation)
				{
					m_oBar.DOLocalMove(vPos, 0.3f);
				}
				else
				{
					m_oBar.localPosition = vPos;
				}
			}

			if (null != onUpAndDownValueChanged)
			{
				onUpAndDownValueChanged(_bDown);
			}
		}
	}
}
