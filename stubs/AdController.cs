// Stand-in for the Leadbolt SDK's AdController: loads nothing from a network; prints one "ad: ..."
// line when it loads the ad of the section it was set up with.
using System;

public static class AdController
{
	public const string TYPE_DISPLAY = "display";

	static string sectionId, adType;

	public static void initAdWithSectionId(string id, string type)
	{
		sectionId = id;
		adType = type;
	}

	public static void loadAd()
	{
		Console.WriteLine("ad: Leadbolt " + adType + " ad \"" + sectionId + "\" loaded");
	}
}
