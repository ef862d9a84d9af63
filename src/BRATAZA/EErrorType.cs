namespace BRATAZA
{
	public enum EErrorType : int
	{
		/// <summary>
		/// Values run from 0 in order, so reordering changes the numbers.
		/// </summary>
		JOIN_ERROR,
		CHECKVERSION_ERROR,
		VERSION_ERROR,
	}
}
