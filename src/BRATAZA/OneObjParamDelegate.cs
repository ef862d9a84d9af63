namespace BRATAZA
{
	/// <summary>
	/// The argument is untyped, so each receiver must know its runtime type.
	/// </summary>
	public delegate void OneObjParamDelegate(object _oValue);
}
