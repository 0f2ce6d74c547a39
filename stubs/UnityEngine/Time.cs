// Part of the plain stand-in for the Unity engine: game time, advanced by Engine.Step.
using System.Diagnostics;

namespace UnityEngine
{
	/// <summary>
	/// Time moves only in Advance; smoothDeltaTime is a 0.8/0.2 running average.
	/// </summary>
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			smoothDeltaTime = frameCount == 0 ? deltaTime : smoothDeltaTime * 0.8f + deltaTime * 0.2f;
			time += deltaTime;
			frameCount++;
		}
	}
}
