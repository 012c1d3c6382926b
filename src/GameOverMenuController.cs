/*
 * Game over menu actions read the level name saved under "LoadingLevel" and ask LevelEngine to
 * reload that level or open the next one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverMenuController : MonoBehaviour
{
    public LevelEngine levelEngine;


    public void PlayAgain()
    {
        int i = GameConfigs.GetLevelID(PlayerPrefs.GetString("LoadingLevel"));
        // -1 means the name isn't a story level, so the name is looked up among the free maps.
        if(i == -1)
        {
            i = GameConfigs.GetFreeMapID(PlayerPrefs.GetString("LoadingLevel"));
            // IDs start at zero but the open methods expect an index that starts at one.
            levelEngine.OpenFreeMap(i+1);
        }
        else
        {
            levelEngine.OpenLevel(i+1);
        }

    }
    
    public void MainMenu()
    {
        SceneManager.LoadScene(GameConfigs.MainMenuScene);
    }

    public void NextLevel()
    {
        int i = GameConfigs.GetLevelID(PlayerPrefs.GetString("LoadingLevel"));
        i++;
        // If the lookup gave -1, i is now 0, so a free map has no next level.
        if(i!=0)
            if (i < GameConfigs.Levels.Length)
                levelEngine.OpenLevel(i+1);

    }
}
