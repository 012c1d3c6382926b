/*
 * Opens a story level or a free map by an index that starts at one, but only if the database check
 * on its config entry passes. It then shows the loading panel and passes the index on to the
 * loading script.
 */
using UnityEngine;

public class LevelEngine : MonoBehaviour
{
    public GameObject LoadingPanel;
    public LoadingScript loadingScript;

    public void OpenLevel(int Index)
    {
        // Index 1 maps to Levels[0]; if the check fails, nothing happens.
        if(Database.Instance.CheckLevel(GameConfigs.Levels[Index-1]))
        {
            LoadingPanel.SetActive(true);
            loadingScript.LevelIndexSelect(Index);
        }
    }

    public void OpenFreeMap(int Index)
    {
        if (Database.Instance.CheckFreeMap(GameConfigs.FreeMaps[Index-1]))
        {
            LoadingPanel.SetActive(true);
            loadingScript.FreeMapIndexSelect(Index);
        }
    }
}
