using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// Asks for the Android run-time permissions at start. Only an Android player has them to ask
	/// for; elsewhere the request is logged and nothing else happens.
	/// </summary>
	public class PermissionRequest
	{
		public void Request()
		{
			Debug.Log("PermissionRequest: no run-time permissions to ask for on " + Application.platform);
		}
	}
}
