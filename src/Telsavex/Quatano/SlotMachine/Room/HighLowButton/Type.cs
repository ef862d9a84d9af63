namespace Telsavex.Quatano.SlotMachine.Room.HighLowButton
{
	/// <summary>
	/// The high/low button a player selected. It travels as an int; its users name no member,
	/// only the default (Type)0.
	/// </summary>
	public enum Type
	{
	}
}
