namespace Telsavex.Quatano.GLSServer
{
	/// <summary>
	/// The kind of server a legacy server-list request asks for, sent as an int32.
	/// </summary>
	public enum PIGEON_SERVER_KIND
	{
		PIGEON_SS,
	}
}
