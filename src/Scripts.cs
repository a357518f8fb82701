/// <summary>
/// The level's scripts, set as each wakes, so that the others reach them here.
/// </summary>
public static class Scripts {

	public static LevelScripts levelScript;
	public static InterfaceScript interfaceScript;
}
