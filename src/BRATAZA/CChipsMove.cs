using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace BRATAZA
{
	/// <summary>
	/// The chips that fly from a player to a bet spot. ChipsMoveAni piles the amount at the start,
	/// moves the pile to the target while fading it, and then calls back with the data it was
	/// given. The main and the pair bet may fly on one object, each with its own callback. It is a pooled object (e_POOLTYPE.MOVE): Init before use, Reset before returning it.
	/// </summary>
	public class CChipsMove : MonoBehaviour
	{
		public CChipsPile m_oChipsPile;

		private List<Tween> m_vTweens = new List<Tween>();

		public void Init()
		{
			Reset();
			if (null != m_oChipsPile)
			{
				m_oChipsPile.Init(Vector2.zero);
			}
		}

		/// <summary>
		/// Stops the flights without their callbacks and empties the pile.
		/// </summary>
		public void Reset()
		{
			foreach (Tween oTween in m_vTweens)
			{
				oTween.Kill();
			}
			m_vTweens.Clear();
			if (null != m_oChipsPile)
			{
				m_oChipsPile.Reset();
			}
		}

		/// <param name="_llMoney">amount piled on the flying chips</param>
		/// <param name="_vStartPos">world start position</param>
		/// <param name="_vEndPos">world target position</param>
		/// <param name="_fStartAlpha">alpha at the start, 0 to 1</param>
		/// <param name="_fEndAlpha">alpha at the end, 0 to 1</param>
		/// <param name="_fMoveTime">flight time</param>
		/// <param name="_fDelayTime">wait before the flight</param>
		public void ChipsMoveAni(long _llMoney, Vector3 _vStartPos, Vector3 _vEndPos, float _fStartAlpha, float _fEndAlpha, float _fMoveTime, float _fDelayTime, OneObjParamDelegate _fCallback, object _oCallbackData)
		{
			gameObject.SetActive(true);
			transform.position = _vStartPos;

			CanvasGroup oGroup = GetComponent<CanvasGroup>();
			if (null != m_oChipsPile)
			{
				m_oChipsPile.ChipsPile(_llMoney, null, 0f, 0f);
			}
			if (null != oGroup)
			{
				oGroup.alpha = _fStartAlpha;
				m_vTweens.Add(DOTween.To(() => oGroup.alpha, x => oGroup.alpha = x, _fEndAlpha, _fMoveTime).SetDelay(_fDelayTime));
			}

			m_vTweens.Add(transform.DOMove(_vEndPos, _fMoveTime).SetDelay(_fDelayTime).SetEase(Ease.OutQuad).OnComplete(() =>
			{
				if (null != _fCallback)
				{
					_fCallback(_oCallbackData);
				}
			}));
		}
	}
}
