/// <summary>
/// The game's progress: one object for the whole run, so the step flags and the pump count carry
/// over from scene to scene until btn_home or btn_replay clears them.
/// </summary>
public class GameManager {
	public static GameManager Instance = new GameManager();

	public bool welder1, welder2, welder3, welder4, welder5, welder6, welder7, welder8;
	public bool shower1, shower2;
	public bool hummer1, hummer2, hummer3, hummer4, hummer5, hummer6;
	public int pump;
	public int w1;
}
