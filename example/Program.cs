/*
 * Drives the game from text: Main starts scene 0 through Start, then hands each input line to Run
 * until input ends or a script calls Application.Quit. Run checks the command's word count, then
 * turns it into a wait of whole frames, a key press, a SendMessage to a named active object, a
 * physics message or a printout of the scene. Every command but wait and show then runs one more
 * frame so the scripts react to it. Found and Show see only active objects, as GameObject.Find
 * does.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: loads scene 0, then runs one command a line from standard input, as the player's clicks,
/// keys and the physics would reach the scripts.
/// </summary>
public static class Program
{
	/// <summary>
	/// Every frame advances by this fixed step, so a wait of 0.1 s rounds to 6 frames and 3.1 s to
	/// 186.
	/// </summary>
	private const float FrameSeconds = 1f / 60;

	public static void Main()
	{
		Start(0);
		for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
		{
			Run(line);
		}
	}

	/// <summary>
	/// Loads the scene at this build index and runs the frame in which it wakes.
	/// </summary>
	public static void Start(int scene)
	{
		// The build list and the loader must be set before Load, which reads both.
		Scenes.Register();
		Engine.Load(scene);
		Engine.Frame(FrameSeconds);
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		// Words each command needs, its own name included; an unknown name gets 0, which never
		// equals a line's length, so it is reported.
		int count = words[0] switch { "show" => 1, "wait" or "key" => 2, "click" or "trigger" or "collide" => 3, _ => 0 };
		if (count != words.Length)
		{
			Console.WriteLine("Unknown command: " + line);
			return;
		}
		switch (words[0])
		{
			case "wait":
				if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				{
					Console.WriteLine("Unknown number: " + words[1]);
					return;
				}
				for (int frames = (int)Math.Round(seconds / FrameSeconds); frames > 0; frames--)
				{
					Engine.Frame(FrameSeconds);
				}
				return;
			case "key":
				if (!Enum.TryParse(words[1], out KeyCode key))
				{
					Console.WriteLine("Unknown key: " + words[1]);
					return;
				}
				// GetKeyDown sees the press only in the frame after it, and that frame is the one
				// Run ends with.
				Input.Press(key);
				break;
			case "click":
				if (!Found(words[1], out GameObject button))
				{
					return;
				}
				// For example, 'click RCCCanvas OKBtn' calls OKBtn on every script of RCCCanvas
				// that has such a method.
				button.SendMessage(words[2]);
				break;
			case "trigger":
			case "collide":
				if (!Found(words[1], out GameObject obj) || !Found(words[2], out GameObject other))
				{
					return;
				}
				Collider collider = other.GetComponent<Collider>();
				if (words[0] == "trigger")
				{
					obj.SendMessage("OnTriggerEnter", collider);
				}
				else
				{
					obj.SendMessage("OnCollisionEnter", new Collision(collider));
				}
				break;
			case "show":
				Show();
				return;
		}
		Engine.Frame(FrameSeconds);
	}

	private static bool Found(string name, out GameObject obj)
	{
		obj = GameObject.Find(name);
		if (obj == null)
		{
			Console.WriteLine("No active object: " + name);
		}
		return obj != null;
	}

	private static void Show()
	{
		Console.WriteLine(FormattableString.Invariant(
			$"Scene {Application.loadedLevelName} ({Application.loadedLevel}), time scale {Time.timeScale}, volume {AudioListener.volume}, TotalCoins {PlayerPrefs.GetInt("TotalCoins")}, opl {PlayerPrefs.GetInt("opl")}"));
		foreach (GameObject obj in Engine.objects.Where(o => o.activeInHierarchy))
		{
			string line = "  " + obj.name + " " + obj.transform.position + " " + obj.transform.rotation;
			Text text = obj.GetComponent<Text>();
			Button button = obj.GetComponent<Button>();
			if (text != null)
			{
				line += " \"" + text.text + "\"";
			}
			if (button != null)
			{
				line += button.interactable ? " interactable" : " not interactable";
			}
			if (obj.GetComponent<AudioSource>()?.isPlaying == true)
			{
				line += " playing";
			}
			Console.WriteLine(line);
		}
	}
}
