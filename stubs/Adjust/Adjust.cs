// Stand-in for the Adjust SDK's tracking calls (com.adjust.sdk; the SDK's AdjustEnvironment is in src/com): events go nowhere.
namespace com.adjust.sdk
{
	public class AdjustEvent
	{
		public AdjustEvent(string eventToken)
		{
		}
	}

	public static class Adjust
	{
		public static void trackEvent(AdjustEvent adjustEvent)
		{
		}
	}
}
