// Stand-in for UnityEngine.Time: frame time from the real clock, advanced by each EngineLoop.Step.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static double lastFrame;

		public static float time { get; private set; }

		public static float deltaTime { get; private set; }

		internal static int frameCount { get; private set; }

		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

		internal static void BeginFrame()
		{
			double now = clock.Elapsed.TotalSeconds;
			deltaTime = (float)(now - lastFrame);
			lastFrame = now;
			time += deltaTime;
			frameCount++;
		}
	}
}
