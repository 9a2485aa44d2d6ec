// The start: plays the game on the engine stand-in from level 0, reading a user's gestures from
// standard input, one a line.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	const string Commands = "commands: tap NAME, drag NAME X Y, wait SECONDS, look NAME";

	static void Main()
	{
		Player.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A null separator array splits on any whitespace, and dropping empty entries lets
			// words be spaced by several blanks or tabs.
			var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines starting with # are skipped quietly; only a line that Play
			// rejects prints the command list.
			if (words.Length > 0 && !words[0].StartsWith("#") && !Play(words))
				Console.WriteLine(Commands);
		}
	}

	static bool Play(string[] words)
	{
		switch (words[0])
		{
			case "tap" when words.Length == 2:
				Player.Tap(words[1]);
				return true;
			// If the word count is wrong or a coordinate fails to parse, the guard fails and
			// default returns false, so "drag knife 1,5 0" just prints the commands.
			case "drag" when words.Length == 4 && Number(words[2], out var x) && Number(words[3], out var y):
				Player.Drag(words[1], x, y);
				return true;
			case "wait" when words.Length == 2 && Number(words[1], out var seconds):
				Player.Wait(seconds);
				return true;
			case "look" when words.Length == 2:
				Player.Look(words[1]);
				return true;
			default:
				return false;
		}
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
