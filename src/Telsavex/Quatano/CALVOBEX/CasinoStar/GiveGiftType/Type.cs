namespace Telsavex.Quatano.CALVOBEX.CasinoStar.GiveGiftType
{
	/// <summary>
	/// The kind of a gift. It travels as an int; its users name no member, only the default (Type)0.
	/// </summary>
	public enum Type
	{
	}
}
