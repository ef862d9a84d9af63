/*
 * Plays a notification message as a ticker. The text is split into lines that are shown two at a
 * time for ten seconds each, and the notification hides itself when no lines remain.
 */
using System.Collections;
using System.Collections.Generic;
using DoozyUI;
using UnityEngine;
using UnityEngine.UI;

namespace BRATAZA
{
	public class PopNotificationPrefab : MonoBehaviour
	{
		UINotification _popup;
		Text _led;

		List<string> _messages;
		
		void Start () 
		{
			_popup = GetComponentInParent<UINotification>();
			_led = transform.Find("Notification Message").GetComponent<Text>();
			_led.text = string.Empty;
			// \n을 기준으로 split
			string[] splitEndLineChar = _popup.data.message.Split(new string[] { @"\n" }, System.StringSplitOptions.RemoveEmptyEntries);
			_messages = new List<string>(splitEndLineChar);

			StartCoroutine(Show(10f));
		}

		void OnDestroy()
		{
			StopAllCoroutines();
		}

		IEnumerator Show(float waitTime)
		{
			while (true)
			{
				if (!HasNextMessage())
					break;

				// For "A\nB\nC", A and B show on two lines, then C shows alone ten seconds later.
				// On an odd last line m2 is null.
				string m1 = GetNextMessage();
				string m2 = GetNextMessage();
				_led.text = m1 + (string.IsNullOrEmpty(m2) ? string.Empty : "\n" + m2);

				yield return new WaitForSeconds(waitTime);
			}
			// A message with no lines closes at once.
			Close();
		}

		void Close()
		{
			_popup.HideNotification(true);	
		}

		bool HasNextMessage()
		{
			return _messages.Count == 0 ? false : true;
		}

		string GetNextMessage()
		{ 
			if (!HasNextMessage())
				return null;

			string message = _messages[0];
			_messages.RemoveAt(0);
			return message;
		}
	}
}
