/*
 * Tests that build scripts on the stubbed engine, call their methods directly and check the
 * objects, PlayerPrefs and active scene they leave behind. The constructor clears PlayerPrefs
 * before every test, but the clock, its pending Invoke list and the active scene carry over from
 * test to test.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share PlayerPrefs, the clock and the loaded scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    static string Scene => SceneManager.GetActiveScene().name;

    public Tests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void FirstScreenCloseHidesItAndTurnsOnTheMainCanvas()
    {
        FirstScreenController screen = Program.Make<FirstScreenController>("FirstScreen");
        screen.mainCanvas = Program.Make<Canvas>("MainCanvas");
        screen.mainCanvas.enabled = false;
        screen.Close();
        Assert.False(screen.gameObject.activeSelf);
        Assert.True(screen.mainCanvas.enabled);
    }

    [Fact]
    public void MenuStretchesItsPanelAndSetsItsAnimatorBools()
    {
        Menu menu = Program.Make<Menu>("Panel");
        Animator animator = menu.gameObject.AddComponent<Animator>();
        RectTransform rect = menu.gameObject.AddComponent<RectTransform>();
        rect.offsetMin = new Vector2(10, 20);
        menu.gameObject.SendMessage("Awake");
        Assert.Equal(new Vector2(0, 0), rect.offsetMin);
        menu.IsLevelMenuOpen = true;
        Assert.True(animator.GetBool("IsLevelOpen"));
        menu.IsGarajOpen = true;
        Assert.True(menu.IsGarajOpen);
        Assert.False(menu.IsMainMenuOpen);
    }

    [Fact]
    public void OpenLevelAndOpenFreeMapLoadOnlyWhatIsOpen()
    {
        LevelEngine engine = Program.LevelMenu();
        // PlayerPrefs was cleared, so Level2 is locked: the loading panel stays hidden and
        // "LoadingLevel" is never written.
        engine.OpenLevel(2);
        Assert.False(engine.LoadingPanel.activeSelf);
        Assert.Equal("", PlayerPrefs.GetString("LoadingLevel"));
        // Level1 is open without being unlocked, so it loads and is saved as "LoadingLevel".
        engine.OpenLevel(1);
        Assert.True(engine.LoadingPanel.activeSelf);
        Assert.Equal("Level1", PlayerPrefs.GetString("LoadingLevel"));
        Assert.Equal("Level1", Scene);
        // The one-based 2 maps to FreeMaps[1], and every listed free map is open.
        engine.OpenFreeMap(2);
        Assert.Equal("FreeMap2", Scene);
    }

    [Fact]
    public void RoutePlaysEachStopInTurnThenUnlocksTheNextLevel()
    {
        // With Level1 saved, finishing the route gives next = GetLevelID("Level1") + 1 = 1, which
        // unlocks Levels[1], "Level2".
        PlayerPrefs.SetString("LoadingLevel", "Level1");
        StartPointScript route = Program.Level();
        BusStopScript first = route.stops[0], second = route.stops[1];
        // Find searches direct children only, which is where Program.Level puts the cameras and
        // passengers.
        GameObject passenger = first.transform.Find(first.animationName).gameObject;
        GameObject scene = first.transform.Find("AnimationCamera").gameObject;
        Animator animator = passenger.GetComponent<Animator>();
        RCC_CarControllerV3 car = route.bus.GetComponent<RCC_CarControllerV3>();
        Assert.True(passenger.activeSelf && first.area.gameObject.activeSelf);
        Assert.False(second.area.gameObject.activeSelf);

        // Driving into the second stop out of turn changes nothing, so the bus stays drivable.
        Program.Drive(route, second);
        Assert.True(car.canControl);

        // Walk is set here so that the check after 14 seconds shows the stop cleared it.
        animator.SetBool("Walk", true);
        // The stop hands the view to its animation camera and readies the second stop at once.
        Program.Drive(route, first);
        Assert.True(scene.activeSelf);
        Assert.False(route.camera.activeSelf || route.canvas.activeSelf || car.canControl || first.area.gameObject.activeSelf);
        Assert.True(second.area.gameObject.activeSelf && second.transform.Find(second.animationName).gameObject.activeSelf);
        // Time.Advance runs every Invoke that falls due within these 4 seconds, which hands the
        // view and the bus back.
        Time.Advance(4);
        Assert.False(scene.activeSelf);
        Assert.True(route.camera.activeSelf && route.canvas.activeSelf && car.canControl && passenger.activeSelf);
        // By 14 seconds in, the passenger is hidden and Walk is false again.
        Time.Advance(10);
        Assert.False(passenger.activeSelf || animator.GetBool("Walk"));

        // The last stop has no next stop, so the route unlocks Level2 and shows the game-over
        // menu.
        Program.Drive(route, second);
        Assert.True(route.gameOverMenu.activeSelf && Database.Instance.CheckLevel("Level2"));
    }

    [Fact]
    public void GameOverMenuOpensTheNextLevelTheMainMenuOrTheSameMap()
    {
        GameOverMenuController menu = Program.Make<GameOverMenuController>("GameOverMenu");
        menu.levelEngine = Program.LevelMenu();
        // Level2 must be unlocked before NextLevel from Level1 can load it.
        Database.Instance.UnlockLevel("Level2");
        PlayerPrefs.SetString("LoadingLevel", "Level1");
        menu.NextLevel();
        Assert.Equal("Level2", Scene);
        menu.MainMenu();
        Assert.Equal("MainMenu", Scene);
        // PlayAgain reloads Level2, the level that NextLevel loaded last.
        menu.PlayAgain();
        Assert.Equal("Level2", Scene);

        PlayerPrefs.SetString("LoadingLevel", "FreeMap1");
        // PlayAgain reloads a free map as well, here FreeMap1.
        menu.PlayAgain();
        PlayerPrefs.SetString("LoadingLevel", "Level3");
        // Level3 is the last level, so NextLevel leaves the scene at FreeMap1.
        menu.NextLevel();
        Assert.Equal("FreeMap1", Scene);
    }

    [Fact]
    public void HornSoundsWhileHeld()
    {
        Korna korna = Program.Make<Korna>("Horn");
        AudioSource horn = korna.gameObject.AddComponent<AudioSource>();
        // The horn's AudioSource must be found by Start before the pointer events can play and
        // stop it.
        korna.gameObject.SendMessage("Start");
        korna.OnPointerDown(new PointerEventData());
        Assert.True(horn.isPlaying);
        korna.OnPointerUp(new PointerEventData());
        Assert.False(horn.isPlaying);
    }

    [Fact]
    public void LoadMaterialPaintsBodyAndDoorsAndAnEmptyListLeavesThem()
    {
        MaterialLoader paint = Program.Bus().GetComponent<MaterialLoader>();
        // Index 2 picks colors[2], the "Blue" material from Program.Bus.
        paint.currentMaterialIndex = 2;
        paint.LoadMaterial();
        // With isTexture set, the textures array is used, and it is empty here, so this call
        // leaves the body and doors painted Blue.
        paint.isTexture = true;
        paint.LoadMaterial();
        Assert.Same(paint.colors[2], paint.busBody.GetComponent<Renderer>().material);
        Assert.Same(paint.colors[2], paint.busDoors[0].GetComponent<Renderer>().material);
    }

    [Fact]
    public void PlayerPrefsArrayKeepsEachTypeAndAnUnsavedNameReadsEmpty()
    {
        PlayerPrefsArray.SetFloat("f", new[] { 1.5f });
        PlayerPrefsArray.SetInt("i", new[] { 3, 4 });
        PlayerPrefsArray.SetString("s", new[] { "a" });
        Assert.Equal(new[] { 1.5f }, PlayerPrefsArray.GetFloat("f"));
        Assert.Equal(new[] { 3, 4 }, PlayerPrefsArray.GetInt("i"));
        Assert.Equal(new[] { "a" }, PlayerPrefsArray.GetString("s"));
        // A name that was never saved reads as an empty array.
        Assert.Empty(PlayerPrefsArray.GetString("none"));
    }

    [Fact]
    public void ScreenAnaliticsLogsItsScreenOnStart()
    {
        ScreenAnalitics screen = Program.Make<ScreenAnalitics>("Screen");
        GoogleAnalyticsV4 ga = screen.gameObject.AddComponent<GoogleAnalyticsV4>();
        screen.screenName = "Garage";
        // Start logs screenName once to the GoogleAnalyticsV4 on the same object.
        screen.gameObject.SendMessage("Start");
        Assert.Equal(new[] { "Garage" }, ga.logged);
    }
}
