using System.Collections.Generic;

namespace FSM
{
	/// <summary>
	/// Named states, one current at a time. ChangeState leaves the current state and enters the
	/// named one, but only between Start and Stop, so a late callback after Stop changes nothing.
	/// </summary>
	public class StateManager
	{
		private Dictionary<string, BaseState> m_dicStates = new Dictionary<string, BaseState>();
		private BaseState m_oCurrentState = null;
		private string m_strCurrentState = string.Empty;
		private bool m_bRunning = false;

		public string gs_strCurrentState { get { return m_strCurrentState; } }
		public BaseState gs_oCurrentState { get { return m_oCurrentState; } }

		public void AddState(string _strName, BaseState _oState)
		{
			m_dicStates[_strName] = _oState;
		}

		public void Start()
		{
			m_bRunning = true;
		}

		/// <summary>
		/// Leaves the current state and stops; Start is needed before the next ChangeState.
		/// </summary>
		public void Stop()
		{
			ResetState();
			m_bRunning = false;
		}

		public bool ChangeState(string _strName)
		{
			BaseState oNextState;
			if (false == m_bRunning || false == m_dicStates.TryGetValue(_strName, out oNextState))
			{
				return false;
			}

			ResetState();

			m_oCurrentState = oNextState;
			m_strCurrentState = _strName;
			m_oCurrentState.OnInit();
			return true;
		}

		/// <summary>
		/// Leaves the current state, if any, and leaves none current.
		/// </summary>
		public void ResetState()
		{
			BaseState oState = m_oCurrentState;
			m_oCurrentState = null;
			m_strCurrentState = string.Empty;

			if (null != oState)
			{
				oState.OnExit();
			}
		}

		public void Clear()
		{
			ResetState();
			m_dicStates.Clear();
		}
	}
}
