namespace Telsavex.Quatano.FBCommon.Room
{
	public static class SaveGameType
	{
		/// <summary>
		/// What a SaveGame_Req saves, sent as an int32.
		/// </summary>
		public enum Type
		{
			BOTH,
		}
	}
}
