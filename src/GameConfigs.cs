/// <summary>
/// The scene names of the levels and free maps, in the order that the level menu numbers them.
/// </summary>
public static class GameConfigs
{
    public static string[] Levels = { "Level1", "Level2", "Level3" };
    public static string[] FreeMaps = { "FreeMap1", "FreeMap2" };
    public static string MainMenuScene = "MainMenu";

    /// <summary>
    /// The zero-based index of the level, or -1 when name is not a level.
    /// </summary>
    public static int GetLevelID(string name)
    {
        return System.Array.IndexOf(Levels, name);
    }

    public static int GetFreeMapID(string name)
    {
        return System.Array.IndexOf(FreeMaps, name);
    }
}
