using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the player program does: its scenes, frames, clicks and typed text.</summary>
public static class Play
{
	public static StringWriter Log;

	/// <summary>A fresh engine with empty saves, in the title scene.</summary>
	public static void Title()
	{
		Host.Reset();
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".txt");
		File.Delete(Host.PrefsPath);
		Log = new StringWriter();
		Host.Log = Log;
		UnityEngine.Random.InitState(7);
		Scenes.Register();
		Host.LoadScene("title");
		Host.RunFrame();
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Host.RunFrame();
		}
	}

	public static void Click(string label)
	{
		Assert.True(Host.Click(label), "no control: " + label + "\n" + Screen());
		Host.RunFrame();
	}

	public static void Type(string text)
	{
		Host.Type(text);
		Host.RunFrame();
	}

	public static string Screen()
	{
		return string.Join("\n", Host.Controls.Select(c => c.ToString()));
	}

	public static bool Shows(string text)
	{
		return Host.Controls.Any(c => c.PlainText.Contains(text));
	}
}
