/*
 * Plays round-announcement animations by switching the GameObjects in m_oRoundEffects on and off.
 * StartRound hides earlier effects, chooses an effect from the round number, plays it and stores a
 * handler, which OnMoveComplete runs after hiding that effect. ResultEffect shows one result
 * effect at once.
 */
using DoozyUI;
using UnityEngine;

namespace BRATAZA
{
    public class CRoundEffectManager : MonoBehaviour
    {
        public GameObject[] m_oRoundEffects;
        Animator[] roundEffectsAni;
        NoParamDelegate onMoveCompleteHandelr;

        void Awake()
        {
            // Parallel to m_oRoundEffects; an entry is null when that object has no Animator, and
            // SetMoveComplete then does nothing.
            roundEffectsAni = new Animator[m_oRoundEffects.Length];
            for (int i = 0; i < m_oRoundEffects.Length; i++)
            {
                roundEffectsAni[i] = m_oRoundEffects[i].GetComponent<Animator>();
            }
        }

        public void Reset()
        {
            for (int i = 0; i < m_oRoundEffects.Length; i++)
            {
                if (i == 12 || i == 13)
                {
                    //PREVIOUS, FINAL 은 게임게 시작시점에 다 체크하므로
                    //여기서 끄지 않는다.
                    continue;
                }

                m_oRoundEffects[i].SetActive(false);
            }
        }

        public void StartRound(int _iRoundIdx, NoParamDelegate onMoveCompleteHandelr)
        {
            Reset();

            // Only one handler is kept, and each StartRound replaces the last.
            this.onMoveCompleteHandelr = onMoveCompleteHandelr;

            // Round 1 shows effect 0, and rounds 4 and 8 show 19 and 17 plus either 8 or 4. Any
            // other round number is the index itself, so round 2 shows effect 2.
            if (_iRoundIdx == 1)
            {
                m_oRoundEffects[0].SetActive(true);

                SetMoveComplete(roundEffectsAni[0], 0);

                DoozyUI.UIManager.Soundy.PlaySound("In_Round_TournamentBegin");
            }
            else if (_iRoundIdx == 4 || (_iRoundIdx == 8))
            {
                // 4, 14
                m_oRoundEffects[19].SetActive(true);    // Start line
                m_oRoundEffects[17].SetActive(true);    // 토너먼트 title

                // Effect 8 plays on a spin-and-go channel, or at round 8 when the max player count
                // equals TABLE_3; otherwise effect 4 plays. Effects 19 and 17 stay on until the
                // next Reset.
                if (ChannelListManager.Instance.IsSpinAndGoChannel((int)GlobalInfo.GetInstance().gs_oMyInfo.gs_uiChannelCodeOfEnterTables) || (_iRoundIdx == 8 && GlobalInfo.GetInstance().gs_uiCurrentMaxPlayer == (uint)BlackjackDefine.TABLE_3))
                {
                    // 스핀앤고 8초 -> 파이널 라운드
                    m_oRoundEffects[8].SetActive(true);    // ROUND03   
                    SetMoveComplete(roundEffectsAni[8], 8);

                    DoozyUI.UIManager.Soundy.PlaySound("In_Round_FinalRound");
                }
                else
                {
                    // 4초, 14초 -> 이 패만 막으면 탈락
                    m_oRoundEffects[4].SetActive(true);    // ROUND02
                    SetMoveComplete(roundEffectsAni[4], 4);

                    DoozyUI.UIManager.Soundy.PlaySound("In_Round_ThisIsEliminationHand");
                }
            }
            else
            {
                m_oRoundEffects[_iRoundIdx].SetActive(true);
                SetMoveComplete(roundEffectsAni[_iRoundIdx], _iRoundIdx);
            }
        }

        private void SetMoveComplete(Animator ani, int effectNumber)
        {
            if (null == ani)
            {
                return;
            }

            // The state name is the index, so effect 8 plays state "8"; the AnimationEnd behaviour
            // gets this object and the index.
            ani.Play(effectNumber.ToString());
            AnimationEnd ae = ani.GetBehaviour<AnimationEnd>();
            if (null == ae)
            {
                return;
            }

            ae.eventReceiver = base.gameObject;
            ae.value = effectNumber;
        }

        public void OnMoveComplete(object value)
        {
            // value is unboxed as an int index into m_oRoundEffects.
            m_oRoundEffects[(int)value].SetActive(false);
            if (onMoveCompleteHandelr != null)
            {
                onMoveCompleteHandelr();
            }
        }

        public void ResultEffect(ERoundEffect eRoundEffect, NoParamDelegate fCallBack = null)
        {
            // Unlike Reset, this also hides 12 and 13, and the callback runs at once rather than
            // when an animation ends.
            for (int i = 0; i < m_oRoundEffects.Length; i++)
            {
                m_oRoundEffects[i].SetActive(false);
            }

            // For an int-backed enum, GetHashCode returns its numeric value, and that value is the
            // index used.
            m_oRoundEffects[eRoundEffect.GetHashCode()].SetActive(true);

            if (fCallBack != null)
            {
                fCallBack();
            }
        }
    }
}
