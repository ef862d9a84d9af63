/*
 * Shows a money amount as a stacked pile of pooled chip images with a money label, and tweens that
 * pile to other places. ChipsPile queues amount changes; PileProcess splits the amount into chip
 * counts (CheckCreateChipType), diffs them against what is shown, capped at MAXCHIP_COUNT
 * (SetChips), takes new chips from ObjectPool (CreateChipObject), then stacks and tweens them
 * (AddChips). AddChipsAniEnd runs the caller's callback and starts the next queued amount. The
 * label is driven by a timer through OnRaiseTime and OnRaiseTimeStop. Awake must run before any
 * other call, because it builds the chip name and count lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace BRATAZA
{
	public class CChipsPile : MonoBehaviourObject
	{
		/// <summary>
		/// Vertical offset between stacked chips: in the pile's local space for layout, and along
		/// the target's up axis in PileChipsToMove. SetBigChipType switches it between 3 and 4.
		/// Example: with 4, the chip at index 5 sits 20 above the base.
		/// </summary>
		private float chipYGap = 4f;
		/// <summary>
		/// Spacing used only by PileChipsToBezierMove, so chips moved that way spread wider (15 per
		/// chip) than the resting pile.
		/// </summary>
		private float chipYGapForBezier = 15f;

		//칩 이동 애니메이션 호출 객체
		public Image m_oBackImg;

		//칩의금액 텍스트
		public Text m_oMoneyText;
		//칩의금액 텍스트
		public Text m_oNewMoneyText;

		/// <summary>
		/// Chooses which comparison OnRaiseTime makes against m_llGoalPrice; PileProcess sets it
		/// from whether the new amount is larger than the old one.
		/// </summary>
		bool m_bIncresePrice = true; //상승인가 , 하락인가? true 상승이면 true 하락이면 false
		private Vector2 m_poAnchor = new Vector2();
		private Vector2 m_poTempTarget = new Vector2();

		//칩의금액
		private ObjParamsDelegate m_fnCallback;
		/// <summary>
		/// Running value of the label animation; OnRaiseTimeStop resets it to gs_llChipsMoney, so
		/// the next animation starts from the shown amount.
		/// </summary>
		private long m_llMoneyTemp;
		/// <summary>
		/// Target amount of the label animation, set by PileProcess through gs_llGoalPrice.
		/// </summary>
		private long m_llGoalPrice;
		/// <summary>
		/// Signed per-tick step added to m_llMoneyTemp: a quarter of the change, at least 1 in size
		/// (see PileProcess).
		/// </summary>
		private float m_nIncreasePrice;
        private long m_llChipsMoney;
        private long m_llReturnMoney;
        private long m_llDealerMoney;
        private int m_iSeatNo;
		private bool m_bBigChips;
		private bool m_bRandomUsed;
		private int m_iNewAddChipCount;
		private bool m_bTextAnimationing;
		private bool m_bChipAnimationing;
		private int m_iNewAddChipCnt;
        /// <summary>
        /// Number of chips actually on screen after the MAXCHIP_COUNT cap. It is written at the end
        /// of SetChips and sets the spread in ChipsMoveActiniformAni.
        /// </summary>
        private int m_iViewChipCount;
		/// <summary>
		/// Last amount passed to ChipsPile. It is set even when that request is only queued, so it
		/// can be ahead of gs_llChipsMoney.
		/// </summary>
		private long m_llInputMoney;

		//위치변경칩 저장 체그
		private float m_nPileChipEndPosY;
		private float m_nDeleteChipCount;

		//보유한 칩이 내꺼다
		private bool m_bMyChip;
		private bool m_bMoneyAnmationUsed;

		/// <summary>
		/// Base of the pile; its local Y is the height of the bottom chip. Awake looks for a child
		/// named Main_Chips_Circle_1 and falls back to this object's own transform.
		/// </summary>
		private Transform mainChip;
		/// <summary>
		/// Optional one-shot layout anchor set through TmpTarget. AddChips places chips relative to
		/// it, and AddChipsAniEnd clears it after that run.
		/// </summary>
		private Transform tmpTarget;
		#region	칩 정보
		/// <summary>
		/// Chip image names. Index i here matches index i in m_vChipNewList and m_vChipBeforList,
		/// which Awake builds from this list in the same order.
		/// </summary>
		List<string> m_vChipNameList = new List<string>();
		/// <summary>
		/// Wanted count per chip name for the current amount, zeroed by ClearChipCount and filled
		/// by CheckCreateChipType.
		/// </summary>
		List<CChipCreatInfo> m_vChipNewList = new List<CChipCreatInfo>();
		/// <summary>
		/// Count per chip name currently on screen, after the cap. SetChips diffs m_vChipNewList
		/// against it and then overwrites it.
		/// </summary>
		List<CChipCreatInfo> m_vChipBeforList = new List<CChipCreatInfo>();
		/// <summary>
		/// Per-name counts of chips to remove; SetChips fills it and AddChips consumes it.
		/// </summary>
		List<CChipCreatInfo> m_vChipDeleteList = new List<CChipCreatInfo>();
		/// <summary>
		/// Per-name counts of chips to add; SetChips fills it and CreateChipObject turns it into
		/// pooled objects.
		/// </summary>
		List<CChipCreatInfo> m_vChipAddList = new List<CChipCreatInfo>();
		/// <summary>
		/// Pooled chip objects grouped by name. CreateChipObject creates them and AddChips moves
		/// them into m_vChipsManager.
		/// </summary>
		List<CChipObjectList> m_vChipsAddManager = new List<CChipObjectList>();
		/// <summary>
		/// Every chip object in the pile. After AddChips it is sorted by ChipMoney, with the
		/// largest at index 0 at the bottom of the stack; every move method walks this list.
		/// </summary>
		List<CChipData> m_vChipsManager = new List<CChipData>();
		/// <summary>
		/// FIFO of pending ChipsPile requests, stored as Hashtables with the keys llmoney,
		/// fcallback, npiletime and npilegaptime; PopInput reads back these exact keys.
		/// </summary>
		List<Hashtable> m_vAddInputBuffer = new List<Hashtable>();
		/// <summary>
		/// When true, the label shows Utility.ConvertResource of the amount divided by 100; when
		/// false, CurrencyFormatter formats the full amount.
		/// </summary>
		bool m_bMoneyTextEllipsis = true;
		/// <summary>
		/// Group size at which PileChipsToBezierMove restarts its delay curve; default 5.
		/// </summary>
		int m_iPileMaxCount = 5;
		#endregion
		/// <summary>
		/// Most chips SetChips keeps on screen. Counts past it are dropped from the low-index end
		/// of the name list. It can be changed through gs_MAXCHIP_COUNT.
		/// </summary>
		int MAXCHIP_COUNT = 25;

		#region	Getter, Setter
		/// <summary>
		/// Only this property reads or writes m_iNewAddChipCount. The count that CreateChipObject
		/// keeps is m_iNewAddChipCnt, exposed as gs_iNewAddChipCnt.
		/// </summary>
		public int gs_iNewAddChipCount
		{
			get { return m_iNewAddChipCount;}
			set { m_iNewAddChipCount = value; }
		}
		#endregion

		//------------------ 공개 메소드 ------------------
		#region	공개메소드
		void Awake()
		{
			m_bRandomUsed = false;

			#region	칩의 정보를 저장
			// These six fixed names take indexes 0 to 5; the pairs built in the loop below follow
			// them from index 6.
			m_vChipNameList.Add("ch5c"); 
			m_vChipNameList.Add("ch25c");
			m_vChipNameList.Add("ch2500"); 
			m_vChipNameList.Add("ch25000");
			m_vChipNameList.Add("ch250000");
			m_vChipNameList.Add("ch2500000");

			string strTmpName = string.Empty;
			double dNum = 0;
			// Adds ch{10^i} and then ch{5·10^i} for i from 0 to 10 (ch1, ch5, ch10, ch50 …
			// ch10000000000, ch50000000000), giving 28 names in all.
			for( int i=0 ; i < 11 ; i++ )
			{
				dNum = System.Math.Pow(10 ,i);
				strTmpName = string.Format( "ch{0}" , dNum );
				m_vChipNameList.Add( strTmpName );
				strTmpName = string.Format( "ch{0}" , dNum * 5 );
				m_vChipNameList.Add( strTmpName );
			}

			CChipCreatInfo oChipNewInfo = null;

			// Two separate CChipCreatInfo objects are made per name, so the wanted and shown
			// counts never share an instance.
			for( int i=0 ; i < m_vChipNameList.Count ; i++ )
			{
				oChipNewInfo = new CChipCreatInfo();
				oChipNewInfo.gs_strChipName = m_vChipNameList[i];
				m_vChipNewList.Add( oChipNewInfo );

				oChipNewInfo = new CChipCreatInfo();
				oChipNewInfo.gs_strChipName = m_vChipNameList[i];
				m_vChipBeforList.Add( oChipNewInfo );
			}
			#endregion

			// Resolves the base transform once; later layout in AddChips depends on it being set.
			if( null == mainChip )
			{
				mainChip = GetComponent<Transform>().Find("Main_Chips_Circle_1");

				if( null == mainChip )
					mainChip = GetComponent<Transform>();
			}
		}


		/// <summary>
		/// 시스템 초기화
		/// </summary>
		public void Init( Vector2 _poAnchor )
		{
			// Reset clears chips, labels, counts and the queue before the new anchor is stored.
			Reset();
			gs_poAnchor = _poAnchor;
		}//end void Init

		/// <summary>
		/// 초기화 메소드
		/// </summary>
		public void Reset()
		{
			m_llGoalPrice = 0;
			m_llMoneyTemp = 0;
			gs_llChipsMoney = 0;
			gs_llInputMoney = 0;

			m_nIncreasePrice = 0;
			// Empty strings hide the labels. ShowMoneyText(true) then turns the label object back
			// on, but the background stays hidden because the text is empty.
			SetMoneyText(string.Empty);
			SetNewMoneyText2(string.Empty);
			ShowMoneyText(true,null);

			// RemoveChips returns each chip object to the pool but leaves the entries in
			// m_vChipsManager; they are deleted and cleared further down.
			RemoveChips();//테스트
			// Clearing both flags lets the next ChipsPile run at once instead of being queued.
			m_bTextAnimationing = false;
			m_bChipAnimationing = false;

			if( null != m_vChipsManager )
            {
				m_vAddInputBuffer.Clear();
			}
			
			if( null != m_vChipNewList )
			{
				// Zeroing the shown counts makes the next SetChips treat every chip as new.
				for( int i=0; i < m_vChipNewList.Count; i++)
				{
					m_vChipNewList[i].gs_iChipCount = 0;

					m_vChipBeforList[i].gs_iChipCount = 0;
				}
			}

			m_iNewAddChipCnt = 0;
            m_iViewChipCount = 0;
			m_bMyChip = false;

			if( null != m_vChipDeleteList )
				m_vChipDeleteList.Clear();

			if( null != m_vChipAddList )
				m_vChipAddList.Clear();

			if( null != m_vChipsAddManager )
            {
                for( int i =0; i < m_vChipsAddManager.Count; i++ )
                {
                    m_vChipsAddManager[i].Clear();
                }
				m_vChipsAddManager.Clear();
			}

			if( null != m_vChipsManager )
            {
                for( int i =0; i < m_vChipsManager.Count; i++ )
                {
                    m_vChipsManager[i].Delete();
                }
				m_vChipsManager.Clear();
			}

			if( null != m_vAddInputBuffer )
			{
				m_vAddInputBuffer.Clear();
			}

			// The end height, delete count and one-shot anchor start fresh for the next layout.
			m_nPileChipEndPosY = 0;
			m_nDeleteChipCount = 0;
			tmpTarget = null;
		}//end void Reset

		/// <summary>
		/// 소멸자
		/// </summary>
		public void Destroy()
		{ 
			m_llMoneyTemp = 0;
			m_llGoalPrice = 0;

			m_llChipsMoney = 0;
            m_llReturnMoney = 0;
            m_llDealerMoney = 0;
            
            m_vChipNameList.Clear();
			m_vChipNewList.Clear();
			m_vChipBeforList.Clear();
			m_vChipDeleteList.Clear();

			m_vChipAddList.Clear();
			
			// These four lists become null. Reset checks each of them for null, but SetChips and
			// ClearChipCount use m_vChipNewList without a check, so building chips needs the lists
			// Awake made.
			m_vChipAddList = null;
			m_vChipNewList = null;
			m_vChipBeforList = null;
			m_vChipDeleteList = null;

			int i = 0;
			for( i = 0; i < m_vChipsAddManager.Count; i++ )
			{
				m_vChipsAddManager[i].Clear();
			}
			m_vChipsAddManager.Clear();

			for( i = 0; i < m_vChipsManager.Count; i++ )
			{
				m_vChipsManager[i].Delete();
			} 
			m_vChipsManager.Clear();
			m_vAddInputBuffer.Clear();

			m_llInputMoney = 0;
		}//end void Destroy
		#endregion

		//------------------ 비공개 메소드 ------------------
		#region	비공개메소드

		#region	삭제시스템
		/// 해당하는 칩들을 삭제 시켜요
		void RemoveChips()
		{
			if( null == m_vChipsManager )
			{
				return;
			}

			for( int i =0; i < m_vChipsManager.Count; i++ )
			{
				if( m_vChipsManager[i] != null  )
				{
					// Calls both RemoveTo and Remove on the pool for each chip, the same pair
					// DeleteChipsEnd uses.
					ObjectPool.RemoveTo(e_POOLTYPE.POOLCHIP_SMALL , m_vChipsManager[i].gs_ChipObject.gameObject );
					ObjectPool.Remove(e_POOLTYPE.POOLCHIP_SMALL, m_vChipsManager[i].gs_ChipObject.gameObject);
				}
			}
		}//end void RemoveChips
		#endregion

		#region	금액 텍스트 표시 관련 메소드
		/// <summary>
		/// 뭉치 크기 설정
		/// </summary>
		void SetBigChipType( bool _bBigChip )
		{
			m_bBigChips = _bBigChip;

			// The gap changes only when m_oMoneyText is assigned. m_bBigChips is stored either way
			// and also widens the spread in ChipsMoveActiniformAni.
			if( null != m_oMoneyText )
			{
				if( m_bBigChips )
				{
					chipYGap = 3f;
				}
				else
				{
					chipYGap = 4f;
				}
			}
		}//end void ChangeBigChip

		/// <summary>
		/// 금액 텍스트 설정
		/// </summary>
		void SetMoneyText( string _strMoney )
		{
			// m_oMoneyText must be assigned. An empty string also hides the label and its
			// background.
			m_oMoneyText.text = _strMoney;
			if(_strMoney == string.Empty)
				ShowMoneyText(false,null);
			else
				ShowMoneyText(true,null);
		}//end void SetMoneyText

		/// <summary>
		/// 금액 텍스트 보이기 / 숨기기
		/// </summary>
		public void ShowMoneyText( bool _bShow = true, Transform target = null )
		{
            if(m_oBackImg != null)
            {
				// The background moves only when showing with a target; its position is
				// Define.TEXT_POS taken in the target's local space.
				if( _bShow &&  null != target )
				{
					m_oBackImg.transform.position = target.TransformPoint(Define.TEXT_POS);
				}
                m_oBackImg.gameObject.SetActive(_bShow);
            }
            // Unlike m_oBackImg, m_oMoneyText is used here without a null check.
            m_oMoneyText.gameObject.SetActive( _bShow );
			if(!_bShow)
				return;

			//보유한 칩이 차이값 이면 레드색
			m_oMoneyText.color = m_bMyChip ? new Color32(219,219,0,255) : new Color32(210,216,216,255);
            // Even when asked to show, an empty label keeps its background hidden.
            if (m_oMoneyText.text == string.Empty && m_oBackImg != null)
                m_oBackImg.gameObject.SetActive(false);
		}//end void ShowMoneyText
		
		public void SetNewMoneyText(Vector3 pos, string _strMoney, bool bWinMoney = false)
		{
			// Moves the background to pos, blanks and hides the main label, then shows the second
			// label with the new text; m_oBackImg must be assigned.
			m_oBackImg.transform.position = pos;
			m_oMoneyText.text = string.Empty;
			ShowMoneyText(false);
			SetNewMoneyText2(_strMoney);
			m_oNewMoneyText.gameObject.SetActive(true);
		}
		public void SetNewMoneyText2(string _strMoney)
		{
			//보유한 칩이 차이값 이면 레드색
			m_oNewMoneyText.color = m_bMyChip ? new Color(219,219,0) : new Color(210,216,216);
			
			m_oNewMoneyText.text = _strMoney;
			// The background is hidden only when both labels are empty and shown whenever the
			// second label has text; otherwise it keeps its current state.
			if(m_oMoneyText.text == string.Empty && m_oNewMoneyText.text == string.Empty)
				m_oBackImg.gameObject.SetActive(false);
			else if(m_oNewMoneyText.text != string.Empty)
				m_oBackImg.gameObject.SetActive(true);
		}
		
		public void ShowNewMoneyText(bool _bShow = true)
		{
			m_oNewMoneyText.gameObject.SetActive( _bShow );
			if(!_bShow)
				return;

			// Showing the second label always hides the main label; the background is hidden only
			// when the second text is empty.
			if(m_oNewMoneyText.text == string.Empty)
				m_oBackImg.gameObject.SetActive(false);
			
			m_oMoneyText.gameObject.SetActive(false);
		}
		#endregion

		/// <summary>
		/// 입력 버퍼 추가
		/// </summary>
		void PushInput( Hashtable _oInput  )
		{
			m_vAddInputBuffer.Add( _oInput );
		}

		/// <summary>
		/// 입력 버퍼 araemrl
		/// </summary>
		void PopInput()
		{
			Hashtable _oInput = null;

			
            // Runs only when no pile animation is active. In this class it is called after
            // AddChipsAniEnd and on the unchanged-amount path of PileProcess, and the oldest
            // request runs first.
            if (m_vAddInputBuffer.Count > 0 && m_bChipAnimationing == false)
            {
				// Stopping the label timer first snaps the label to the current gs_llChipsMoney
				// before the next amount starts.
				OnRaiseTimeStop();
				_oInput = (Hashtable)m_vAddInputBuffer[0];
				m_vAddInputBuffer.RemoveAt(0);

                // The unboxing casts need the boxed types ChipsPile stored: long for llmoney and
                // float for the two times.
                PileProcess((long)_oInput["llmoney"], (ObjParamsDelegate)_oInput["fcallback"], (float)_oInput["npiletime"], (float)_oInput["npilegaptime"]);
			}

		}

		#region	금액 텍스트 관련 메소드
		/// <summary>
		/// 올림 처리
		/// </summary>
		void OnRaiseTime()
		{

			// Each 0.03 s tick adds the signed step; the check below decides whether to stop and
			// show the final amount.
			m_llMoneyTemp += (long)m_nIncreasePrice;

			// For a rising amount the timer stops when the goal is at least the running value; for
			// a falling amount it stops when the goal is at most that value.
			if( m_bIncresePrice )
			{
				if( m_llGoalPrice >= m_llMoneyTemp  )
				{
					OnRaiseTimeStop();
					return;
				}
			}
			else
			{
				if( m_llGoalPrice <= m_llMoneyTemp  )
				{
					OnRaiseTimeStop();
					return;
				}
			}

			// A zero final amount blanks the label, which also hides it.
			if( gs_llChipsMoney == 0 )
			{
				SetMoneyText( string.Empty );
			}
			else
            {
				string strPrice = string.Empty;

				// Ellipsis mode passes the amount divided by 100 (integer division) to
				// Utility.ConvertResource; otherwise CurrencyFormatter gets the full amount.
				if( m_bMoneyTextEllipsis)
					strPrice = Utility.ConvertResource( (long)( m_llMoneyTemp / 100 ) );
				else
					strPrice = CurrencyFormatter.GetInstance().FormatCurrency(m_llMoneyTemp,false,false);

				SetMoneyText( strPrice );

            }

		}

		/// <summary>
		/// 올림 처리 정지
		/// </summary>
		void OnRaiseTimeStop()
		{
			// Stops the shared CChipsPile_RAISE timer and shows gs_llChipsMoney, not the running
			// value. It then syncs m_llMoneyTemp to that amount.
			SingletonTimerMan.GetInstance().StopTimer( SingletonTimerMan.CChipsPile_RAISE );
			if( gs_llChipsMoney == 0 )
			{
				SetMoneyText( string.Empty );
			}
			else
			{
				string strPrice = string.Empty;

				if(m_bMoneyTextEllipsis)
					strPrice = Utility.ConvertResource( (long)( gs_llChipsMoney / 100 ) );
				else
					strPrice = CurrencyFormatter.GetInstance().FormatCurrency(gs_llChipsMoney,false,false);

				SetMoneyText( strPrice );
			}

			m_bTextAnimationing = false;
			m_llMoneyTemp = gs_llChipsMoney;

		}
		#endregion

		#region	뭉치 칩 관련 메소드
		/// <summary>
		/// 
		/// </summary>
		/// <param name="_llMoney"></param>
		/// <param name="_fnCallback"></param>
		/// <param name="_nPileTime"></param>
		/// <param name="_nPileGapTime"></param>
		public void ChipsPile( long _llMoney, ObjParamsDelegate _fnCallback = null, float _nPileTime = 0.4f, float _nPileGapTime = 0.01f )
		{
			// Recorded before any queueing, so gs_llInputMoney reflects the latest request even
			// while older ones wait.
			gs_llInputMoney = _llMoney;

			// Queues the request when a pile animation is running or older requests are waiting,
			// so requests keep their call order. && binds tighter than ||, so the null check
			// guards only the Count test.
			if( m_bChipAnimationing == true || null !=m_vAddInputBuffer && m_vAddInputBuffer.Count > 0 ) 
			{
				Hashtable _oInput = new Hashtable();
				_oInput[ "llmoney" ] = _llMoney;
				_oInput[ "fcallback" ] = _fnCallback;
				_oInput[ "npiletime" ] = _nPileTime;
				_oInput[ "npilegaptime" ] = _nPileGapTime;
				PushInput( _oInput );
			}
			else
			{
                PileProcess(_llMoney, _fnCallback, _nPileTime, _nPileGapTime);
            }

		}//end void ChipsPile

		void PileProcess( long _llMoney, ObjParamsDelegate _fnCallback = null, float _nPileTime = 0.4f, float _nPileGapTime = 0.01f )
		{
			// An unchanged amount skips animation. It still runs this request's callback and
			// drains the queue, so queued requests do not stall.
			if( gs_llChipsMoney == _llMoney )
			{
				if( null != _fnCallback )
				{
					_fnCallback();
				}

				PopInput();
				return;
			}

			// A label animation still running from an earlier amount is snapped to its end before
			// the new one starts.
			if( m_bTextAnimationing )
				OnRaiseTimeStop();

			m_bTextAnimationing = true;
			m_bChipAnimationing = true;;

			// A zero amount clears both labels at once instead of waiting for the timer.
			if( _llMoney == 0 )
			{
				SetMoneyText( string.Empty );
				SetNewMoneyText2( string.Empty );
			}

			gs_llGoalPrice = _llMoney;

			// The step is a quarter of the change, divided as a long before it becomes a float.
			// Example: 1000 to 1600 gives 600/4 = 150; 1600 to 1000 gives -150; 1000 to 1002 gives
			// 0, which is then forced to 1.
			long llTempGoalPrice = m_llGoalPrice - gs_llChipsMoney;

			m_nIncreasePrice = llTempGoalPrice / 4;

			if( gs_llChipsMoney < _llMoney )
			{
				m_bIncresePrice = true;
				m_nIncreasePrice = Math.Abs( m_nIncreasePrice );
				if( m_nIncreasePrice == 0 )
					m_nIncreasePrice = 1f;
			}
			else
			{
				m_bIncresePrice = false;
				m_nIncreasePrice = -Math.Abs( m_nIncreasePrice );
				if( m_nIncreasePrice == 0 )
					m_nIncreasePrice = -1f;
			}

			// Stored before AddChips, because AddChips can finish synchronously (zero time or an
			// empty pile) and call AddChipsAniEnd, which reads m_fnCallback.
			m_fnCallback = _fnCallback;

			// gs_llChipsMoney must hold the new amount before SetChips, which reads it, and before
			// OnRaiseTimeStop, which displays it.
			gs_llChipsMoney = _llMoney;

			// SetChips fills the delete list, add list and pooled objects that AddChips consumes,
			// so this order is required.
			SetChips();

			AddChips( false, _nPileTime, _nPileGapTime, false );

			// When money animation is off, the label jumps straight to the final amount.
			if( m_bMoneyAnmationUsed )
				SingletonTimerMan.GetInstance().StartTimer( SingletonTimerMan.CChipsPile_RAISE , 0.03f  , OnRaiseTime );
			else
				OnRaiseTimeStop();


		}//end void ChipsPile
		#endregion

		#region	칩 세팅 메소드
		/// <summary>
		/// 칩 세팅
		/// </summary>
		void SetChips()
		{
			// The quotient by 100 is the first argument to CheckCreateChipType, whose digits
			// become the chip counts.
			string strMoney = (gs_llChipsMoney % 100).ToString();
			string strCent = (gs_llChipsMoney / 100).ToString();


			// Wanted counts must be zeroed first, because SetChipInfo adds to them.
			ClearChipCount();

			CheckCreateChipType( strCent , strMoney );

			int iTempCount = 0;
			int iCount = 0;
			int iTempCnt = 0;
			int iMinusCount = 0;
			int iChipCnt = 0;
			CChipCreatInfo oTempObj = null;
			int iResultCut = 0;
			int iReMainCut = 0;

			m_nDeleteChipCount = 0;
			m_vChipDeleteList.Clear();
			m_vChipAddList.Clear();
			// Walks the name list from its last index down, so loop-built names are taken largest
			// first and the six fixed names come last. iTempCount counts the chips kept so far
			// against MAXCHIP_COUNT.
			for( int i = m_vChipNewList.Count - 1 ; i >= 0  ; i-- )
			{
				// Once the cap is reached, every chip of this name still on screen is queued for
				// deletion.
				if( iTempCount >= MAXCHIP_COUNT ) 
				{
					if( m_vChipBeforList[i].gs_iChipCount > 0 )
					{
						oTempObj = new CChipCreatInfo();
						iCount = m_vChipBeforList[i].gs_iChipCount;
						oTempObj.gs_strChipName = m_vChipBeforList[i].gs_strChipName;
						oTempObj.gs_iChipCount = iCount;
						m_vChipDeleteList.Add( oTempObj );
						m_nDeleteChipCount += iCount;
					}
					continue;
				}

				// Fewer wanted than shown: keep the wanted count, or only the room left under the
				// cap, and delete the rest. Example: 3 shown, 1 wanted, 10 already kept of 25 →
				// keep 1 and delete 2.
				if( m_vChipBeforList[i].gs_iChipCount > m_vChipNewList[i].gs_iChipCount )
				{
					oTempObj = new CChipCreatInfo();

					iChipCnt = m_vChipNewList[i].gs_iChipCount;
					iTempCnt = iTempCount + iChipCnt;

					if( iTempCnt > MAXCHIP_COUNT )
					{
						iChipCnt = MAXCHIP_COUNT - iTempCount;
						iCount = iChipCnt;
						iMinusCount = m_vChipBeforList[i].gs_iChipCount - iChipCnt;
						oTempObj.gs_strChipName = m_vChipBeforList[i].gs_strChipName;
						oTempObj.gs_iChipCount = iMinusCount;
						m_vChipDeleteList.Add( oTempObj );
					}
					else
					{
						iCount = iChipCnt;
						iMinusCount = m_vChipBeforList[i].gs_iChipCount - iChipCnt;
						oTempObj.gs_strChipName = m_vChipBeforList[i].gs_strChipName;
						oTempObj.gs_iChipCount = iMinusCount;
						m_vChipDeleteList.Add( oTempObj );
					}

					m_nDeleteChipCount += iMinusCount;
				}
				else if( m_vChipBeforList[i].gs_iChipCount == m_vChipNewList[i].gs_iChipCount )
				{
					// Same count: nothing changes unless the cap cuts in, and then the surplus
					// shown chips are deleted.
					iCount = m_vChipBeforList[i].gs_iChipCount;
					iTempCnt = iTempCount + iCount;

					if( iTempCnt > MAXCHIP_COUNT )
					{
						iCount = MAXCHIP_COUNT - iTempCount;
						iMinusCount = m_vChipBeforList[i].gs_iChipCount - iCount;
						oTempObj = new CChipCreatInfo();
						oTempObj.gs_strChipName = m_vChipBeforList[i].gs_strChipName;
						oTempObj.gs_iChipCount = iMinusCount;
						m_vChipDeleteList.Add( oTempObj );
					}
				}
				else if( m_vChipBeforList[i].gs_iChipCount < m_vChipNewList[i].gs_iChipCount )
				{
					// More wanted than shown: add the difference if it fits. Otherwise, with room
					// r = MAXCHIP_COUNT − iTempCount, delete down to r, keep, or add up to r.
					// Example: 2 shown, 8 wanted, 20 kept → r = 5, add 3.
					iResultCut = m_vChipNewList[i].gs_iChipCount - m_vChipBeforList[i].gs_iChipCount;
					iCount = m_vChipNewList[i].gs_iChipCount;
					iTempCnt = iTempCount + iCount;

					if( iTempCnt > MAXCHIP_COUNT )
					{
						iReMainCut = MAXCHIP_COUNT - iTempCount;

						if( m_vChipBeforList[i].gs_iChipCount > iReMainCut )
						{
							iCount = iReMainCut;
							iMinusCount = m_vChipBeforList[i].gs_iChipCount - iReMainCut;
							oTempObj = new CChipCreatInfo();
							oTempObj.gs_strChipName = m_vChipBeforList[i].gs_strChipName;
							oTempObj.gs_iChipCount = iMinusCount;
							m_vChipDeleteList.Add( oTempObj );
						}
						else if( m_vChipBeforList[i].gs_iChipCount == iReMainCut )
						{
							iCount = iReMainCut;
						}
						else if( m_vChipBeforList[i].gs_iChipCount < iReMainCut )
						{
							iCount = iReMainCut;
							iMinusCount = iReMainCut - m_vChipBeforList[i].gs_iChipCount;
							oTempObj = new CChipCreatInfo();
							oTempObj.gs_strChipName = m_vChipNewList[i].gs_strChipName;
							oTempObj.gs_iChipCount = iMinusCount;
							m_vChipAddList.Add( oTempObj );
						}
					}
					else
					{
						oTempObj = new CChipCreatInfo();
						oTempObj.gs_strChipName = m_vChipNewList[i].gs_strChipName;
						oTempObj.gs_iChipCount = iResultCut;
						m_vChipAddList.Add( oTempObj );
					}
				}

				// Adds the number kept for this name; the capped branches keep iTempCount from
				// passing MAXCHIP_COUNT.
				iTempCount += iCount;
			
			}

			// Pooled objects for m_vChipAddList are taken now, before the shown counts are
			// overwritten below.
			CreateChipObject();

			iTempCount = 0;
            iCount = 0;
			iTempCnt = 0;
			bool bMaxChipsCount = false;
			
			// Records the shown counts for the next diff: the wanted counts in the same order, cut
			// at the cap, then zero for every later name. Example with a cap of 25: 20 of one name
			// and 9 of the next give 20 and 5.
			for( int i = m_vChipNewList.Count - 1 ; i >= 0 ; i-- )
			{
				iCount = m_vChipNewList[i].gs_iChipCount;
				if( false == bMaxChipsCount )
				{
					iTempCnt = iCount + iTempCount;
					if( iTempCnt > MAXCHIP_COUNT )
					{
						iCount = MAXCHIP_COUNT - iTempCount;
					}

					m_vChipBeforList[i].gs_iChipCount = iCount;

					iTempCount += iCount;
				}
				else
				{
					m_vChipBeforList[i].gs_iChipCount = 0;
				}

				if( iTempCount >= MAXCHIP_COUNT )
				{
					bMaxChipsCount = true;
				}
			}

            // The capped total is what AddChips and ChipsMoveActiniformAni use as the visible
            // count.
            m_iViewChipCount = iTempCount;

		}//end void SetChips


		/// <summary>
		/// 칩 정보 초기화
		/// </summary>
		void ClearChipCount()
		{
			for( int i=0; i < m_vChipNewList.Count; i++)
			{
				m_vChipNewList[i].gs_iChipCount = 0;
			}
		}//end void ClearChipCount 

		/// <summary>
		/// 칩 타입 체크
		/// </summary>
		/// <param name="_strDollar"></param>
		/// <param name="_strCent"></param>
		void CheckCreateChipType( string _strDollar , string _strCent )
		{
			int iStatus = 0;
			int iCutCount = 0;
			double dChipPow = 1;
			string strChipName = string.Empty;
			string strChipName2 = string.Empty;

			// Reads the digits right to left; iCutCount is the power of ten of the current digit.
			var vStrChar = _strDollar.ToCharArray();
			iStatus = vStrChar.Length - 1;
			iCutCount = 0;

			while( iStatus >= 0 )
			{
				int iNum = 0;

				if( int.TryParse( vStrChar[iStatus].ToString() , out iNum  ) )
				{
					dChipPow = System.Math.Pow( 10 , iCutCount );

					// From 10^10 up, both names collapse to ch10000000000, so every higher digit
					// lands on that single chip name.
					if( dChipPow >= 10000000000 )
					{
						strChipName = "ch10000000000";
						strChipName2 = "ch10000000000";
					}
					else
					{
						strChipName = string.Format( "ch{0}" , dChipPow );
						strChipName2 = string.Format( "ch{0}" , dChipPow * 5 );
					}

					// Digits 1 to 4 give that many 10^p chips; 5 gives one 5·10^p chip; 6 to 9
					// give one 5·10^p chip plus (digit − 5) chips of 10^p. Example: 8 at p = 1
					// gives ch50 once and ch10 three times. A zero digit adds nothing.
					if( iNum > 0 )
					{
						if( iNum < 5 )
						{
							SetChipInfo( strChipName , iNum );
						}
						else if( iNum == 5 )
						{
							// For a 5 below 10^6 with a higher digit: a 2 beside it is merged into
							// one ch2… chip and skipped, and a higher digit above 5 is lowered by
							// 2. Example: 2500 gives one ch2500; 7500 gives ch2500, then the 7
							// becomes 5 and adds ch5000.
							int iCurNum = 0;
							if( dChipPow < 1000000 && iStatus > 0 )
							{
								if( int.TryParse( vStrChar[iStatus-1].ToString() , out iCurNum  ) )
								{
									if( iCurNum == 2 )
									{
										iStatus--;
										iCutCount++;
										strChipName2 = string.Format( "ch2{0}" , dChipPow * 5);
									}
									else if( iCurNum > 5 )
									{
										vStrChar[iStatus-1] = Mathf.Abs( iCurNum - 2 ).ToString()[0];
										strChipName2 = string.Format( "ch2{0}" , dChipPow * 5);
									}
								}
							}

							SetChipInfo( strChipName2 , 1 );
						}
						else
						{
							int iMin = iNum - 5;
							SetChipInfo( strChipName2 , 1 );
							SetChipInfo( strChipName , iMin );
						}
					}
				}

				// Both counters move together, except after a merge, where they have already moved
				// once more.
				iStatus--;
				iCutCount++;
			}

		}//end void CheckCreateChipType

		/// <summary>
		/// 칩 정보 설정
		/// </summary>
		/// <param name="_strChipName"></param>
		/// <param name="_iCount"></param>
		void SetChipInfo( string _strChipName , int _iCount )
		{
			// Adds to the first entry with that name; a name not found in the list adds no chip.
			for( int i=0; i < m_vChipNewList.Count; i++)
			{
				if( m_vChipNewList[i].gs_strChipName == _strChipName )
				{
					m_vChipNewList[i].gs_strChipName = _strChipName;
					m_vChipNewList[i].gs_iChipCount += _iCount;
					break;
				}
			}
		}//end void SetChipInfo

		/// <summary>
		/// 칩 생성
		/// </summary>
		void CreateChipObject()
		{
			CChipData oTempData = null;
			CChipObjectList oTempList = null;
			CSmallChip oChip = null;

			// Resets the grouped list and the new-chip counter. Each add entry with a positive
			// count becomes one CChipObjectList of that many pooled chips.
			m_vChipsAddManager.Clear();
			m_iNewAddChipCnt = 0;

			for( int i=0 ; i < m_vChipAddList.Count ; i++ )
			{
				if( m_vChipAddList[i].gs_iChipCount > 0 )
				{
					oTempList = new CChipObjectList();
					for( int j=0 ; j < m_vChipAddList[i].gs_iChipCount ; j++ )
					{
						// ObjectPool.Get is called with true, and the pooled object must carry a
						// CSmallChip component; it is then textured with the chip name.
						oChip = ObjectPool.Get(e_POOLTYPE.POOLCHIP_SMALL, true).GetComponent<CSmallChip>();

						oChip.SetTexture( m_vChipAddList[i].gs_strChipName );

						oTempData = new CChipData();
						oTempData.gs_bNewObject = true;
						oTempData.gs_ChipObject = oChip;
						oTempList.gs_strChipName = m_vChipAddList[i].gs_strChipName;

						oTempList.gs_vChipObject.Add( oTempData );
						m_iNewAddChipCnt++;
					}

					m_vChipsAddManager.Add( oTempList );
				}
			}
		}//end void CreateChipObject

		/// <summary>
		/// 칩위치 설정
		/// </summary>
		/// <param name="_bDelayPass"></param>
		/// <param name="_nTime"></param>
		/// <param name="_nGapTime"></param>
		void AddChips( bool _bDelayPass = false , float _nTime = 0.15f , float _nGapTime = 0.05f , bool _bCallPass = false)
		{
			int i = 0;
			int j = 0;
			int k = 0;
			float nEndPosY = 0.0f;
			float nDelayTime  = 0.0f;
			int iTempCount = 0;
			int iMaxCount = 0;
			int iDeleteCount = 0;
			bool bDelete = false;

			// Without a base transform the method returns before any chip moves and before any end
			// handler runs.
			if( mainChip == null )
				return;

			Vector3 vPos = mainChip.localPosition;

			CChipData oTempData = null;
			
			// For each deletion, removes the first chip in m_vChipsManager with that name,
			// repeated count times; a step that finds no such chip removes nothing.
			for( i =0; i < m_vChipDeleteList.Count; i++ )
			{
				iDeleteCount = m_vChipDeleteList[i].gs_iChipCount;
				for( k=0; k < iDeleteCount; k++ )
				{
					for( j=0; j < m_vChipsManager.Count; j++ )
					{
						if( m_vChipsManager[j].gs_strChipName == m_vChipDeleteList[i].gs_strChipName )
						{
							DeleteChipsEnd( m_vChipsManager[j].gs_ChipObject.gameObject , m_vChipDeleteList[i].gs_strChipName );
							bDelete = true;
							break;
						}
					}

					if( bDelete  )
					{
						m_vChipsManager.RemoveAt( j );
						bDelete = false;
					}
				}
			}


			// Surviving chips are marked old and detached, to be re-added below in sorted order.
			for( i =0; i < m_vChipsManager.Count; i++ )
			{
				oTempData = m_vChipsManager[i];
				oTempData.gs_bNewObject = false;
				RemoveChild( oTempData.gs_ChipObject.gameObject );
			}

			int iDeleteCountValue = 0;
			int iDeleteRemainCount = 0;
            if (gs_iViewChipCount <= gs_iPileMaxCount)
            {
                iDeleteCountValue = 0;
                iDeleteRemainCount = 0;
			}
			else
            {
                iDeleteCountValue = (int)gs_iViewChipCount / gs_iPileMaxCount;
                iDeleteRemainCount = (int)gs_iViewChipCount % gs_iPileMaxCount;

                if (iDeleteRemainCount == 0)
                    iDeleteCountValue -= 1;
            }
			

            bool bShadowShow = false;
			iTempCount = 0;
			// Every pooled chip from CreateChipObject joins m_vChipsManager; iTempCount ends as
			// the number added.
			for( i =0; i < m_vChipsAddManager.Count; i++ )
			{
				iMaxCount = m_vChipsAddManager[i].gs_vChipObject.Count;
				iTempCount += iMaxCount;
				
				for( j =0; j < iMaxCount; j++ )
				{
					oTempData = new CChipData();
					oTempData.gs_bNewObject = true;
					oTempData.gs_ChipObject = m_vChipsAddManager[i].gs_vChipObject[j].gs_ChipObject;
					oTempData.gs_strChipName = m_vChipsAddManager[i].gs_strChipName;
					m_vChipsManager.Add( oTempData );
				}
			}

			//큰수 부터 순차적으로 하기위해 순서 재정렬 합시다
			m_vChipsManager.Sort( delegate(CChipData a , CChipData b ){
					// Sorts descending by ChipMoney, so index 0 is the largest chip at the bottom;
					// List.Sort is not stable, so chips of equal value may swap places.
					if( a.ChipMoney > b.ChipMoney ) return -1;
					if( a.ChipMoney < b.ChipMoney ) return 1;
					return 0;
			});


			// Chip i is placed i·chipYGap above the base: relative to tmpTarget in world space
			// when that is set, else at local (0, base Y + i·chipYGap). Example: base Y 10 and gap
			// 4 put chip 3 at 22.
			float nVal = vPos.y ; 
			for( i =0; i < m_vChipsManager.Count; i++ )
            {
				oTempData = m_vChipsManager[i];


                addChild(oTempData.gs_ChipObject.gameObject);
				

				if( null != tmpTarget)
				{
					Vector3 newPosition = tmpTarget.TransformPoint( Vector3.up*(i*chipYGap));
					oTempData.gs_ChipObject.transform.position = newPosition;
				}
				else
                    oTempData.gs_ChipObject.transform.localPosition = new Vector3( 0.0f, nVal + ( i * chipYGap ));
            }

			CSmallChip oSelectObject = null;

			float nTempTimeDelay = 0.0f;
			for( i =0; i < m_vChipsManager.Count; i++ )
			{
				oTempData = m_vChipsManager[i];
				oSelectObject = oTempData.gs_ChipObject;

				// Only local Y is tweened, so a chip placed from tmpTarget keeps that X and slides
				// to its stack height.
				nEndPosY = vPos.y + ( i * chipYGap );

				// The shadow flag is set only for the bottom chip, and only when this call added
				// no chips.
				if( i == 0 && iTempCount == 0 )
					bShadowShow = true;
				else
					bShadowShow = false;

				// Zero time places chips without tweens and runs the end handler synchronously
				// from the last chip.
				if( _nTime == 0)
				{
					m_nPileChipEndPosY = nEndPosY;
					OnShadow( bShadowShow , oSelectObject );
				}
				else
				{
					oSelectObject.transform.DOLocalMoveY( nEndPosY , _nTime ).SetDelay( nTempTimeDelay ).OnComplete( delegate{
							OnShadow( bShadowShow , oSelectObject );
					});

					m_nPileChipEndPosY = nEndPosY;
				}

				// Chip i starts i·_nGapTime after the call.
				nTempTimeDelay += _nGapTime;


				// The end handler is scheduled from the last chip; an empty pile runs it below.
				if( i == m_vChipsManager.Count - 1 )
				{
					if( _nTime == 0)
					{
						AddChipsAniEnd( _bCallPass );
					}
					else
					{
						// Example: 5 chips, 0.4 s and 0.01 s gaps → the last chip starts at 0.04 s
						// and the end handler fires at 0.4 + 0.05 = 0.45 s.
						SingletonTimerMan.GetInstance().DelayedCall( delegate{
							AddChipsAniEnd( _bCallPass );
						} , ( _nTime + nTempTimeDelay )  );
					}

				}
			}//end for I

			if( m_vChipsManager.Count == 0 )
				AddChipsAniEnd( _bCallPass );

		}//end void AddChips

		/// <summary>
		/// 칩 이동 종료
		/// </summary>
		void DeleteChipsEnd( GameObject _oDeleteChip , string _strName )
		{
			// Detaches the chip first, then hands it back to the pool with the same
			// RemoveTo/Remove pair RemoveChips uses.
			RemoveChild( _oDeleteChip );

			ObjectPool.RemoveTo(e_POOLTYPE.POOLCHIP_SMALL , _oDeleteChip );
			ObjectPool.Remove(e_POOLTYPE.POOLCHIP_SMALL , _oDeleteChip);
		}//end void ChipsDeleteAniEnd


		void AddChipsAniEnd( object oData )
		{
			// oData must be a boxed bool. With true, as ChipsMoveParade passes, the animation flag
			// is cleared without running m_fnCallback or draining the queue.
			bool bPass = (bool)oData;
			m_bChipAnimationing = false;

			// Clearing tmpTarget makes the next AddChips lay out from mainChip again.
			if( null != tmpTarget )
				tmpTarget = null;

			if( false == bPass )
			{
				if( null != m_fnCallback )
				{
					m_fnCallback();
				}
				PopInput();
			}
		}



		/// <summary>
		/// 그림자
		/// </summary>
		/// <param name="_bShow"></param>
		/// <param name="_oObject"></param>
		void OnShadow( bool _bShow , CSmallChip _oObject )
		{
		}//end void OnShadow
		#endregion

		#region	뭉치형으로 목표위치값이 정해진 목표로 칩 이동
		/// <summary>
		/// 레이아웃 고정되어 있은 칩 이동 메소드
		/// </summary>
		/// <param name="_poTarget"> 목표지점의 </param>
		/// <param name="_fMoveTime"> 이동시간 </param>
		/// <param name="_fDelayTime"> 딜래이입력 이동시간텀 </param>
		/// <param name="_nStartAlpha"> 시작 알파값 </param>
		/// <param name="_nEndAlpha"> 마지막 알파값 </param>
		/// <param name="_fCallback"> 호출함수 객체 </param>
		/// <param name="_fCallbackData"> 호출함수에 넘길 함수 </param>
		/// <param name="_fUpdateCallback">_fUpdateCallback에 넘길 함수(멈칫거림이 있어 이동하는 마지막 칩에 넘김)</param>
		/// <param name="_fUpdateCallbackData">_fUpdateCallback에 넘길 함수</param>
		public void PileChipsToMove( Transform _poTarget , float _fMoveTime , float _fDelayTime , float _nStartAlpha ,float _nEndAlpha , OneObjParamDelegate _fCallback, object _fCallbackData
			, OneObjParamDelegate _fUpdateCallback = null, object _fUpdateCallbackData = null)
		{
			// Stores the target's local position as the anchor. Chip i goes to i·chipYGap along
			// the target's up axis and starts i·_fDelayTime later.
			m_poAnchor = _poTarget.localPosition;
			int i = 0;
			float nDelayTime = 0;
			float nGapDelayTime = _fDelayTime;


			for( i=0; i < m_vChipsManager.Count; i++ )
			{
				CChipData oTempData = m_vChipsManager[i];
				var oSelectObject = oTempData.gs_ChipObject;

				Vector3 vTarget = _poTarget.TransformPoint( Vector3.up * ( chipYGap * ( i )));

				// Only the last chip, the top of the stack, carries completion: _fUpdateCallback
				// runs at once while tweens are being set up, and _fCallback runs when that chip's
				// fade completes. An empty pile fires neither.
				if(i == m_vChipsManager.Count -1)
				{
					Hashtable htData = new Hashtable();
					htData.Add("_fCallback",_fCallback);
					htData.Add("_fCallbackData",_fCallbackData);

					oSelectObject.transform.DOMove( vTarget , _fMoveTime ).SetDelay(nDelayTime).SetEase(Ease.OutQuart);

					if(_fUpdateCallback != null)
						_fUpdateCallback(_fUpdateCallbackData);

					oSelectObject.GetComponent<Image>().DOFade( _nEndAlpha , _fMoveTime )
						.SetDelay( nDelayTime ).SetEase(Ease.OutCubic).OnComplete(()=>{
							ChipsMoveAniEnd(htData);
						});
				}
				else
				{
					oSelectObject.transform.DOMove( vTarget , _fMoveTime ).SetDelay( nDelayTime ).SetEase(Ease.OutQuart);

					oSelectObject.GetComponent<Image>().DOFade( _nEndAlpha , _fMoveTime )
						.SetDelay( nDelayTime );
				}

				nDelayTime += nGapDelayTime;

			}//end for i
		}//end void PileChipsToMove

		/// <summary>
		/// 칩 이동 애니메이션 종료
		/// </summary>
		/// <param name="oData"></param>
		void ChipsMoveAniEnd( object objData )
		{
			// Unpacks the callback and its data from the Hashtable built by PileChipsToMove; a
			// null callback is skipped.
			Hashtable htData = objData as Hashtable;
			OneObjParamDelegate _fCallback = htData["_fCallback"] as OneObjParamDelegate;
			object _fCallbackData = htData["_fCallbackData"];
			if( null != _fCallback )
			{
				_fCallback(_fCallbackData);
			}
		}//end void ChipsMoveAniEnd

		/// <summary>
		/// 칩 이동 메소드
		/// </summary>
		/// <param name="_poTarget"></param>
		/// <param name="_fMoveTime"></param>
		/// <param name="_fDelayTime"></param>
		public float PileChipsToBezierMove( Transform _poTarget , float _fMoveTime , float _fDelayTime, float _nEndAlpha, OneObjParamDelegate _fCallback, object _fCallbackData = null)
		{
			// Both labels are hidden before the chips leave.
			ShowMoneyText(false,null);
			ShowNewMoneyText(false);

			m_poAnchor = _poTarget.localPosition;
			
			int i = 0;
			float nDelayTime = 0;
			
			int iCnt = 0;
			// Walks from the top chip down, so the bottom chip (index 0) starts last and owns the
			// completion.
			for( i = m_vChipsManager.Count -1; i >= 0 ; i-- )
			{
				CChipData oTempData = m_vChipsManager[i];
				var oSelectObject = oTempData.gs_ChipObject;
				
				// iCnt restarts at 0 whenever it reaches m_iPileMaxCount, so the delay step
				// repeats per group. Example with 5: sin(0), sin(0.03), sin(0.06), sin(0.09),
				// sin(0.12), then sin(0) again.
				if(iCnt == m_iPileMaxCount)
				{
					iCnt++;
					iCnt = 0;
				}
				
				// Targets use chipYGapForBezier, so chip i ends 15·i along the target's up axis.
				Vector3 vTarget = _poTarget.TransformPoint( Vector3.up * ( chipYGapForBezier * ( i )));
				
				if(i == 0)
				{
					Hashtable htData = new Hashtable();
					htData.Add("_fCallback",_fCallback);
					htData.Add("_fCallbackData",_fCallbackData);
					htData.Add("newTarget",_poTarget);
					
					oSelectObject.transform.DOMove( vTarget , _fMoveTime ).SetDelay( nDelayTime );
					
					oSelectObject.GetComponent<Image>().DOFade( _nEndAlpha , _fMoveTime )
						.SetDelay( nDelayTime ).SetEase(Ease.OutCubic).OnComplete(()=>{
							PileChipsToBezierMoveEnd(htData);
						});
				}
				else
				{
					oSelectObject.transform.DOMove( vTarget , _fMoveTime ).SetDelay( nDelayTime );
					
					oSelectObject.GetComponent<Image>().DOFade( _nEndAlpha , _fMoveTime )
						.SetDelay( nDelayTime ).SetEase(Ease.OutQuint);
				}
				nDelayTime += IncressValue (iCnt);
				iCnt++;
			}//end for i
			
			// Returns the running delay total after the last step; _fMoveTime is not included.
			return nDelayTime;
		}//end void PileChipsToMove
		
		/// <summary>
		/// 칩 이동 애니메이션 종료
		/// </summary>
		/// <param name="oData"></param>
		void PileChipsToBezierMoveEnd( object objData )
		{
			Hashtable htData = objData as Hashtable;
			OneObjParamDelegate _fCallback = htData["_fCallback"] as OneObjParamDelegate;
			object _fCallbackData = htData["_fCallbackData"];
			Transform newTarget = htData["newTarget"] as Transform;
			// When the bottom chip finishes, the anchor is set again to the target's local
			// position before the caller's callback runs.
			m_poAnchor = newTarget.localPosition;
			if( null != _fCallback )
			{
				_fCallback(_fCallbackData);
			}
		}//end void ChipsMoveAniEnd

		#endregion

		#region	레이아웃변경 되는 칩 이동 시스템
		/// <summary>
		/// 레이아웃 고정되어 있은 칩 이동 메소드
		/// </summary>
		/// <param name="_poTarget"> 목표지점의 </param>
		/// <param name="_fMoveTime"> 이동시간 </param>
		/// <param name="_fDelayTime"> 딜래이입력 이동시간텀 </param>
		/// <param name="_nStartAlpha"> 시작 알파값 </param>
		/// <param name="_nEndAlpha"> 마지막 알파값 </param>
		/// <param name="_fCallback"> 호출함수 객체 </param>
		/// <param name="_fCallbackData"> 호출함수에 넘길 함수 </param>
		/// <param name="_fUpdateCallback">_fUpdateCallback에 넘길 함수(멈칫거림이 있어 이동하는 마지막 칩에 넘김)</param>
		/// <param name="_fUpdateCallbackData">_fUpdateCallback에 넘길 함수</param>		
		public void PileChipsToMove( Transform _poTarget , Vector3 targetPos, float _fMoveTime , float _fDelayTime , float _nStartAlpha ,float _nEndAlpha 
			, OneObjParamDelegate _fCallback , object _fCallbackData
			, OneObjParamDelegate _fUpdateCallback, object _fUpdateCallbackData )
		{
			m_poAnchor = _poTarget.localPosition;
			int i = 0;
			float nDelayTime = 0;
			float nGapDelayTime = _fDelayTime;


			for( i=0; i < m_vChipsManager.Count; i++ )
			{
				CChipData oTempData = m_vChipsManager[i];
				var oSelectObject = oTempData.gs_ChipObject;


				// Works like the first overload, but every slot is offset by targetPos in the
				// target's local space before i·chipYGap is added; here _fUpdateCallback has no
				// default.
				Vector3 vTarget = _poTarget.TransformPoint( targetPos + Vector3.up * ( chipYGap * ( i )));

				if(i == m_vChipsManager.Count -1)
				{
					Hashtable htData = new Hashtable();
					htData.Add("_fCallback",_fCallback);
					htData.Add("_fCallbackData",_fCallbackData);

					oSelectObject.transform.DOMove( vTarget , _fMoveTime ).SetDelay(nDelayTime).SetEase(Ease.OutQuart);

					if(_fUpdateCallback != null)
						_fUpdateCallback(_fUpdateCallbackData);

					oSelectObject.GetComponent<Image>().DOFade( _nEndAlpha , _fMoveTime )
						.SetDelay( nDelayTime ).SetEase(Ease.OutCubic).OnComplete(()=>{
							ChipsMoveAniEnd(htData);
						});
				}
				else
				{
					oSelectObject.transform.DOMove( vTarget , _fMoveTime ).SetDelay( nDelayTime ).SetEase(Ease.OutQuart);

					oSelectObject.GetComponent<Image>().DOFade( _nEndAlpha , _fMoveTime )
						.SetDelay( nDelayTime );
				}

				nDelayTime += nGapDelayTime;

			}//end for i
		}//end void PileChipsToMove


		/// <summary>
		/// 채우로 인한 증가치 
		/// </summary>
		/// <param name="_iCount"></param>
		/// <returns></returns>
		float IncressValue( int _iCount )
		{
			// Returns sin(0.03·n) in radians, close to 0.03·n for small n; n = 10 gives about
			// 0.2955.
			float nValue = 0.03f * _iCount;
			return (float)System.Math.Sin( nValue );

		}//end float IncressValue
		#endregion


		#region	paracel parade sys
		/// <summary>
		/// 칩 파라세(무빙과 동시에) 효과 메소드
		/// </summary>
		/// <param name="_llMoney"></param>
		/// <param name="_ptTarget"></param>
		/// <param name="_iAlphaS"></param>
		/// <param name="_iAlphaE"></param>
		/// <param name="_fMoveTime"></param>
		/// <param name="_fDelayTime"></param>
		/// <param name="_fnCallback"></param>
		/// <param name="_iSeatNo"></param>
        public void ChipsMoveParade(long _llMoney, Point _ptTarget , int _iAlphaS, int _iAlphaE , float _fMoveTime, float _fDelayTime, long _llDealerMoney, ObjParamsDelegate _fnCallback = null , int _iSeatNo = 0)
		{
			// Rebuilds the pile for _llMoney, sends every chip to one world point, then reports
			// the seat and amounts.
			this.SetActive( true );
            gs_llReturnMoney = _llMoney;

            // A dealer amount of zero or less leaves the earlier stored value in place.
            if( 0 < _llDealerMoney)
            {
                gs_llDealerMoney = _llDealerMoney;
            }

			m_fnCallback = _fnCallback;
            m_iSeatNo = _iSeatNo;

			gs_llChipsMoney = _llMoney;

			SetChips();
			// Zero time with pass = true lays the pile out at once. AddChipsAniEnd clears
			// m_bChipAnimationing but does not call m_fnCallback, which is kept for
			// ChipsMoveParadeComplete.
			AddChips( true , 0 , 0f , true );
			SetMoneyText( string.Empty );


			int i = 0;
			int j = 0;
			float nDelayTime = 0;
			CChipData oTempData = null;
			CSmallChip oSelectObject = null;

			// With no chips the loop never runs, and ChipsMoveParadeComplete is never scheduled.
			for( i = m_vChipsManager.Count -1; i >= 0 ; i-- )
			{
				oTempData = m_vChipsManager[i];
				oSelectObject = oTempData.gs_ChipObject;

				float fRandomX = _ptTarget.x;
				float fRandomY = _ptTarget.y;

				oSelectObject.transform.DOMove( new Vector2( fRandomX , fRandomY )  , _fMoveTime ).SetDelay( nDelayTime ).SetEase(Ease.OutQuad);
				oSelectObject.GetComponent<Image>().DOFade( _iAlphaE , _fMoveTime ).SetDelay( nDelayTime );
				// Delays do not add up: the top chip starts at 0, and each next chip at
				// _fDelayTime plus sin(0.03·i) of the chip just handled. Example with 0.1 and 3
				// chips: 0, ~0.160, ~0.130; completion is at _fMoveTime + 0.1.
				nDelayTime = _fDelayTime + IncressValue( i );
				j++;

				//일정시간차이로 호출
				if(  i == 0 )
				{
					// The completion callback gets (seat, return money, dealer money) once the
					// last chip has moved.
					SingletonTimerMan.GetInstance().DelayedCall( ChipsMoveParadeComplete, ( _fMoveTime + nDelayTime ) );
				}
			}//end for i

		}//end void ChipsMoveParade

        /// <summary>
        /// 칩 움직임 끝났을때
        /// </summary>
        void ChipsMoveParadeComplete()
        {
            if (null != m_fnCallback)
            {
                // Negative seat or amounts are reported as 0; nothing runs when there is no
                // callback.
                if (m_iSeatNo <= 0)
                    m_iSeatNo = 0;

                if (m_llReturnMoney <= 0)
                    m_llReturnMoney = 0;

                if (m_llDealerMoney <= 0)
                    m_llDealerMoney = 0;

                m_fnCallback(m_iSeatNo, m_llReturnMoney, m_llDealerMoney);
            }
        }

		/// <summary>
		/// 칩 파라세(무빙과 동시에) 효과 메소드
		/// </summary>
		/// <param name="_ptTarget"></param>
		/// <param name="_fMoveTime"></param>
		/// <param name="_fDelayTime"></param>
		/// <param name="_iAlphaS"></param>
		/// <param name="_iAlphaE"></param>
		/// <param name="_fnCallback"></param>
		public void PileChipsParade( Point _ptTarget , float _fMoveTime , float _fDelayTime , int _iAlphaS , int _iAlphaE , ObjParamsDelegate _fnCallback = null )
		{
			// Moves the existing chips without rebuilding them. The timing matches
			// ChipsMoveParade, and the callback gets a single null argument through
			// PileChipParadeAniEnd.
			m_fnCallback = _fnCallback;

			int i = 0;
			float nDelayTime = 0;
			CChipData oTempData = null;
			CSmallChip oSelectObject = null;

			for( i = m_vChipsManager.Count -1; i >= 0 ; i-- )
			{
				oTempData = m_vChipsManager[i];
				oSelectObject = oTempData.gs_ChipObject;

				float fRandomX = _ptTarget.x;
				float fRandomY = _ptTarget.y;

				oSelectObject.transform.DOMove( new Vector2( fRandomX , fRandomY )  , _fMoveTime ).SetDelay( nDelayTime ).SetEase(Ease.OutQuad);
				// _iAlphaE is an int, so the fade target is a whole number.
				oSelectObject.GetComponent<Image>().DOFade( _iAlphaE , _fMoveTime ).SetDelay( nDelayTime );
				nDelayTime = _fDelayTime + IncressValue( i );

				//일정시간차이로 호출
				if(  i == 0 )
				{
					SingletonTimerMan.GetInstance().DelayedCall( delegate{
						PileChipParadeAniEnd( _fnCallback );
					} , _fMoveTime + nDelayTime );
				}
			}//end for i
		}//end void ChipsMoveParade

		/// <summary>
		/// 칩 파라세 Parade 종료
		/// </summary>
		void PileChipParadeAniEnd( object oData )
		{
			// oData must be an ObjParamsDelegate or null; the explicit cast throws for any other
			// type.
			ObjParamsDelegate _fnCallback = (ObjParamsDelegate)oData;

			if( null != _fnCallback )
			{
				_fnCallback( null );
			}
		}//end void ChipsMoveParadeAniEnd
		#endregion

		public void ChipsMoveActiniformAni( Point _ptTarget ,float _fMoveTime = 0.3f , float _fDelayTime = 0.01f , int _iAlphaE = 1 , NoParamDelegate _fnCallback = null )
		{
			ShowMoneyText(false,null);

			Point ptPosTarget;
			ptPosTarget = new Point();
			// The target is a world position, as DOMove takes it (as in ChipsMoveParade).
			ptPosTarget.x = _ptTarget.x;
			ptPosTarget.y = _ptTarget.y;

			int i = 0;
			int j = 0;
			float nRandomX  = 0.0f;
			float nRandomY = 0.0f;
			CChipData oTempData = null;
			CSmallChip oSelectObject = null;
			float nMove = 0.0f;

			// The spread grows with the visible chip count: round(count/3)·10 for big chips, ·6
			// otherwise. Example: 12 small chips → 4·6 = 24.
			if( m_bBigChips )	
				nMove = (float)System.Math.Round( m_iViewChipCount / 3.0f)  * 10;
			else
				nMove = (float)System.Math.Round( m_iViewChipCount / 3.0f)  * 6;


			for( i = 0; i < m_vChipsManager.Count; i++ )
			{
				oTempData = m_vChipsManager[i];
				oSelectObject = oTempData.gs_ChipObject;

				// A single visible chip always goes to the exact target; random spread applies
				// only when gs_bRandomUsed is on.
				if( m_iViewChipCount == 1 )
				{
					nRandomX = ptPosTarget.x ;
					nRandomY = ptPosTarget.y ; 
				}
				else if( m_bRandomUsed )
				{
					// Random.Next excludes its upper bound, so X falls in [−spread, spread) and Y
					// in [−spread/3, spread/3), truncated to int; with 24, Y is in [−8, 8).
					System.Random oTempRandom = new System.Random();
					nRandomX = (ptPosTarget.x) + oTempRandom.Next( (int)-nMove , (int)nMove  );
					float nTempMove = nMove / 3;
					nRandomY = (ptPosTarget.y)  + oTempRandom.Next( (int)-nTempMove , (int)nTempMove  );
				}
				else
				{
					nRandomX = ptPosTarget.x;
					nRandomY = ptPosTarget.y;
				}

				// Every chip uses the same _fDelayTime, so all move together. The last chip
				// schedules the callback for _fMoveTime + _fDelayTime; an empty pile never
				// schedules it.
				oSelectObject.transform.DOMove( new Vector3( nRandomX , nRandomY )  , _fMoveTime ).SetDelay( _fDelayTime ).SetEase(Ease.OutQuint);
				oSelectObject.GetComponent<Image>().DOFade( _iAlphaE , _fMoveTime ).SetDelay( _fDelayTime );

				j++;

				if( i == m_vChipsManager.Count - 1 )
				{
					SingletonTimerMan.GetInstance().DelayedCall( delegate{ 
						ChipsMoveActiniformAniEnd(_fnCallback );
					} , _fMoveTime + _fDelayTime );
				}

			}//end for I
		}//end void ChipsMoveActiniformAni

		void ChipsMoveActiniformAniEnd( object oData )
		{
			// Uses as, so a value of any other type becomes null and is skipped.
			NoParamDelegate _fnCallback = oData as NoParamDelegate;

			if( null != _fnCallback )
			{
				_fnCallback();
			}
		}

		#endregion
		#region	Getter, Setter
		/// <summary>
		/// Write-only; it changes the cap for the next SetChips, not the chips already shown.
		/// </summary>
		public int gs_MAXCHIP_COUNT
		{
			set	{ MAXCHIP_COUNT = value; }
		}
		/// <summary>
		/// Amount the pile currently shows; PileProcess and ChipsMoveParade set it before SetChips
		/// reads it.
		/// </summary>
		long gs_llChipsMoney
		{
			get { return m_llChipsMoney; }
			set { m_llChipsMoney = value; }
		}

        /// <summary>
        /// Write-only; the stored value is read back only by ChipsMoveParadeComplete.
        /// </summary>
        long gs_llDealerMoney
        {
            set { m_llDealerMoney = value; }
        }

        /// <summary>
        /// Write-only; the stored value is read back only by ChipsMoveParadeComplete.
        /// </summary>
        long gs_llReturnMoney
        {
           set { m_llReturnMoney = value; }
        }

		long gs_llGoalPrice
		{
			get { return m_llGoalPrice; }
			set { m_llGoalPrice = value; }
		}

		/// <summary>
		/// Turns on the random spread in ChipsMoveActiniformAni; Awake sets it to false.
		/// </summary>
		public bool gs_bRandomUsed
		{
			get { return m_bRandomUsed; }
			set { m_bRandomUsed = value; }
		}
		public Vector2 gs_ptTmpTarget
		{
			get { return m_poTempTarget; }
			set { m_poTempTarget = value; }
		}

		/// <summary>
		/// The setter copies x and y into the existing m_poAnchor field.
		/// </summary>
		public Vector2 gs_poAnchor
		{
			get { return m_poAnchor;}
			set 
			{
				m_poAnchor.x = value.x; 
				m_poAnchor.y = value.y; 
			}
		}

		public long gs_llInputMoney
		{
			get	{ return m_llInputMoney; }
			set	{ m_llInputMoney = value; }
		}

		public int gs_iViewChipCount
        {
            get { return m_iViewChipCount; }
        }

		/// <summary>
		/// Local Y of the top chip's end position from the last AddChips; it can also be set from
		/// outside.
		/// </summary>
		public float gs_nPileChipEndPosY
		{
			get	{ return m_nPileChipEndPosY; }
			set	{ m_nPileChipEndPosY = value; }
		}

		public bool gs_bMoneyTextEllipsis
		{
			get	{ return m_bMoneyTextEllipsis; }
			set	{ m_bMoneyTextEllipsis = value; }
		}

		public int gs_iPileMaxCount
		{
			get	{ return m_iPileMaxCount; }
			set	{ m_iPileMaxCount = value; }
		}

		public int gs_iNewAddChipCnt
		{
			get	{ return m_iNewAddChipCnt; }
		}

		/// <summary>
		/// When false, PileProcess shows the final amount at once instead of starting the label
		/// timer.
		/// </summary>
		public bool gs_bMoneyAnmationUsed
		{
			get	{ return m_bMoneyAnmationUsed; }
			set	{ m_bMoneyAnmationUsed = value; }
		}

		//보유한 칩이 자신이면 YELLOW 변경
		public bool gs_bMyChip
		{
			get	{ return m_bMyChip; }
			set	{ m_bMyChip = value; }
		}

		/// <summary>
		/// Write-only; it applies only to the next AddChips, because AddChipsAniEnd clears it.
		/// </summary>
		public Transform TmpTarget
		{
			set	{ tmpTarget = value; }
		}
		#endregion
	}
}
