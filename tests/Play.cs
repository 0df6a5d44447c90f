using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, as the engine is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the example host, as a player typing commands would, and returns what it logged.
/// </summary>
static class Play
{
	public static string Start(int scene, params string[] commands)
	{
		return Logged(() => Program.Start(scene), commands);
	}

	public static string Do(params string[] commands)
	{
		return Logged(() => { }, commands);
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Logged(Action first, params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			first();
			foreach (string command in commands)
			{
				Program.Run(command);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
