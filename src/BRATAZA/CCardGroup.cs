using UnityEngine;
using DG.Tweening;

namespace BRATAZA
{
	/// <summary>
	/// One card on the table: its id (Define.GetCardInfo), its face or back, its size and its way
	/// to the garbage deck. Sizes are in card pixels, 90x126 being a normal card (scale 1). The
	/// sprites come from InGameSceneController.sprCard: the back at 0 and the card ids 1 to 52 after it.
	/// Clear hides the card; the hand that took it from the pool gives it back.
	/// </summary>
	public class CCardGroup : MonoBehaviour
	{
		public const int CARD_WIDTH = 90;
		public const int CARD_HEIGHT = 126;

		public SpriteRenderer m_oRenderer;

		private InGameSceneController BLACKJACK_VIEW = null;
		private int m_iCardId = 0;
		private bool m_bShow = false;
		private bool m_bShowBack = false;

		public int gs_uiCardId { get { return m_iCardId; } }

		/// <summary>
		/// The card is on the table, face or back up.
		/// </summary>
		public bool gs_bShow { get { return m_bShow; } }

		public bool gs_bShowBack { get { return m_bShowBack; } }

		public void SetCardId(int _iCardId, InGameSceneController _oView)
		{
			m_iCardId = _iCardId;
			if (null != _oView)
			{
				BLACKJACK_VIEW = _oView;
			}
			if (m_bShow)
			{
				SetSprite(m_bShowBack ? 0 : GetSpriteIndex());
			}
		}

		public void ShowFront()
		{
			// No card art here: a card turning face up prints one line, so a person can follow the hand (id 0 shows the back).
			if ((!m_bShow || m_bShowBack) && m_iCardId > 0)
			{
				SCardInfo oInfo = Define.GetCardInfo(m_iCardId);
				Debug.Log("[Card] " + oInfo.gs_strNumber + oInfo.gs_strKind + " (" + m_iCardId + ") " + Owner());
			}
			m_bShow = true;
			m_bShowBack = false;
			gameObject.SetActive(true);
			SetSprite(GetSpriteIndex());
		}

		public void ShowBack()
		{
			m_bShow = true;
			m_bShowBack = true;
			gameObject.SetActive(true);
			SetSprite(0);
		}

		/// <summary>
		/// Scales the card to the size, at once or over the time after the delay. A size of 0 keeps
		/// the card's size.
		/// </summary>
		public void SetSize(int _nWidth, int _nHeight, float _fTime = 0f, float _fDelay = 0f)
		{
			if (_nWidth <= 0 || _nHeight <= 0)
			{
				return;
			}

			Vector3 vScale = GetScale(_nWidth, _nHeight);
			if (_fTime <= 0f && _fDelay <= 0f)
			{
				transform.localScale = vScale;
				return;
			}
			transform.DOScale(vScale, _fTime).SetDelay(_fDelay);
		}

		public void SetLocalScale(int _nWidth, int _nHeight)
		{
			transform.localScale = GetScale(_nWidth, _nHeight);
		}

		/// <summary>
		/// Takes the card off the table: no id, hidden.
		/// </summary>
		public void Clear()
		{
			m_iCardId = 0;
			m_bShow = false;
			m_bShowBack = false;
			transform.localScale = Vector3.one;
			gameObject.SetActive(false);
		}

		/// <summary>
		/// Flies to the garbage deck, shrinking, and is cleared there.
		/// </summary>
		public void MoveToGarbageDeck(float _fTime)
		{
			m_bShow = false;
			if (null == BLACKJACK_VIEW || null == BLACKJACK_VIEW.gs_oGameUIPos || null == BLACKJACK_VIEW.gs_oGameUIPos.gs_poCardGarbage)
			{
				Clear();
				return;
			}

			Vector3 vPos = BLACKJACK_VIEW.gs_oGameUIPos.gs_poCardGarbage.transform.position;
			transform.DOScale(0.5f, _fTime);
			transform.DOMove(vPos, _fTime).SetEase(Ease.OutQuad).OnComplete(Clear);
		}

		/// <summary>
		/// Turns the card face down (squash, swap, unsquash) and then sends it to the garbage deck.
		/// </summary>
		public void RotateToBack_MoveToGarbageDeck()
		{
			Vector3 vScale = transform.localScale;

			Sequence oSequence = DOTween.Sequence();
			oSequence.Append(transform.DOScale(new Vector3(0.1f, vScale.y, 1f), 0.15f).OnComplete(ShowBack));
			oSequence.Append(transform.DOScale(vScale, 0.15f));
			oSequence.AppendCallback(() => MoveToGarbageDeck(0.2f));
			oSequence.Play();
		}

		/// <summary>
		/// The dealer peeks at the card: it lifts and drops back, then the callback gets the data.
		/// </summary>
		public void CardConfirm(OneObjParamDelegate _fCallBack, object _oCallBackData)
		{
			float fY = transform.localPosition.y;

			Sequence oSequence = DOTween.Sequence();
			oSequence.Append(transform.DOLocalMoveY(fY + 20f, 0.3f));
			oSequence.Append(transform.DOLocalMoveY(fY, 0.3f));
			oSequence.AppendCallback(() =>
			{
				if (null != _fCallBack)
				{
					_fCallBack(_oCallBackData);
				}
			});
			oSequence.Play();
		}

		private Vector3 GetScale(int _nWidth, int _nHeight)
		{
			return new Vector3((float)_nWidth / CARD_WIDTH, (float)_nHeight / CARD_HEIGHT, 1f);
		}

		/// <summary>
		/// 1 to 52 for a card id (ids past one deck wrap), 0 (the back) for an id of 0 or below.
		/// </summary>
		/// <summary>
		/// The hand's place for the printed line: the names of the card's parents up to the scene root.
		/// </summary>
		private string Owner()
		{
			string strOwner = string.Empty;
			for (Transform t = transform.parent; null != t && null != t.parent; t = t.parent)
			{
				strOwner = t.name + (strOwner.Length > 0 ? "/" : string.Empty) + strOwner;
			}
			return strOwner;
		}

		private int GetSpriteIndex()
		{
			if (m_iCardId <= 0)
			{
				return 0;
			}
			int iIndex = m_iCardId % Define.CARDALLCOUNT;
			return 0 == iIndex ? Define.CARDALLCOUNT : iIndex;
		}

		private void SetSprite(int _iIndex)
		{
			SpriteRenderer oRenderer = null != m_oRenderer ? m_oRenderer : GetComponent<SpriteRenderer>();
			if (null == oRenderer || null == BLACKJACK_VIEW || null == BLACKJACK_VIEW.sprCard || _iIndex >= BLACKJACK_VIEW.sprCard.Length)
			{
				return;
			}
			oRenderer.sprite = BLACKJACK_VIEW.sprCard[_iIndex];
		}
	}
}
