namespace BRATAZA
{
	/// <summary>
	/// A callback with no arguments that answers a yes or no.
	/// </summary>
	public delegate bool NoParamReturnBoolDelegate();
}
