namespace BRATAZA
{
	/// <summary>
	/// A 2D target offset for the chip parades.
	/// </summary>
	public struct Point
	{
		public float x;
		public float y;
	}
}
