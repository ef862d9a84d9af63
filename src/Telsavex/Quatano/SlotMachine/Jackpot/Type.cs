namespace Telsavex.Quatano.SlotMachine.Jackpot
{
	/// <summary>
	/// The jackpot a spin won. It travels as an int; NONE is the default of every message that
	/// carries it.
	/// </summary>
	public enum Type
	{
		NONE,
	}
}
