using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the picked level or free map, saving its name as "LoadingLevel" for the game-over menu.
/// </summary>
public class LoadingScript : MonoBehaviour
{
    /// <summary>
    /// Index is one-based, as LevelEngine passes it.
    /// </summary>
    public void LevelIndexSelect(int Index)
    {
        Load(GameConfigs.Levels[Index-1]);
    }

    public void FreeMapIndexSelect(int Index)
    {
        Load(GameConfigs.FreeMaps[Index-1]);
    }

    void Load(string scene)
    {
        PlayerPrefs.SetString("LoadingLevel", scene);
        SceneManager.LoadScene(scene);
    }
}
