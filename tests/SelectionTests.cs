/*
 * Tests for vehicle selection (scene 14), mode selection (15) and level selection (16), plus a
 * mute check on every menu scene. StartWithCoins wipes PlayerPrefs, seeds the coin total and
 * sound, then waits 0.1 seconds so the scene's start-up code has run before any command. The lock
 * cases pin the price rule: vehicle count+1 stays locked while the coins are below count times
 * 100.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests
{
	/// <summary>
	/// Looked up on each use, as every scene load replaces the Camera object.
	/// </summary>
	private static camsmoothness Selection => Play.Get<camsmoothness>("Camera");

	private static void StartWithCoins(int scene, int coins)
	{
		// Cleared first so coins or levels saved by an earlier test don't leak in.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TotalCoins", coins);
		GameManager.Instance.Sounds = 1;
		Play.Start(scene, "wait 0.1");
	}

	[Fact]
	public void Vehicle_selection_locks_the_next_vehicle_without_coins_and_follows_it()
	{
		StartWithCoins(14, 0);
		// The camera should end more than 5 units closer to this point than it started, showing it
		// moved to follow the next vehicle.
		float before = (Selection.transform.position - new Vector3(10, 1, -3)).magnitude;
		Play.Do("click Camera RightArrow", "wait 1");
		// Truck is count+1, so one right arrow from the first vehicle gives 2.
		Assert.Equal(2, GameManager.Instance.Truck);
		Assert.Equal((true, false, true), (Play.Shown("Dragon2"), Play.Shown("Dragon1"), Play.Shown("Lock1")));
		Assert.False(Play.Get<Button>("PlayGame").interactable);
		Assert.Equal("0", Play.Get<Text>("Cash").text);
		Assert.True((Selection.transform.position - new Vector3(10, 1, -3)).magnitude < before - 5);
		Assert.Contains("Ad: Unity", Play.Do("click Camera Play"));
		Assert.Equal("EnvironmentScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 0, false)]
	[InlineData(1, 99, true)]
	[InlineData(1, 100, false)]
	[InlineData(7, 699, true)]
	[InlineData(7, 700, false)]
	public void Vehicle_n_needs_n_minus_one_times_a_hundred_coins(int count, int coins, bool locked)
	{
		StartWithCoins(14, coins);
		// Set directly, then the 0.1 wait lets the scene refresh its locks and Play button.
		Selection.count = count;
		Play.Do("wait 0.1");
		Assert.Equal(count + 1, GameManager.Instance.Truck);
		// The count > 0 guard means no Lock0 object is ever looked up.
		Assert.Equal(locked, count > 0 && Play.Shown("Lock" + count));
		Assert.Equal(!locked, Play.Get<Button>("PlayGame").interactable);
	}

	[Theory]
	[InlineData("LeftArrow", 1, 8)]
	[InlineData("RightArrow", 8, 1)]
	public void Arrows_wrap_round_the_eight_vehicles(string arrow, int clicks, int truck)
	{
		StartWithCoins(14, 0);
		for (int i = 0; i < clicks; i++)
		{
			Play.Do("click Camera " + arrow);
		}
		Assert.Equal(truck, GameManager.Instance.Truck);
		Assert.True(Play.Shown("Dragon" + truck));
	}

	[Fact]
	public void Success_panel_pays_five_hundred_and_fail_panel_hides()
	{
		StartWithCoins(14, 250);
		Play.Do("click Camera OKSuccess", "click Camera OKFail", "wait 0.6");
		// After 0.6 seconds both panels are gone but the saved total is still 250.
		Assert.Equal((false, false, 250), (Play.Shown("SuccessPanel"), Play.Shown("FailPanel"), PlayerPrefs.GetInt("TotalCoins")));
		Play.Do("wait 1");
		// One second later the display reads 250 + 500 = 750.
		Assert.Equal("750", Play.Get<Text>("Cash").text);
	}

	[Fact]
	public void Vehicle_selection_back_goes_to_the_menu_with_an_ad()
	{
		StartWithCoins(14, 0);
		Assert.Contains("Ad: Chartboost", Play.Do("click Camera Back"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("NormalCityButton", 1)]
	[InlineData("RainCityButton", 2)]
	[InlineData("CitySnowBtn", 3)]
	public void Mode_selection_sets_the_mode_and_opens_level_selection_with_an_ad(string button, int mode)
	{
		StartWithCoins(15, 0);
		bool loading = false;
		// Sending the message inside Logged's first action lets Loading be checked right after the
		// press, before the 0.02 wait loads LevelsScene.
		string log = Play.Logged(() => { GameObject.Find("EnvironmentScript").SendMessage(button); loading = Play.Shown("Loading"); }, "wait 0.02");
		Assert.True(loading);
		Assert.Contains("Ad: Unity", log);
		Assert.Equal((mode, "LevelsScene"), (GameManager.Instance.Mode, Application.loadedLevelName));
	}

	[Fact]
	public void Mode_selection_adds_coins_on_P_and_goes_back_with_an_ad()
	{
		StartWithCoins(15, 50);
		Play.Do("key P", "key P");
		// Two presses take 50 to 250, so each P adds 100.
		Assert.Equal(250, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Contains("Ad: Vungle", Play.Do("click EnvironmentScript BackBtn"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Saved_level_unlocks_the_buttons_up_to_the_next_level()
	{
		// StartWithCoins would seed coins rather than the saved level, so the prefs are reset by
		// hand here.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("opl", 3);
		Play.Start(16, "wait 0.1");
		for (int level = 1; level <= 12; level++)
		{
			// A saved value of 3 leaves Level1 to Level4 interactable and Level5 to Level12 not.
			Assert.Equal(level <= 4, Play.Get<Button>("Level" + level).interactable);
		}
	}

	[Fact]
	public void Level_button_shows_loading_and_opens_its_level_after_five_seconds()
	{
		StartWithCoins(16, 0);
		// The 4.9 and 0.1 waits bracket the five-second delay.
		Play.Do("click LevelsScene Level2", "wait 4.9");
		Assert.Equal((true, "LevelsScene"), (Play.Shown("Loading"), Application.loadedLevelName));
		Assert.Contains("Loaded scene Level2 (2)", Play.Do("wait 0.1"));
	}

	[Fact]
	public void Level_selection_back_opens_the_menu_after_five_seconds_with_an_ad()
	{
		StartWithCoins(16, 0);
		Assert.DoesNotContain("Ad:", Play.Do("click LevelsScene Back", "wait 4.9"));
		Assert.Contains("Ad: Vungle", Play.Do("wait 0.1"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Level_selection_wipes_saved_data_on_R_and_leaves_on_escape()
	{
		StartWithCoins(16, 300);
		Play.Do("key R");
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Play.Do("key Escape");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(13)]
	[InlineData(14)]
	[InlineData(15)]
	[InlineData(16)]
	public void Each_screen_mutes_when_sound_is_off(int scene)
	{
		GameManager.Instance.Sounds = 0;
		// Volume starts at 1, so reaching 0 shows the scene itself muted on start.
		AudioListener.volume = 1;
		Play.Start(scene, "wait 0.1");
		Assert.Equal(0f, AudioListener.volume);
	}
}
