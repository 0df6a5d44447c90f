/*
 * Plays levels through the Play helpers, using commands written as Program.Run's lines, and checks
 * the outcome in the scene objects, PlayerPrefs and the printed log. PlayerPrefs, Time.timeScale,
 * AudioListener.volume and RCC_Settings.instance are static and outlive a test, so the saved
 * preferences are cleared at the start of each level.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	private static string StartLevel(int level, int truck = 1, int mode = 1)
	{
		// Clears the coins, the unlocked level and every other saved int a previous test left, so
		// each level starts from zero.
		PlayerPrefs.DeleteAll();
		GameManager.Instance.Truck = truck;
		GameManager.Instance.Mode = mode;
		GameManager.Instance.Sounds = 1;
		return Play.Start(level);
	}

	private static int Count(string log, string line)
	{
		return log.Split('\n').Count(l => l.StartsWith(line));
	}

	private static bool Exists(string name)
	{
		return Engine.objects.Any(o => o.name == name);
	}

	[Fact]
	public void Level_start_keeps_the_chosen_car_and_waits_for_OK()
	{
		Assert.Contains("GameAnalytics: Start", StartLevel(4, truck: 3));
		Play.Do("wait 0.1");
		Assert.True(Play.Shown("Car3"));
		// With truck 3 the other seven cars are gone from Engine.objects, not merely inactive.
		Assert.Equal(new[] { "Car3" }, Engine.objects.Select(o => o.name).Where(n => n.StartsWith("Car")));
		Assert.Same(GameObject.Find("Car3").transform, Play.Get<RCC_Camera>("RCCCamera").playerCar);
		Assert.Equal((true, false, ""), (Play.Shown("PopUp"), Play.Get<timerscript>("RCCCanvas").enabled, Play.Get<Text>("Timer").text));
		Assert.Equal(("Track1", true), (Play.Get<AudioSource>("Music").clip.name, Play.Get<AudioSource>("Music").isPlaying));
		int hour = DateTime.Now.Hour;
		// The Sun's red channel follows the local hour: 7 to 17 gives 0.6, 18 and 19 give 0.35,
		// and any other hour gives 0.2.
		Assert.Equal(hour >= 7 && hour <= 17 ? 0.6f : hour >= 18 && hour <= 19 ? 0.35f : 0.2f, Play.Get<Light>("Sun").color.r);
		Assert.Contains("Start", Play.Do("click RCCCanvas OKBtn", "wait 1"));
		Assert.Equal((false, "01:58"), (Play.Shown("PopUp"), Play.Get<Text>("Timer").text));
	}

	/// <summary>
	/// Mode 1 gives the normal environment with no weather, mode 2 adds rain, and mode 3 copies the
	/// snow environment and turns on snow.
	/// </summary>
	[Theory]
	[InlineData(1, "EnvironmentNormal(Clone)", null)]
	[InlineData(2, "EnvironmentNormal(Clone)", "Rain")]
	[InlineData(3, "EnvironmentSnow(Clone)", "Snow")]
	public void Mode_picks_the_environment_and_weather(int mode, string environment, string weather)
	{
		StartLevel(1, mode: mode);
		Assert.Equal(new[] { environment }, Engine.objects.Select(o => o.name).Where(n => n.StartsWith("Environment") && n.EndsWith("(Clone)")));
		Assert.Equal(weather == "Rain", Play.Shown("Rain"));
		Assert.Equal(weather == "Snow", Play.Shown("Snow"));
	}

	/// <summary>
	/// The saved value picks the clip by index and is stored plus one, wrapping after the fourth: 1
	/// plays Track2 and saves 2, while 3 plays Track4 and saves 0.
	/// </summary>
	[Theory]
	[InlineData(1, "Track2", 2)]
	[InlineData(3, "Track4", 0)]
	public void Music_moves_on_one_track_each_start(int saved, string clip, int next)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Sound", saved);
		Play.Start(1);
		Assert.Equal((clip, next), (Play.Get<AudioSource>("Music").clip.name, PlayerPrefs.GetInt("Sound")));
	}

	[Fact]
	public void Destinations_count_one_by_one_then_the_level_completes_once()
	{
		StartLevel(1);
		Play.Do("click RCCCanvas OKBtn", "trigger Car1 Dest1");
		Assert.Equal((false, true, "1"), (Play.Shown("Dest1"), Play.Shown("Dest2"), Play.Get<Text>("CompletedTasks").text));
		Transform arrow = GameObject.Find("Arrow").transform;
		Vector3 toDest2 = GameObject.Find("Dest2").transform.position - arrow.position;
		// Once Dest1 is reached the arrow must face Dest2: its forward vector differs from the
		// unit vector toward Dest2 by less than 0.01.
		Assert.True((arrow.forward - toDest2 * (1 / toDest2.magnitude)).magnitude < 0.01f);
		Play.Do("trigger Car1 Dest2", "trigger Car1 Dest3");
		Assert.Equal((false, true, true), (Play.Shown("Arrow"), Play.Shown("Particles"), Play.Get<AudioSource>("SuccessSound").isPlaying));
		// 3.1 s is 186 frames after the last destination, and by then the complete panel must show
		// and the 100 coins must be saved.
		string log = Play.Do("wait 3.1");
		Assert.Equal((true, 100, 1), (Play.Shown("LevelComplete"), PlayerPrefs.GetInt("TotalCoins"), PlayerPrefs.GetInt("opl")));
		// Three more seconds must not pay again or repeat the ad, the vibration or the analytics
		// event.
		log += Play.Do("wait 3");
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal((1, 1, 1), (Count(log, "Ad: "), Count(log, "Vibrate"), Count(log, "GameAnalytics: Complete")));
	}

	/// <summary>
	/// The saved level is never lowered: level 10 over a saved 9 gives 10, level 3 under a saved 5
	/// keeps 5, and the last level over a saved 11 stays at 11.
	/// </summary>
	[Theory]
	[InlineData(10, 9, 10)]
	[InlineData(3, 5, 5)]
	[InlineData(12, 11, 11)]
	public void Completing_a_level_unlocks_the_next_one_up_to_the_last(int level, int saved, int unlocked)
	{
		StartLevel(level);
		PlayerPrefs.SetInt("opl", saved);
		Play.Do("click RCCCanvas OKBtn", "trigger Car1 Dest1", "trigger Car1 Dest2", "trigger Car1 Dest3", "wait 3.1");
		Assert.Equal(unlocked, PlayerPrefs.GetInt("opl"));
		Assert.DoesNotContain("Error", Play.Do("click RCCCanvas NextBtn", "wait 0.1"));
		// The button after the unlocked level, capped at Level12: Level11, Level6 and Level12 for
		// the three rows.
		Assert.True(Play.Get<Button>("Level" + Math.Min(unlocked + 1, 12)).interactable);
	}

	[Fact]
	public void Timer_counts_down_flashes_under_fifteen_seconds_and_fails_at_zero()
	{
		StartLevel(1);
		// Set before OK so the count starts from 16, which reads 00:15 right after the click.
		Play.Get<timerscript>("RCCCanvas").time = 16;
		Play.Do("click RCCCanvas OKBtn");
		Assert.Equal(("00:15", false), (Play.Get<Text>("Timer").text, Play.Get<Animator>("Timer").enabled));
		Play.Do("wait 1");
		Assert.True(Play.Get<Animator>("Timer").enabled);
		// Seventeen more seconds run past zero, and the failure must still be reported only once.
		string log = Play.Do("wait 15", "wait 2");
		Assert.Equal((true, "00:00"), (Play.Shown("LevelFail"), Play.Get<Text>("Timer").text));
		Assert.Equal((1, 1, 1), (Count(log, "Ad: "), Count(log, "Vibrate"), Count(log, "GameAnalytics: Fail")));
	}

	[Theory]
	[InlineData("collide Car1 Rock", true)]
	[InlineData("collide Car1 Terrain", true)]
	[InlineData("trigger Car1 Water", true)]
	[InlineData("collide Car1 Water", false)]
	[InlineData("trigger Car1 Rock", false)]
	public void Hitting_rock_or_terrain_or_entering_water_fails_the_level_once(string command, bool fails)
	{
		StartLevel(1);
		Play.Do("click RCCCanvas OKBtn", command);
		// A contact in the frame right after OK does not fail the level; the same contact 0.1 s
		// later fails it only in the rows marked true.
		Assert.False(Play.Shown("LevelFail"));
		string log = Play.Do("wait 0.1", command, "wait 0.2");
		Assert.Equal(fails, Play.Shown("LevelFail"));
		Assert.Equal(fails ? 1 : 0, Count(log, "Vibrate"));
	}

	[Fact]
	public void Pause_stops_time_after_half_a_second_with_an_ad_and_resume_restores()
	{
		StartLevel(1);
		Play.Do("click RCCCanvas OKBtn", "click RCCCanvas PauseBtn", "wait 0.4");
		// At 0.4 s after the pause click, time still runs and the panel is hidden; both change at
		// 0.5 s.
		Assert.Equal((1f, false), (Time.timeScale, Play.Shown("PausePanel")));
		string ads = Play.Do("wait 0.1");
		Assert.Equal((0f, 0f, true), (Time.timeScale, AudioListener.volume, Play.Shown("PausePanel")));
		Play.Do("click RCCCanvas ResumeBtn");
		Assert.Equal((1f, 1f, false), (Time.timeScale, AudioListener.volume, Play.Shown("PausePanel")));
		for (int pause = 0; pause < 3; pause++)
		{
			ads += Play.Do("click RCCCanvas PauseBtn", "wait 0.5", "click RCCCanvas ResumeBtn");
		}
		// Across the four pauses in all, four different ad lines must appear.
		Assert.Equal(4, ads.Split('\n').Where(l => l.StartsWith("Ad: ")).Distinct().Count());
		// Turning sound off while paused keeps the volume at 0 after resume, and turning it on
		// restores 1.
		Play.Do("click RCCCanvas SoundsOffBtn", "click RCCCanvas ResumeBtn");
		Assert.Equal(0f, AudioListener.volume);
		Play.Do("click RCCCanvas SoundsOnBtn", "click RCCCanvas ResumeBtn");
		Assert.Equal(1f, AudioListener.volume);
	}

	[Theory]
	[InlineData("NextBtn", "LevelsScene")]
	[InlineData("ReplayBtn", "LevelsScene")]
	[InlineData("MainMenuBtn", "MainMenu")]
	public void Level_buttons_leave_the_level(string button, string scene)
	{
		StartLevel(1);
		Play.Do("click RCCCanvas " + button);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void Controls_choose_steering_wheel_or_buttons()
	{
		StartLevel(1);
		Play.Do("click RCCCanvas SteeringControllsBtn");
		Assert.Equal((false, true), (RCC_Settings.instance.useAccelerometerForSteering, RCC_Settings.instance.useSteeringWheelForSteering));
		Play.Do("click RCCCanvas ButtonsControllsBtn");
		Assert.Equal((false, false), (RCC_Settings.instance.useAccelerometerForSteering, RCC_Settings.instance.useSteeringWheelForSteering));
	}

	[Fact]
	public void Respawn_returns_to_the_start_then_to_the_last_destination_reached()
	{
		StartLevel(1, truck: 5);
		Transform car = GameObject.Find("Car5").transform;
		car.position = new Vector3(7, 0, 7);
		Play.Do("click RCCCanvas respawn");
		// Before any destination, respawn puts the car on StartPoint; the positions are compared
		// as text to two decimals.
		Assert.Equal(GameObject.Find("StartPoint").transform.position.ToString(), car.position.ToString());
		Play.Do("trigger Car5 Dest1", "trigger Car5 Dest2");
		car.position = new Vector3(7, 0, 7);
		Play.Do("click RCCCanvas respawn");
		// After Dest1 and Dest2, respawn goes to Dest2's position, (50, 0, 50), the last
		// destination reached.
		Assert.Equal("(50.00, 0.00, 50.00)", car.position.ToString());
	}

	[Fact]
	public void Scenery_spins_flashes_fade_away_and_the_effect_is_replaced_every_loop()
	{
		StartLevel(1);
		Play.Do("wait 1");
		// The start frame and one second at 90 degrees a second: 91.5 degrees about y.
		Assert.Equal("(1.00, 0.00, -0.03)", GameObject.Find("Kunai").transform.forward.ToString());
		// After 1 s the short flash is gone and the long one still shows; by 1.5 s the long one is
		// gone too.
		Assert.Equal((false, true), (Play.Shown("Flash"), Play.Shown("FlashLong")));
		GameObject smoke = GameObject.Find("Smoke(Clone)");
		Play.Do("wait 0.5");
		Assert.False(Play.Shown("FlashLong"));
		// 91 frames at 10 degrees a frame: 190 degrees about x.
		Assert.Equal("(0.00, 0.17, -0.98)", GameObject.Find("Tyre").transform.forward.ToString());
		Play.Do("wait 0.6");
		// By 2.1 s the first Smoke copy has been destroyed and exactly one new copy exists.
		Assert.DoesNotContain(smoke, Engine.objects);
		Assert.Single(Engine.objects, o => o.name == "Smoke(Clone)");
	}

	[Fact]
	public void Flashes_fade_by_time_whatever_the_frame_rate()
	{
		StartLevel(1);
		// 0.3 s at 120 frames a second: both flashes last longer than that at 60.
		for (int frame = 0; frame < 36; frame++)
		{
			Engine.Frame(1f / 120);
		}
		Assert.Equal((true, true), (Play.Shown("Flash"), Play.Shown("FlashLong")));
	}
}
