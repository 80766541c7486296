using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestScene
{
	public static string Start()
	{
		return Capture(OceanRunScene.Start);
	}

	public static string Run(params string[] lines)
	{
		return Capture(() => Array.ForEach(lines, DebugConsole.Run));
	}

	public static GameObject Find(string name)
	{
		return PlayerLoop.Scene.First(gameObject => gameObject.name == name);
	}

	private static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
