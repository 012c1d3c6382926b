using System.Linq;

/// <summary>
/// Which levels and free maps are open; unlocked levels are kept in PlayerPrefs.
/// </summary>
public class Database
{
    public static Database Instance = new Database();

    /// <summary>
    /// The first level is always open, any other once it was unlocked.
    /// </summary>
    public bool CheckLevel(string name)
    {
        return name == GameConfigs.Levels[0] || PlayerPrefsArray.GetString("UnlockedLevels").Contains(name);
    }

    public bool CheckFreeMap(string name)
    {
        return GameConfigs.GetFreeMapID(name) != -1;
    }

    public void UnlockLevel(string name)
    {
        if (!CheckLevel(name))
            PlayerPrefsArray.SetString("UnlockedLevels", PlayerPrefsArray.GetString("UnlockedLevels").Append(name).ToArray());
    }
}
