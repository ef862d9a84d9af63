using DoozyUI;
using QuickEngine.Common;
using QuickEngine.Network;

namespace BRATAZA
{
	/// <summary>
	/// The loading overlay ("PopLoading") shown while a request or purchase is under way. Only one
	/// is shown at a time; HideLoading closes it.
	/// </summary>
	public class LoadingManager : Singleton<LoadingManager>
	{
		private UINotification loading = null;

		public void ShowLoading(LoadingInfo.EType type)
		{
			ShowLoading(0f, true);
		}

		/// <summary>
		/// lifetime is how long the overlay stays at most when untilHidden is false (0 or less:
		/// until HideLoading).
		/// </summary>
		public void ShowLoading(float lifetime = 0f, bool untilHidden = true)
		{
			if (null != loading)
			{
				return;
			}
			loading = UIManager.ShowNotification("PopLoading", (untilHidden || lifetime <= 0f) ? -1f : lifetime, false);
		}

		public void HideLoading()
		{
			if (null != loading)
			{
				loading.HideNotification(true);
				loading = null;
			}
		}

		public void Clear()
		{
			HideLoading();
		}
	}
}
