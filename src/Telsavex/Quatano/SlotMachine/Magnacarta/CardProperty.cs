namespace Telsavex.Quatano.SlotMachine.Magnacarta
{
	/// <summary>
	/// The property of a card. It travels as an int; NONE is the default.
	/// </summary>
	public enum CardProperty
	{
		NONE,
	}
}
