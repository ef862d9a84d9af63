namespace BRATAZA
{
	/// <summary>
	/// A stored no-argument callback, built as new FunctionPointer(method) and run by
	/// SingletonTimerMan.
	/// </summary>
	public class FunctionPointer
	{
		private NoParamDelegate m_fFunction;

		public FunctionPointer(NoParamDelegate _fFunction)
		{
			m_fFunction = _fFunction;
		}

		public void Call()
		{
			if (null != m_fFunction)
			{
				m_fFunction();
			}
		}
	}
}
