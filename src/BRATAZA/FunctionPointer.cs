namespace BRATAZA
{
	/// <summary>
	/// A no-argument callback, the one SingletonTimerMan runs.
	/// </summary>
	public delegate void FunctionPointer();
}
