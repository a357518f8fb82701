using UnityEngine;

/// <summary>
/// The in-game interface: the play panel while the mission runs, the end panel once it is over.
/// </summary>
public class InterfaceScript : MonoBehaviour {

	public GameObject playPanel;
	public GameObject endPanel;

	void Awake ()
	{
		// Set before Start, where LevelScripts shows the play panel through Scripts.
		Scripts.interfaceScript = this;
	}

	public void StartGame()
	{
		playPanel.SetActive (true);
	}

	public void EndGame()
	{
		playPanel.SetActive (false);
		endPanel.SetActive (true);
	}
}
