namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// Where a web charge was made. It travels as an int; Shop is the default.
	/// </summary>
	public enum WebChargeType
	{
		Shop,
	}
}
