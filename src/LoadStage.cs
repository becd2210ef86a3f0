/// <summary>
/// Which stages the level select shows: 1 for an unlocked stage, 0 for a locked one. Stage 1 has
/// no flag. Statics, so they last from one scene to the next.
/// </summary>
public class LoadStage
{
	public static int level2go;
	public static int level3go;
	public static int level4go;
	public static int level5go;
	public static int level6go;
	public static int level7go;
	public static int level8go;
	public static int level9go;
	public static int level10go;
	public static int level11go;
	public static int level12go;
	public static int level13go;
	public static int level14go;
	public static int level15go;
	public static int level16go;
	public static int level17go;
	public static int level18go;
	public static int level19go;
	public static int level20go;
	public static int level21go;
	public static int level22go;
	public static int level23go;
	public static int level24go;
	public static int level25go;
	public static int level26go;
	public static int level27go;
	public static int level28go;
	public static int level29go;
	public static int level30go;
	public static int level31go;
	public static int level32go;
	public static int level33go;
	public static int level34go;
	public static int level35go;
	public static int level36go;
}
