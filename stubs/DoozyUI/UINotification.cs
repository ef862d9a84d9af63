// Stand-in for DoozyUI's UINotification: a shown notification holding its title, message and button callbacks.
using UnityEngine;
using UnityEngine.Events;

namespace DoozyUI
{
	public class NotificationData
	{
		public string title = string.Empty;
		public string message = string.Empty;
		public float lifetime = -1f;
		public bool addToNotificationQueue;
		public UnityAction[] buttonCallback = new UnityAction[0];
	}

	public class UINotification : MonoBehaviour
	{
		public NotificationData data = new NotificationData();

		// The prefab's content (the popup's own script sits here) and the message line.
		public GameObject notificationContainer;
		public GameObject message;

		public void HideNotification()
		{
			HideNotification(false);
		}

		public void HideNotification(bool instantAction)
		{
			if (!this)
				return;
			Debug.WriteScreen("[Notification " + name + "] hidden");
			Destroy(gameObject);
		}

		// What pressing the notification's button number index does (the host calls it, there is no screen):
		// that button's callback runs, then the notification hides.
		public void ClickButton(int index)
		{
			UnityAction callback = index >= 0 && index < data.buttonCallback.Length ? data.buttonCallback[index] : null;
			if (callback != null)
				callback();
			HideNotification();
		}
	}
}
