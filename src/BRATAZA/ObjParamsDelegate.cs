namespace BRATAZA
{
	/// <summary>
	/// Called with no arguments, with (seat, return money, dealer money), or with null.
	/// </summary>
	public delegate void ObjParamsDelegate(params object[] _vParams);
}
