/*
 * Defines per-mission goals and tracks progress on the active one. MissionData.LoadMissionByID
 * fills the goal type, target name, count, descriptions and rewards from a fixed table keyed by
 * mission number. MissionManager holds that data and the run counters in static fields.
 * SetupMission saves the chosen number under "CurrentMission", LevelScripts reads it back and
 * calls LoadMissionProgress, and gameplay then reports hits through ProcessTarget. Reaching a
 * kill-type total calls CompleteMission, which marks the mission done and brings in the
 * helicopter.
 */
using UnityEngine;


[System.Serializable]
public class MissionData
{
	/// <summary>
	/// KEEP_TIME is the first value, so it is the default type when no case sets one.
	/// </summary>
	public enum MISSION_TYPE
	{
		KEEP_TIME,
		RUN_DISTANCE,
		DESTROY_TARGET,
		DEFENSE
	}

	/// <summary>
	/// The initial 1 is always overwritten by LoadMissionByID, which stores the id passed even when
	/// no case matches.
	/// </summary>
	public int missionIndex=1;
	public MISSION_TYPE currentMissionType;
	/// <summary>
	/// Non-zero only for KEEP_TIME missions, where it equals missionTotalTarget (60, 100, 200).
	/// </summary>
	public int timeToKeepLife;
	/// <summary>
	/// The count ProcessTarget must reach for DESTROY_TARGET; DEFENSE (60, 200, 300) and
	/// RUN_DISTANCE (150, 300, 350) also set it.
	/// </summary>
	public int missionTotalTarget;
	/// <summary>
	/// Every case sets this to 0, including RUN_DISTANCE ones, whose amount is held in
	/// missionTotalTarget.
	/// </summary>
	public int distanceRunForMission;
	/// <summary>
	/// ProcessTarget compares this by exact, case-sensitive equality, so it must match the names
	/// callers report, such as "ZOMBIES".
	/// </summary>
	public string targetName;
	public string shortDescription;
	public string longDescriptsion;
	/// <summary>
	/// While true, ProcessTarget ignores all reports; every case resets it to false.
	/// </summary>
	public bool completed;
	public int coinBonus;
	public int cashBonus;

	/// <summary>
	/// Ids 1 to 18 set every field; any other id changes only missionIndex and leaves a fresh
	/// instance's defaults (KEEP_TIME, totals 0, targetName null), while ProcessTarget needs
	/// targetName set. The table runs in three blocks of six, and each block ends with a one-target
	/// BOSS kill whose coin bonus rises from 150 to 300 to 400.
	/// </summary>
	public void LoadMissionByID(int _missionIndex)
	{
		missionIndex = _missionIndex;
		switch (_missionIndex) {
		case 1:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 20;
			distanceRunForMission = 0;
			targetName = "ZOMBIES";
			completed = false;
			shortDescription = "Kill 20 skeletons";
			longDescriptsion = "This is your first challenge for the long war. Kill 20 skeletons";
			coinBonus = 20;
			cashBonus = 2;
			break;
		case 2:
			currentMissionType = MISSION_TYPE.KEEP_TIME;
			timeToKeepLife = 60;
			missionTotalTarget = 60;
			distanceRunForMission = 0;
			targetName = "CLOCK";
			completed = false;
			shortDescription = "Clear the forest";
			longDescriptsion = "You will be there in a few minutes. Just don't get eaten";
			coinBonus = 30;
			cashBonus = 3;
			break;
		case 3:
			currentMissionType = MISSION_TYPE.DEFENSE;
			timeToKeepLife = 0;
			missionTotalTarget = 60;
			distanceRunForMission = 0;
			targetName = "CLOCK";
			completed = false;
			shortDescription = "Let no skeleton pass through the bridge";
			longDescriptsion = "This is the only way skeletons can get into our base. You will be right there";
			coinBonus = 150;
			cashBonus = 8;
			break;
		case 4:
			currentMissionType = MISSION_TYPE.RUN_DISTANCE;
			timeToKeepLife = 0;
			missionTotalTarget = 150;
			distanceRunForMission = 0;
			targetName = "FLAG";
			completed = false;
			shortDescription = "Find a way out";
			longDescriptsion = "skeletons are going to very crowded. Find a way and leave now";
			coinBonus = 80;
			cashBonus = 4;
			break;
		case 5:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 2;
			distanceRunForMission = 0;
			targetName = "GAS_BOXES";
			completed = false;
			shortDescription = "Find and destroy 2 purple shrine ";
			longDescriptsion = "Skeletons will use purple shrines to destroy city .Let's find and destroy them";
			coinBonus = 50;
			cashBonus = 3;
			break;
		case 6:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 1;
			distanceRunForMission = 0;
			targetName = "BOSS";
			completed = false;
			shortDescription = "Kill the huge boss";
			longDescriptsion = "A huge skeletons's keeping you out of the castle. You must to kill him";
			coinBonus = 150;
			cashBonus = 10;
			break;
		case 7:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 50;
			distanceRunForMission = 0;
			targetName = "ZOMBIES";
			completed = false;
			shortDescription = "Kill 50 skeletons";
			longDescriptsion = "This is your first challenge for the long war. Kill 50 skeletons";
			coinBonus = 200;
			cashBonus = 14;
			break;
		case 8:
			currentMissionType = MISSION_TYPE.KEEP_TIME;
			timeToKeepLife = 100;
			missionTotalTarget = 100;
			distanceRunForMission = 0;
			targetName = "CLOCK";
			completed = false;
			shortDescription = "Clear the forest";
			longDescriptsion = "You will be there in a few minutes. Just don't get eaten";
			coinBonus = 250;
			cashBonus = 15;
			break;
		case 9:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 3;
			distanceRunForMission = 0;
			targetName = "GREEN_COINS";
			completed = false;
			shortDescription = "Destroy 3 towers and collect the green coin";
			longDescriptsion = "You need collect the green coins to shop .Let's find towers and destroy them";
			coinBonus = 300;
			cashBonus = 20;
			break;
		case 10:
			currentMissionType = MISSION_TYPE.RUN_DISTANCE;
			timeToKeepLife = 0;
			missionTotalTarget = 300;
			distanceRunForMission = 0;
			targetName = "FLAG";
			completed = false;
			shortDescription = "Find a way out";
			longDescriptsion = "skeletons are going to very crowded. Find a way and leave now";
			coinBonus = 320;
			cashBonus = 15;
			break;
		case 11:
			currentMissionType = MISSION_TYPE.DEFENSE;
			timeToKeepLife = 0;
			missionTotalTarget = 200;
			distanceRunForMission = 0;
			targetName = "CLOCK";
			completed = false;
			shortDescription = "Let no skeletons pass through the bridge";
			longDescriptsion = "This is the only way skeletons can get into our base. You will be right there";
			coinBonus = 250;
			cashBonus = 17;
			break;
		case 12:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 1;
			distanceRunForMission = 0;
			targetName = "BOSS";
			completed = false;
			shortDescription = "Kill the huge boss";
			longDescriptsion = "A huge skeletons's keeping you out of the castle. You must to kill him";
			coinBonus = 300;
			cashBonus = 20;
			break;
		case 13:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 60;
			distanceRunForMission = 0;
			targetName = "ZOMBIES";
			completed = false;
			shortDescription = "Kill 60 skeletons";
			longDescriptsion = "This is your first challenge for the long war. Kill 60 skeletons";
			coinBonus = 280;
			cashBonus = 15;
			break;
		case 14:
			currentMissionType = MISSION_TYPE.KEEP_TIME;
			timeToKeepLife = 200;
			missionTotalTarget = 200;
			distanceRunForMission = 0;
			targetName = "CLOCK";
			completed = false;
			shortDescription = "Clear the forest";
			longDescriptsion = "You will be there in a few minutes. Just don't get eaten";
			coinBonus = 270;
			cashBonus = 16;
			break;
		case 15:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 4;
			distanceRunForMission = 0;
			targetName = "RED_BOXES";
			completed = false;
			shortDescription = "Find and destroy 4 mine towers";
			longDescriptsion = "Skeletons will use mine tower to buy weapon .Let's find and destroy them";
			coinBonus = 300;
			cashBonus = 18;
			break;
		case 16:
			currentMissionType = MISSION_TYPE.RUN_DISTANCE;
			timeToKeepLife = 0;
			missionTotalTarget = 350;
			distanceRunForMission = 0;
			targetName = "FLAG";
			completed = false;
			shortDescription = "Find a way out";
			longDescriptsion = "skeletons are going to very crowded. Find a way and leave now";
			coinBonus = 300;
			cashBonus = 18;
			break;
		case 17:
			currentMissionType = MISSION_TYPE.DEFENSE;
			timeToKeepLife = 0;
			missionTotalTarget = 300;
			distanceRunForMission = 0;
			targetName = "CLOCK";
			completed = false;
			shortDescription = "Let no skeletons pass through the bridge";
			longDescriptsion = "This is the only way skeletons can get into our base. You will be right there";
			coinBonus = 300;
			cashBonus = 18;
			break;
		case 18:
			currentMissionType = MISSION_TYPE.DESTROY_TARGET;
			timeToKeepLife = 0;
			missionTotalTarget = 1;
			distanceRunForMission = 0;
			targetName = "BOSS";
			completed = false;
			shortDescription = "Kill the huge boss";
			longDescriptsion = "A huge skeletons's keeping you out of the castle. You must to kill him";
			coinBonus = 400;
			cashBonus = 30;
			break;
		
		}
	}
}


/// <summary>
/// State sits in static fields shared by all callers, so LoadMissionProgress must run before
/// ProcessTarget or CompleteMission reads missionData.
/// </summary>
public static class MissionManager
{
	public static MissionData missionData;
	/// <summary>
	/// Counts reports that match the mission's targetName since the last load.
	/// </summary>
	public static int targetProgress;
	public static int currentMission;
	public static int _coin;
	public static int _cash;
	/// <summary>
	/// Counts every "ZOMBIES" report while the mission is open, whatever the mission's target.
	/// </summary>
	public static int _zombieKill;

	/// <summary>
	/// A new MissionData keeps the previous run's completed flag and fields from carrying over, and
	/// the counters restart at 0.
	/// </summary>
	public static void LoadMissionProgress(int _mission)
	{
		missionData = new MissionData ();
		missionData.LoadMissionByID (_mission);
		targetProgress = 0;
		_coin = 0;
		_cash = 0;
		_zombieKill = 0;
	}

	public static void SaveMissionProgress()  
	{
		PlayerPrefs.SetInt ("CurrentMission", currentMission);
	}

	/// <summary>
	/// Call this before the level loads so LevelScripts.Awake reads the new number.
	/// </summary>
	public static void SetupMission(int aMission)   
	{
		currentMission = aMission;
		SaveMissionProgress ();
	}

	/// <summary>
	/// Completion marks the mission done and shows the helicopter; it relies on a LevelScripts
	/// being in the scene.
	/// </summary>
	public static void CompleteMission()
	{
		missionData.completed = true;
		Object.FindObjectOfType<LevelScripts>().HelicopterAppear();
	}

	/// <summary>
	/// Leaves completed and the counters as they are; the next LoadMissionProgress resets them.
	/// </summary>
	public static void FailMission()
	{
		Scripts.interfaceScript.EndGame ();
	}

	/// <summary>
	/// With mission 1 (target "ZOMBIES", total 20), each report raises both _zombieKill and
	/// targetProgress, the 20th completes the mission, and later reports are ignored. With mission
	/// 5 ("GAS_BOXES", total 2), "ZOMBIES" reports raise only _zombieKill.
	/// </summary>
	public static void ProcessTarget(string targetName)
	{
		if(!missionData.completed)
		{
			if (targetName == "ZOMBIES") 
			{
				_zombieKill++;
			}

			if(missionData.targetName.Equals(targetName))
			{
				targetProgress++;
			}
			// Equality rather than >= means completion fires on the exact hit only; completing sets
			// completed, and only kill-type missions finish here, so timed, run and defence goals
			// are checked elsewhere.
			if (targetProgress == missionData.missionTotalTarget && missionData.currentMissionType == MissionData.MISSION_TYPE.DESTROY_TARGET) 
			{
				Debug.Log ("OK");	
				CompleteMission ();
			}

		}
	}
}
