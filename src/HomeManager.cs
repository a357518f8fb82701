/*
 * Starts the home scene: it plays menu music, grants the starting gun and hero once, then shows
 * the menus. The loading bar runs first only when UIState is still LOADER. ActiveMenu then sets
 * the state to HOME, so later visits open the menus at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class HomeManager : MonoBehaviour {


	public GameObject loadingBar;
	public Image fullBar;
	public GameObject topMenu;
	public GameObject mapMenu;

	void Start () 
	{
		AudioManager.Instance.PlayMainMusic (0);
		// A missing key reads 0, so the grant runs on first launch only, and the flag is written
		// after it.
		if (PlayerPrefs.GetInt ("StartShop") == 0) {
			LoadShopStart();
			PlayerPrefs.SetInt ("StartShop", 1);
		}
		OpenMenu ();
		Application.targetFrameRate = 60;
	}

	void LoadShopStart()
	{
		
		GameData.BuyItem ("gun", 0, 1);
		GameData.EquipItem ("gun", 0, 1);

		GameData.BuyItem ("hero", 0, 1);
		GameData.EquipItem ("hero", 0, 1);


	}

	void Update () 
	{
		
	}

	void OpenMenu()
	{
		if (UIState.Instance.currentState == UIState.UI_STATE.LOADER) {
			loadingBar.SetActive (true);
			StartCoroutine (LoadMenu (5f));
		} else 
		{
			ActiveMenu ();
		}
	}

	IEnumerator LoadMenu(float _timer)
	{
		// The bar fills in 50 steps of _timer/50 seconds; with 5 s each wait is 0.1 s and each
		// step adds 0.02, reaching about 1.
		float _timeScale = _timer / 50f;
		float progress = 0f;
		for (int i = 0; i < 50; i++) {
			yield return new WaitForSeconds (_timeScale);
			progress += 0.02f;
			fullBar.fillAmount = progress;
		}
		ActiveMenu ();

	}

	void ActiveMenu()
	{
		UIState.Instance.currentState = UIState.UI_STATE.HOME;
		loadingBar.SetActive (false);
		topMenu.SetActive (true);
		mapMenu.SetActive (true);
	}


}
