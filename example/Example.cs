/*
 * Drives one mission from the command line in place of the engine: it builds home, sets up the
 * mission numbered by the first argument, swaps in the level, then treats each later argument as a
 * target hit or, for FAIL, a failure, printing the state after each, and returns home. The
 * builders fill fields while objects are inactive and then activate them, so Awake sees the fields
 * set; Engine.Start then runs each woken Start. MissionManager and Scripts are static, so their
 * state carries across these steps.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds each scene's objects with the fields the editor would set, wakes
/// and starts them, and loads the next scene. Usage: MISSION TARGET... (FAIL for the hero's death).
/// </summary>
public static class Example {

	/// <summary>
	/// The first argument must parse as an int, or int.Parse throws; with no arguments, indexing
	/// throws once Home has run. For example, 5 GAS_BOXES GAS_BOXES sets up mission 5 and reports
	/// two hits.
	/// </summary>
	public static void Main(string[] _args)
	{
		Home ();
		// The map's mission button.
		MissionManager.SetupMission (int.Parse (_args [0]));

		// Removes every object that DontDestroyOnLoad did not keep, so the home scene's objects
		// are gone before the level is built.
		Engine.LoadScene ();
		LevelScripts level = BuildLevel ();
		Engine.Start ();
		MissionData mission = MissionManager.missionData;
		Console.WriteLine ("mission " + mission.missionIndex + ": " + mission.currentMissionType + " " + mission.missionTotalTarget + " " + mission.targetName + ", " + mission.shortDescription);
		// Instantiate names each copy with a (Clone) suffix, and Find sees only active objects, so
		// this prints only the heroes spawned for the level.
		foreach (string hero in new [] { "Tommy", "Jack", "Daniel", "Maria" })
		{
			if (GameObject.Find (hero + "(Clone)") != null)
			{
				Console.WriteLine ("hero: " + hero);
			}
		}
		Console.WriteLine ("background " + (level._background [1].activeSelf ? 1 : 0) + ", foreground " + (level._foreGround [1].activeSelf ? 1 : 0) + ", state " + UIState.Instance.currentState + ", play panel " + Scripts.interfaceScript.playPanel.activeSelf);

		for (int i = 1; i < _args.Length; i++)
		{
			if (_args [i] == "FAIL")
			{
				MissionManager.FailMission ();
				Console.WriteLine ("FAIL: end panel " + Scripts.interfaceScript.endPanel.activeSelf);
				continue;
			}
			MissionManager.ProcessTarget (_args [i]);
			Vector3 position = level.helicopter.transform.position;
			Console.WriteLine (_args [i] + ": progress " + MissionManager.targetProgress + "/" + mission.missionTotalTarget + ", zombie kills " + MissionManager._zombieKill + ", helicopter " + level.helicopter.activeSelf + " at " + position.x + "," + position.y);
		}

		// Clears the level and builds home again; UIState is no longer LOADER, so this entry takes
		// the later-entry path.
		Engine.LoadScene ();
		Home ();
	}

	static void Home()
	{
		HomeManager home = BuildHome ();
		Engine.Start ();
		PrintHome (home);
	}

	public static HomeManager BuildHome()
	{
		// The object stays inactive while every clip and source is assigned, so AudioManager's
		// Awake, run by SetActive(true) below, sees them all; adding it to an active object would
		// wake it at once with empty fields.
		GameObject audio = new GameObject ("AudioManager");
		audio.SetActive (false);
		AudioManager manager = audio.AddComponent<AudioManager> ();
		manager.gunSounds = Clips ("Gun", 3);
		manager.meeled1Sound = new AudioClip ("Meele");
		manager.playerHurtSound = Clips ("PlayerHurt", 3);
		manager.playerDieSound = Clips ("PlayerDie", 3);
		manager.zombieAttackSound = Clips ("ZombieAttack", 3);
		manager.zombieRaiseSound = new AudioClip ("ZombieRaise");
		manager.zombieDieSound = new AudioClip ("ZombieDie");
		manager.bombExplosion = new AudioClip ("Bomb");
		manager.coinAddSound = new AudioClip ("Coin");
		manager.outOfBullet = new AudioClip ("OutOfBullet");
		manager.click = new AudioClip ("Click");
		manager.mainMusic = Clips ("Music", 2);
		manager.background = audio.AddComponent<AudioSource> ();
		manager.characterAttack = audio.AddComponent<AudioSource> ();
		manager.playerGetHurt = audio.AddComponent<AudioSource> ();
		manager.zombieDead = audio.AddComponent<AudioSource> ();
		manager.zombieAttack = audio.AddComponent<AudioSource> ();
		manager.zombieRaise = audio.AddComponent<AudioSource> ();
		manager.coinAdd = audio.AddComponent<AudioSource> ();
		manager.explosion = audio.AddComponent<AudioSource> ();
		manager.uiClick = audio.AddComponent<AudioSource> ();
		audio.SetActive (true);

		// Left active, so AddComponent wakes HomeManager before the fields below are set; they are
		// in place by the time Engine.Start runs its Start.
		GameObject homeObject = new GameObject ("HomeManager");
		HomeManager home = homeObject.AddComponent<HomeManager> ();
		home.loadingBar = Inactive ("LoadingBar");
		home.fullBar = home.loadingBar.AddComponent<Image> ();
		home.topMenu = Inactive ("TopMenu");
		home.mapMenu = Inactive ("MapMenu");
		return home;
	}

	public static LevelScripts BuildLevel()
	{
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (20f, 0f, -10f);

		// Activated before the level object, so InterfaceScript's Awake has filled
		// Scripts.interfaceScript by the time LevelScripts wakes.
		GameObject ui = Inactive ("Interface");
		InterfaceScript interfaceScript = ui.AddComponent<InterfaceScript> ();
		interfaceScript.playPanel = Inactive ("PlayPanel");
		interfaceScript.endPanel = Inactive ("EndPanel");
		ui.SetActive (true);

		GameObject levelObject = Inactive ("Level");
		LevelScripts level = levelObject.AddComponent<LevelScripts> ();
		level.helicopter = Inactive ("Helicopter");
		level._Tommy = Inactive ("Tommy");
		level._Jack = Inactive ("Jack");
		level._Daniel = Inactive ("Daniel");
		level._Maria = Inactive ("Maria");
		level._background = new [] { Inactive ("Background0"), Inactive ("Background1") };
		level._foreGround = new [] { Inactive ("Foreground0"), Inactive ("Foreground1") };
		levelObject.SetActive (true);
		return level;
	}

	/// <summary>
	/// The object stays in the scene list, so LoadScene removes it, but Find skips it and nothing
	/// added to it wakes until it is activated.
	/// </summary>
	static GameObject Inactive(string _name)
	{
		GameObject placeholder = new GameObject (_name);
		placeholder.SetActive (false);
		return placeholder;
	}

	/// <summary>
	/// Names clips by index: Clips("Gun", 3) gives Gun0, Gun1 and Gun2; a count of 0 gives an empty
	/// array.
	/// </summary>
	static AudioClip[] Clips(string _name, int _count)
	{
		AudioClip[] clips = new AudioClip[_count];
		for (int i = 0; i < _count; i++) {
			clips [i] = new AudioClip (_name + i);
		}
		return clips;
	}

	static void PrintHome(HomeManager _home)
	{
		Console.WriteLine ("home: state " + UIState.Instance.currentState + ", loader " + _home.loadingBar.activeSelf + " bar " + _home.fullBar.fillAmount + ", top menu " + _home.topMenu.activeSelf + ", map menu " + _home.mapMenu.activeSelf);
		Console.WriteLine ("coins " + GameData.GetCoin () + ", cash " + GameData.GetCash () + ", gun 0 bought " + GameData.GetItemStatus ("gun", 0) + " equipped " + GameData.GetEquipItemStatus ("gun", 0) + ", hero 0 bought " + GameData.GetItemStatus ("hero", 0) + " equipped " + GameData.GetEquipItemStatus ("hero", 0));
	}
}
