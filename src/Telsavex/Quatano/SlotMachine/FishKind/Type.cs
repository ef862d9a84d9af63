namespace Telsavex.Quatano.SlotMachine.FishKind
{
	/// <summary>
	/// The kind of fish caught. It travels as an int; NONE is the default.
	/// </summary>
	public enum Type
	{
		NONE,
	}
}
