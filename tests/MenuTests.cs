/*
 * Tests for the splash scene (0) and the main menu (13), driven through Play's command strings and
 * checked against the logged text, the listener volume, which objects are shown and the quit flag.
 * The engine state is static and outlives a test, so each test sets the values it asserts on
 * before starting its scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Splash_turns_sound_on_and_opens_the_main_menu_after_six_seconds()
	{
		// Zeroing all three first means the assertion below can only pass if the splash itself set
		// them to 1.
		GameManager.Instance.Sounds = 0;
		AudioListener.volume = 0;
		Time.timeScale = 0;
		Play.Start(0);
		Assert.Equal((1, 1f, 1f), (GameManager.Instance.Sounds, AudioListener.volume, Time.timeScale));
		// The 5.9 and 0.1 waits bracket the load: nothing at 5.9 seconds, MainMenu by 6.0.
		Assert.DoesNotContain("Loaded scene", Play.Do("wait 5.9"));
		Assert.Contains("Loaded scene MainMenu (13)", Play.Do("wait 0.1"));
	}

	[Fact]
	public void Main_menu_swaps_its_sound_buttons_opens_links_and_plays()
	{
		GameManager.Instance.Sounds = 1;
		Play.Start(13, "click MainMenu SoundsOff");
		Assert.Equal((0f, true, false), (AudioListener.volume, Play.Shown("SoundOn"), Play.Shown("SoundOff")));
		Play.Do("click MainMenu SoundsOn");
		Assert.Equal((1f, false, true), (AudioListener.volume, Play.Shown("SoundOn"), Play.Shown("SoundOff")));
		string log = Play.Do("click MainMenu RateUs", "click MainMenu MoreFun", "click MainMenu PrivacyButton");
		// Counting lines that start with the prefix checks that each of the three buttons logged
		// its own link.
		Assert.Equal(3, log.Split('\n').Count(l => l.StartsWith("Open URL: http")));
		Assert.Contains("privacy", log);
		Assert.Contains("Loaded scene CarSelection (14)", Play.Do("click MainMenu PlayBtn"));
	}

	[Theory]
	[InlineData("click MainMenu Exit")]
	[InlineData("key Escape")]
	public void Main_menu_quits_on_exit_and_escape(string command)
	{
		// Reset because a previous case leaves the static flag true.
		Application.hasQuit = false;
		Play.Start(13, "wait 1");
		Assert.Contains("Quit", Play.Do(command));
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void Menu_camera_flies_through_the_waypoints_in_turn_and_wraps()
	{
		Play.Start(13);
		Transform camera = GameObject.Find("FlyCam").transform;
		// GetComponentsInChildren includes the parent's own Transform, which is why "Waypoints"
		// appears in the expected order.
		Transform[] waypoints = GameObject.Find("Waypoints").GetComponentsInChildren<Transform>();
		List<string> passed = new List<string>();
		// Caps the run at 7200 frames, 120 simulated seconds at 60 per second, and stops once six
		// passes are recorded.
		for (int frame = 0; frame < 60 * 120 && passed.Count < 6; frame++)
		{
			Engine.Frame(1f / 60);
			Transform near = waypoints.FirstOrDefault(w => (w.position - camera.position).magnitude < 10);
			// A waypoint stays near for many frames, so a name is added only when it differs from
			// the last one.
			if (near != null && (passed.Count == 0 || passed.Last() != near.name))
			{
				passed.Add(near.name);
			}
		}
		Assert.Equal(new[] { "Waypoints", "W1", "W2", "W3", "Waypoints", "W1" }, passed);
	}
}
