// Stand-in for Firebase Analytics (Firebase.Analytics): events go nowhere.
namespace Firebase.Analytics
{
	public static class FirebaseAnalytics
	{
		public static void LogEvent(string name)
		{
		}
	}
}
