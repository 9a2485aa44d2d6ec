using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through Player and gives back what it printed.</summary>
static class Game
{
	/// <summary>A new run of the program: the game's own singletons go too, then the title loads.</summary>
	public static string Start()
	{
		foreach (var type in new[] { typeof(ShowAds), typeof(GameManager) })
			type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		return Output(Player.Start);
	}

	/// <summary>A new run whose title has set the ads up, then the given level.</summary>
	public static string Arrive(int level)
	{
		Start();
		Output(() => Player.Wait(0.1f));
		return Enter(level);
	}

	/// <summary>Loads a level as the scripts do (at the end of a frame).</summary>
	public static string Enter(int level)
	{
		return Output(() =>
		{
			Application.LoadLevel(level);
			Player.Wait(0.02f);
		});
	}

	public static string Output(Action play)
	{
		var printed = new StringWriter();
		var console = Console.Out;
		Console.SetOut(printed);
		try
		{
			play();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.DoesNotContain("error:", printed.ToString());
		return printed.ToString();
	}

	public static string Look(string name)
	{
		return Output(() => Player.Look(name)).Trim();
	}

	/// <summary>Look's numbers: position 0-2, scale 3-5, rotation 6-8, then alpha.</summary>
	public static float[] Numbers(string name)
	{
		return Regex.Matches(Look(name).Substring(name.Length), @"-?\d+(\.\d+)?")
			.Select(m => float.Parse(m.Value, CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>One of Look's numbers, every frame over the given time.</summary>
	public static float[] Samples(string name, int index, float seconds)
	{
		return Enumerable.Range(0, (int)(seconds / 0.02f)).Select(_ =>
		{
			Output(() => Player.Wait(0.02f));
			return Numbers(name)[index];
		}).ToArray();
	}

	public static int Count(string printed, string line)
	{
		return printed.Split('\n').Count(l => l.Trim() == line);
	}
}
