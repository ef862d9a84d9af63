// Stand-in for DoozyUI's UIManager: notifications made as objects holding their data, UI elements and sounds logged (none plays while the sound switch is off), the scene-load game event passed to the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace DoozyUI
{
	public static class UIManager
	{
		// Set by the host: makes a notification's prefab content (with its popup script) by notification name.
		// It may return the object inactive; it is then activated once the notification's data is set.
		public static Func<string, GameObject> NotificationFactory;

		static readonly List<UINotification> shown = new List<UINotification>();
		static Canvas masterCanvas;

		public static UINotification ShowNotification(string notificationName)
		{
			return Show(notificationName, -1f, false, string.Empty, string.Empty);
		}

		public static UINotification ShowNotification(string notificationName, float lifetime, bool addToNotificationQueue)
		{
			return Show(notificationName, lifetime, addToNotificationQueue, string.Empty, string.Empty);
		}

		public static UINotification ShowNotification(string notificationName, float lifetime, bool addToNotificationQueue, string title, string message)
		{
			return Show(notificationName, lifetime, addToNotificationQueue, title, message);
		}

		public static UINotification ShowNotification(string notificationName, float lifetime, bool addToNotificationQueue, string title, UnityAction buttonCallback)
		{
			return Show(notificationName, lifetime, addToNotificationQueue, title, string.Empty, buttonCallback);
		}

		public static UINotification ShowNotification(string notificationName, float lifetime, bool addToNotificationQueue, string title, string message, UnityAction buttonCallback)
		{
			return Show(notificationName, lifetime, addToNotificationQueue, title, message, buttonCallback);
		}

		public static UINotification ShowNotification(string notificationName, float lifetime, bool addToNotificationQueue, string title, string message, Sprite icon, UnityAction buttonCallback)
		{
			return Show(notificationName, lifetime, addToNotificationQueue, title, message, buttonCallback);
		}

		// The notification object is named after the notification and holds the UINotification; the prefab
		// content (from NotificationFactory, else a blank object) is its child, the notificationContainer.
		static UINotification Show(string notificationName, float lifetime, bool addToNotificationQueue, string title, string message, params UnityAction[] buttonCallbacks)
		{
			GameObject root = new GameObject(notificationName);
			UINotification notification = root.AddComponent<UINotification>();
			notification.data = new NotificationData
			{
				title = title ?? string.Empty,
				message = message ?? string.Empty,
				lifetime = lifetime,
				addToNotificationQueue = addToNotificationQueue,
				buttonCallback = buttonCallbacks,
			};
			GameObject messageObject = new GameObject("Message");
			messageObject.AddComponent<Text>();
			messageObject.transform.SetParent(root.transform, false);
			notification.message = messageObject;
			Debug.WriteScreen("[Notification " + notificationName + "] " + notification.data.title + " | " + notification.data.message);
			GameObject content = NotificationFactory?.Invoke(notificationName) ?? new GameObject(notificationName);
			bool activate = !content.activeSelf;
			content.transform.SetParent(root.transform, false);
			notification.notificationContainer = content;
			if (activate)
				content.SetActive(true);
			shown.Add(notification);
			if (lifetime > 0f)
				notification.Invoke("HideNotification", lifetime);
			return notification;
		}

		public static class NotificationManager
		{
			// The latest notification of that name still shown.
			public static UINotification GetUINotification(string notificationName)
			{
				shown.RemoveAll(n => !n);
				for (int i = shown.Count - 1; i >= 0; i--)
					if (shown[i].name == notificationName)
						return shown[i];
				return null;
			}
		}

		public static class Soundy
		{
			public static void PlaySound(string soundName)
			{
				UIManager.PlaySound(soundName);
			}
		}

		// The sound switch (SoundManager sets it): while it is off no sound plays.
		public static bool isSoundOn = true;

		public static void PlaySound(string soundName)
		{
			if (isSoundOn)
				Debug.WriteScreen("[Sound] " + soundName);
		}

		public static void PlaySoundLoop(string soundName)
		{
			if (isSoundOn)
				Debug.WriteScreen("[Sound loop] " + soundName);
		}

		public static void StopSound(string soundName)
		{
			Debug.WriteScreen("[Sound stop] " + soundName);
		}

		public static void ShowUiElement(string elementName, string elementCategory)
		{
			Debug.WriteScreen("[UIElement " + elementCategory + "/" + elementName + "] shown");
		}

		public static void HideUiElement(string elementName, string elementCategory)
		{
			Debug.WriteScreen("[UIElement " + elementCategory + "/" + elementName + "] hidden");
		}

		// "LoadSceneAsync_Name_X" loads scene X; other game events are only logged.
		public static void SendGameEvent(string gameEvent)
		{
			const string loadScene = "LoadSceneAsync_Name_";
			if (gameEvent.StartsWith(loadScene))
				UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(gameEvent.Substring(loadScene.Length));
			else
				Debug.WriteScreen("[GameEvent] " + gameEvent);
		}

		public static Canvas GetMasterCanvas(bool createIfMissing)
		{
			if (!masterCanvas && createIfMissing)
				masterCanvas = new GameObject("MasterCanvas").AddComponent<Canvas>();
			return masterCanvas;
		}
	}
}
