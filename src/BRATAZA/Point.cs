namespace BRATAZA
{
	/// <summary>
	/// A 2D world target for the chip parades and moves.
	/// </summary>
	public struct Point
	{
		public float x;
		public float y;
	}
}
