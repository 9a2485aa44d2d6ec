// Stand-in for the Chartboost SDK: loads nothing from a network; prints one "ad: ..." line for
// each thing it does. showInterstitial shows what was cached at that location, once.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
			Console.WriteLine("ad: Chartboost interstitial cached at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (cached.Remove(location))
				Console.WriteLine("ad: Chartboost interstitial shown at " + location);
		}
	}
}
