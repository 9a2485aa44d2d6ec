// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): it always has an ad ready, loads
// nothing from a network, and prints one "ad: ..." line when it shows one.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			Console.WriteLine("ad: Unity Ads video shown at the default placement");
		}
	}
}
