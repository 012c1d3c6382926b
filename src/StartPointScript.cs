using UnityEngine;

/// <summary>
/// The route of a level: readies its bus stops one at a time, in order, then unlocks the next level
/// and shows the game-over menu.
/// </summary>
public class StartPointScript : MonoBehaviour
{
    public GameObject camera;
    public GameObject canvas;
    public GameObject bus;
    public BusStopScript[] stops;
    public GameObject gameOverMenu;

    // Runs after each stop's own Start, which finds its area.
    void Start()
    {
        for (int i = 0; i < stops.Length; i++)
        {
            stops[i].startPoint = gameObject;
            stops[i].id = i;
            stops[i].enabled = false;
        }
        Ready(stops[0]);
    }

    public void NextStop(BusStopScript stop, BusStopAreaScript area)
    {
        stop.enabled = false;
        area.Deactivate();
        if (stop.id + 1 < stops.Length)
        {
            Ready(stops[stop.id + 1]);
            return;
        }
        int next = GameConfigs.GetLevelID(PlayerPrefs.GetString("LoadingLevel")) + 1;
        if (next > 0 && next < GameConfigs.Levels.Length)
            Database.Instance.UnlockLevel(GameConfigs.Levels[next]);
        gameOverMenu.SetActive(true);
    }

    void Ready(BusStopScript stop)
    {
        stop.enabled = true;
        stop.area.Activate();
        stop.EnableAnimation();
    }
}
