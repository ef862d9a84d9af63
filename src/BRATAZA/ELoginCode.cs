namespace BRATAZA
{
	/// <summary>
	/// How the player signed in.
	/// </summary>
	public enum ELoginCode
	{
		Guest = 0,
		Facebook,
	}
}
