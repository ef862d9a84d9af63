namespace Telsavex.Quatano.GLSServer
{
	/// <summary>
	/// A listed server's state, sent as an int32.
	/// </summary>
	public enum CURRENT_SERVER_ERROR_STATUS
	{
		SERVER_NORMAL,
	}
}
