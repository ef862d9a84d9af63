// Stand-in for UnityEngine.SceneManagement: loading a scene removes the old scene's objects and asks the host (EngineLoop.SceneLoadRequested) for the new one.
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.activeScene };
		}

		public static void LoadScene(string sceneName)
		{
			Engine.RequestScene(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return Engine.RequestScene(sceneName);
		}
	}
}
