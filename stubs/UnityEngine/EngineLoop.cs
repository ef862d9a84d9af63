// Stand-in host API (not a Unity type): what the Unity player does around the game's code — one frame per Step, pause, quit, scene loads.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class EngineLoop
	{
		// One frame: Start before the first Update, FixedUpdate, Update, coroutines, Invoke timers,
		// the per-frame hooks (DOTween), queued Destroy calls, then a requested scene load.
		public static void Step()
		{
			Engine.Step();
		}

		public static bool QuitRequested { get { return Engine.quitRequested; } }

		// Raised with the scene's name once the old scene's roots (all but DontDestroyOnLoad ones) are gone;
		// the host then creates the new scene's objects.
		public static event Action<string> SceneLoadRequested;

		public static event Action FrameHook;

		public static void BroadcastApplicationPause(bool paused)
		{
			Engine.Broadcast("OnApplicationPause", paused);
		}

		// The host's stand-in for a prefab's root: a Find under it gives the prefab's children as blanks.
		public static void MarkBlank(GameObject go)
		{
			go.blank = true;
		}

		internal static void RaiseSceneLoad(string sceneName)
		{
			SceneLoadRequested?.Invoke(sceneName);
		}

		internal static void RaiseFrameHook()
		{
			FrameHook?.Invoke();
		}
	}
}
