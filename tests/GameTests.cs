/*
 * Checks GameData's saved-value helpers, the mission table and the AudioManager singleton; each
 * test starts from cleared PlayerPrefs, and the tests never run in parallel.
 */
using UnityEngine;
using Xunit;

// PlayerPrefs and the singletons are shared by every test.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so this clears the saved values before every one.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll ();
	}

	[Fact]
	public void CoinsAndCashAddUpAndANegativeValueSpends()
	{
		GameData.AddCoin (10);
		// Expects 10 - 15 = -5: spending past zero is not floored.
		GameData.AddCoin (-15);
		GameData.AddCash (4);
		Assert.Equal (-5, GameData.GetCoin ());
		Assert.Equal (4, GameData.GetCash ());
	}

	[Fact]
	public void ItemCountsAreKeptApartByNameAndSlot()
	{
		GameData.BuyItem ("gun", 1, 1);
		// Expects buy and equip counts kept apart for each name and slot: equipping gun slot 2
		// leaves slot 1 unequipped even though slot 1 was bought.
		GameData.EquipItem ("gun", 2, 1);
		GameData.SetValueItem ("hero", 1, 1);
		GameData.SetValueItem ("hero", 1, 0);
		GameData.SetValueItem ("hero", 1, 0);
		Assert.Equal (1, GameData.GetItemStatus ("gun", 1));
		Assert.Equal (0, GameData.GetEquipItemStatus ("gun", 1));
		Assert.Equal (1, GameData.GetEquipItemStatus ("gun", 2));
		Assert.Equal (0, GameData.GetItemStatus ("hero", 1));
		Assert.Equal (-1, GameData.GetValueItemStatus ("hero", 1));
		Assert.Equal (0, GameData.GetValueItemStatus ("gun", 1));
	}

	[Fact]
	public void MissionTableHoldsKnownMissionsAndKeepsDefaultsOutsideIt()
	{
		MissionData mission = new MissionData ();
		mission.LoadMissionByID (15);
		Assert.Equal (MissionData.MISSION_TYPE.DESTROY_TARGET, mission.currentMissionType);
		Assert.Equal (4, mission.missionTotalTarget);
		Assert.Equal ("RED_BOXES", mission.targetName);
		Assert.Equal (300, mission.coinBonus);

		mission = new MissionData ();
		// Mission 19 lies outside the table: only the index is expected to be set, with the rest
		// left at defaults.
		mission.LoadMissionByID (19);
		Assert.Equal (19, mission.missionIndex);
		Assert.Equal (0, mission.missionTotalTarget);
		Assert.Null (mission.targetName);
	}

	[Fact]
	public void ASecondAudioManagerIsDestroyedWhenItWakes()
	{
		Example.BuildHome ();
		AudioManager first = AudioManager.Instance;
		// The new object is active, so AddComponent runs this AudioManager's Awake at once; the
		// test expects it to leave Instance alone and take its object out of the scene.
		new GameObject ("Second").AddComponent<AudioManager> ();
		Assert.Same (first, AudioManager.Instance);
		Assert.Null (GameObject.Find ("Second"));
	}

	[Fact]
	public void MusicAndSoundMuteApart()
	{
		Example.BuildHome ();
		AudioManager audio = AudioManager.Instance;
		audio.SetMusicState (false);
		audio.SetSoundState (true);
		Assert.True (audio.background.mute);
		Assert.False (audio.uiClick.mute);
		audio.SetMusicState (true);
		audio.SetSoundState (false);
		Assert.False (audio.background.mute);
		Assert.True (audio.characterAttack.mute);
		audio.SetSoundState (true);
	}
}
