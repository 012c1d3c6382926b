// The start: does the Unity engine's part. It builds the level menu and a level as their scenes
// would, sends Awake and Start, then plays level 1 from the menu to the game-over menu.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static T Make<T>(string name, Transform parent = null) where T : Component, new()
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent);
        return o.AddComponent<T>();
    }

    // The level menu: a LevelEngine with its hidden loading panel and its LoadingScript.
    public static LevelEngine LevelMenu()
    {
        LevelEngine engine = Make<LevelEngine>("LevelEngine");
        engine.LoadingPanel = new GameObject("LoadingPanel");
        engine.LoadingPanel.SetActive(false);
        engine.loadingScript = Make<LoadingScript>("Loading");
        return engine;
    }

    // A bus with a body, a door and three colours; Awake sent.
    public static GameObject Bus()
    {
        GameObject bus = new GameObject("Bus");
        bus.AddComponent<RCC_CarControllerV3>();
        bus.AddComponent<Collider>();
        MaterialLoader paint = bus.AddComponent<MaterialLoader>();
        paint.busBody = Make<Renderer>("Body").gameObject;
        paint.busDoors = new[] { Make<Renderer>("Door").gameObject };
        paint.textures = new Material[0];
        paint.colors = new[] { "Red", "Yellow", "Blue" }.Select(c => new Material { name = c }).ToArray();
        bus.SendMessage("Awake");
        return bus;
    }

    // A route of two stops, each with a hidden "AnimationCamera", an area and three hidden
    // passengers; Start sent to the stops, then to the route.
    public static StartPointScript Level()
    {
        StartPointScript route = Make<StartPointScript>("StartPoint");
        route.camera = new GameObject("Camera");
        route.canvas = new GameObject("Canvas");
        route.bus = Bus();
        route.gameOverMenu = new GameObject("GameOverMenu");
        route.gameOverMenu.SetActive(false);
        route.gameOverMenu.AddComponent<GameOverMenuController>().levelEngine = LevelMenu();
        route.stops = new BusStopScript[2];
        for (int i = 0; i < 2; i++)
        {
            BusStopScript stop = route.stops[i] = Make<BusStopScript>("Stop" + (i + 1));
            stop.animationTag = "Passenger";
            stop.animationNumber = 3;
            GameObject camera = new GameObject("AnimationCamera");
            camera.transform.SetParent(stop.transform);
            camera.SetActive(false);
            Make<BusStopAreaScript>("Area", stop.transform);
            for (int n = 1; n <= 3; n++)
                Make<Animator>("Passenger" + n, stop.transform).gameObject.SetActive(false);
            stop.gameObject.SendMessage("Start");
        }
        route.gameObject.SendMessage("Start");
        return route;
    }

    // The bus drives into the stop's area.
    public static void Drive(StartPointScript route, BusStopScript stop)
    {
        stop.GetComponentInChildren<BusStopAreaScript>().gameObject.SendMessage("OnTriggerEnter", route.bus.GetComponent<Collider>());
    }

    static void Show(StartPointScript route, string step)
    {
        Console.WriteLine($"{step}: scene {SceneManager.GetActiveScene().name}, passengers: "
            + string.Join(" ", route.stops.SelectMany(s => s.GetComponentsInChildren<Animator>()).Where(a => a.gameObject.activeSelf).Select(a => a.transform.parent.gameObject.name + "/" + a.gameObject.name))
            + $", bus drivable: {route.bus.GetComponent<RCC_CarControllerV3>().canControl}"
            + $", bus material: {route.bus.GetComponent<MaterialLoader>().busBody.GetComponent<Renderer>().material?.name}"
            + $", game-over menu: {route.gameOverMenu.activeSelf}");
    }

    public static void Main()
    {
        LevelMenu().OpenLevel(1);
        StartPointScript route = Level();
        route.bus.GetComponent<MaterialLoader>().currentMaterialIndex = 1;
        route.bus.GetComponent<MaterialLoader>().LoadMaterial();
        Show(route, "Level 1 opened from the menu, bus painted");
        foreach (BusStopScript stop in route.stops)
        {
            Drive(route, stop);
            Show(route, "Bus drove into " + stop.gameObject.name);
            Time.Advance(4);
            Show(route, "4 s later");
            Time.Advance(10);
            Show(route, "10 s more");
        }
        route.gameOverMenu.GetComponent<GameOverMenuController>().NextLevel();
        Show(route, "Next level pressed");
    }
}
