/*
 * Sets up a gameplay level: it spawns the equipped hero, registers itself in Scripts, switches
 * UIState to GAMEPLAY, loads the saved mission and shows one background and foreground set. Start
 * then starts the game and the level music.
 */
using UnityEngine;

public class LevelScripts : MonoBehaviour {

	public GameObject helicopter;
	//hero
	public GameObject _Tommy;
	public GameObject _Jack;
	public GameObject _Daniel;
	public GameObject _Maria;
	//background
	public GameObject [] _background;
	public GameObject [] _foreGround;
	void Awake()
	{
		Application.targetFrameRate = 60;
		// Heroes are checked in order 0 to 3, and only the first equipped one spawns; if none is
		// equipped, no hero is created.
		if (GameData.GetEquipItemStatus ("hero", 0) == 1) {
			Instantiate (_Tommy, Vector3.zero,transform.rotation);
		} else if (GameData.GetEquipItemStatus ("hero", 1) == 1) {
			Instantiate (_Jack, Vector3.zero,transform.rotation);
		}
		else if (GameData.GetEquipItemStatus ("hero", 2) == 1) {
			Instantiate (_Daniel, Vector3.zero,transform.rotation);
		}
		else if (GameData.GetEquipItemStatus ("hero", 3) == 1) {
			Instantiate (_Maria, Vector3.zero,transform.rotation);
		}

		Scripts.levelScript = this;
		UIState.Instance.currentState = UIState.UI_STATE.GAMEPLAY;
		MissionManager.LoadMissionProgress (PlayerPrefs.GetInt ("CurrentMission"));
		// Parity picks the set, so mission 1 uses index 1 and mission 2 index 0, and both arrays
		// need two entries.
		_background [MissionManager.missionData.missionIndex % 2].SetActive (true);
		_foreGround [MissionManager.missionData.missionIndex % 2].SetActive (true);
	}

	void Start () {
		Scripts.interfaceScript.StartGame();
		AudioManager.Instance.PlayMainMusic (1);
	}

	void Update () 
	{

	}

	public void HelicopterAppear()
	{
		Debug.Log ("Clear");
		helicopter.SetActive (true);
		// Places the helicopter 3 units left of the camera at height 9.
		helicopter.transform.position = new Vector3 (Camera.main.transform.position.x - 3f, 9f, 0f);
	}
}
