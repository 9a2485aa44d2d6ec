// Stand-in for the Unity engine's static services that the scripts use: input, time, the
// application and the log.
using System;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool multiTouchEnabled { get; set; }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The level loads at the end of the frame, as in the engine.</summary>
		public static void LoadLevel(int index)
		{
			Player.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
