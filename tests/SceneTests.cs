/*
 * Builds home and level scenes with Example's builders and drives MissionManager, checking starter
 * items, menus, music, panels and the helicopter. The constructor resets saved values, the shared
 * UI state and the scene, so each test begins as a first launch. Level replays Main's order: home,
 * mission setup, scene load, level build and Start.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Home and level scenes, built and loaded as the example does.
/// </summary>
public class SceneTests {

	public SceneTests()
	{
		PlayerPrefs.DeleteAll ();
		// UIState lasts the whole run, so without this reset only the first test to reach home
		// would see the loader.
		UIState.Instance.currentState = UIState.UI_STATE.LOADER;
		Engine.LoadScene ();
	}

	static HomeManager Home()
	{
		HomeManager home = Example.BuildHome ();
		Engine.Start ();
		return home;
	}

	static LevelScripts Level(int _mission)
	{
		Home ();
		MissionManager.SetupMission (_mission);
		Engine.LoadScene ();
		LevelScripts level = Example.BuildLevel ();
		Engine.Start ();
		return level;
	}

	[Fact]
	public void FirstHomeEntryGrantsStarterItemsAfterTheLoader()
	{
		HomeManager home = Home ();
		Assert.Equal (1, GameData.GetItemStatus ("gun", 0));
		Assert.Equal (1, GameData.GetEquipItemStatus ("gun", 0));
		Assert.Equal (1, GameData.GetItemStatus ("hero", 0));
		Assert.Equal (1, GameData.GetEquipItemStatus ("hero", 0));
		Assert.Same (AudioManager.Instance.mainMusic [0], AudioManager.Instance.background.clip);
		Assert.Equal (1f, home.fullBar.fillAmount, 3);
		Assert.False (home.loadingBar.activeSelf);
		Assert.Equal (UIState.UI_STATE.HOME, UIState.Instance.currentState);
		Assert.True (home.topMenu.activeSelf);
		Assert.True (home.mapMenu.activeSelf);
	}

	[Fact]
	public void LaterHomeEntrySkipsTheLoaderAndGrantsNothing()
	{
		Home ();
		GameData.EquipItem ("gun", 0, 0);
		// The state is HOME after the first entry, so the second entry skips the loader: the bar
		// stays at 0, and the gun unequipped above is not granted again.
		Engine.LoadScene ();
		HomeManager home = Home ();
		Assert.Equal (0f, home.fullBar.fillAmount);
		Assert.True (home.mapMenu.activeSelf);
		Assert.Equal (0, GameData.GetEquipItemStatus ("gun", 0));
	}

	[Fact]
	public void LevelLoadsTheChosenMissionAndTheFirstEquippedHero()
	{
		// A later launch: the starter items were granted before.
		PlayerPrefs.SetInt ("StartShop", 1);
		// Heroes 1 and 3 are equipped and hero 0 is not; the test expects only Jack, the first
		// equipped, to be spawned.
		GameData.EquipItem ("hero", 0, 0);
		GameData.EquipItem ("hero", 1, 1);
		GameData.EquipItem ("hero", 3, 1);
		LevelScripts level = Level (7);
		Assert.NotNull (GameObject.Find ("Jack(Clone)"));
		Assert.Null (GameObject.Find ("Maria(Clone)"));
		Assert.Equal (7, MissionManager.missionData.missionIndex);
		Assert.True (level._background [1].activeSelf);
		Assert.True (level._foreGround [1].activeSelf);
		Assert.False (level._background [0].activeSelf);
		Assert.True (Scripts.interfaceScript.playPanel.activeSelf);
		Assert.Same (AudioManager.Instance.mainMusic [1], AudioManager.Instance.background.clip);
		Assert.Equal (UIState.UI_STATE.GAMEPLAY, UIState.Instance.currentState);
	}

	[Fact]
	public void DestroyMissionCompletesOnItsLastTargetHit()
	{
		LevelScripts level = Level (5);
		// Lowercase gas_boxes and ZOMBIES are expected not to count toward this mission; ZOMBIES
		// raises the kill count instead, and the second GAS_BOXES hit completes it and shows the
		// helicopter.
		MissionManager.ProcessTarget ("gas_boxes");
		MissionManager.ProcessTarget ("ZOMBIES");
		MissionManager.ProcessTarget ("GAS_BOXES");
		Assert.Equal (1, MissionManager.targetProgress);
		Assert.Equal (1, MissionManager._zombieKill);
		Assert.False (level.helicopter.activeSelf);
		MissionManager.ProcessTarget ("GAS_BOXES");
		Assert.True (level.helicopter.activeSelf);
		Assert.Equal (17f, level.helicopter.transform.position.x);
		Assert.Equal (9f, level.helicopter.transform.position.y);
	}

	[Fact]
	public void TimedMissionNeverCompletesByHits()
	{
		LevelScripts level = Level (2);
		// Sixty CLOCK hits all count, yet the timed mission is expected never to finish by hits.
		for (int i = 0; i < 60; i++) {
			MissionManager.ProcessTarget ("CLOCK");
		}
		Assert.Equal (60, MissionManager.targetProgress);
		Assert.False (level.helicopter.activeSelf);
	}

	[Fact]
	public void FailMissionShowsTheEndPanel()
	{
		Level (1);
		MissionManager.FailMission ();
		Assert.False (Scripts.interfaceScript.playPanel.activeSelf);
		Assert.True (Scripts.interfaceScript.endPanel.activeSelf);
	}

	[Fact]
	public void ACompletedMissionCountsNoFurtherHits()
	{
		LevelScripts level = Level (6);
		MissionManager.ProcessTarget ("BOSS");
		// Hides the helicopter by hand, so the last assertion shows that later hits leave it
		// hidden as well as going uncounted.
		level.helicopter.SetActive (false);
		MissionManager.ProcessTarget ("ZOMBIES");
		MissionManager.ProcessTarget ("BOSS");
		Assert.Equal (0, MissionManager._zombieKill);
		Assert.Equal (1, MissionManager.targetProgress);
		Assert.False (level.helicopter.activeSelf);
	}
}
