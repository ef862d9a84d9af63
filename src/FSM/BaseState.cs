namespace FSM
{
	/// <summary>
	/// One state of a StateManager. OnInit runs when the manager enters the state and OnExit when
	/// it leaves; isCompleted tells whether the state has finished its work.
	/// </summary>
	public class BaseState
	{
		public bool isCompleted = false;

		public virtual void OnInit()
		{
			isCompleted = false;
		}

		public virtual void OnExit()
		{
		}
	}
}
