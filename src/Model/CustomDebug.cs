/// <summary>
/// 분류를 붙여 디버그 로그를 남긴다.
/// </summary>
public static class CustomDebug
{
	public static void Log( string strCategory, string strText )
	{
		UnityEngine.Debug.Log( "[" + strCategory + "] " + strText );
	}
}
