/// <summary>
/// Which screen the player is on; one instance lasts the whole run, so only the first home entry
/// shows the loader.
/// </summary>
public class UIState {

	public enum UI_STATE
	{
		LOADER,
		HOME,
		GAMEPLAY
	}

	private static UIState instance = new UIState ();
	public static UIState Instance { get { return instance; } }

	public UI_STATE currentState = UI_STATE.LOADER;
}
