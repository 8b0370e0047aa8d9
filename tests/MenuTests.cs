/*
 * Drives the menu, pause, loading-screen and password components directly, then checks the scene
 * indices recorded in Host.LoadedScenes, the quit flag, Time.timeScale and the active state of the
 * panels they were given. Each test builds its components with the EngineTest helpers Add and
 * Thing and wires the public fields by hand. Host.Frame or Host.Run advance the engine where the
 * outcome depends on a frame or on elapsed time. The helpers at the end build the shared fixtures:
 * LoadingScreen runs one loading component until a scene is requested, while CodePanel and
 * ExtraLevelsMenu prepare their panels.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void MainMenuLoadsItsScenesAndQuits()
    {
        StartPlay menu = Add<StartPlay>();
        // Console output is redirected into this writer so the closing message written by
        // ExitScene can be checked at the end.
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);

        menu.PlayScene();
        menu.DLCScene();
        menu.TitlesScreen();
        // Quit is checked before ExitScene, so the test shows that only the exit button sets it
        // and the scene loads do not.
        Assert.False(Host.Quit);
        menu.ExitScene();

        // Each button records one load in call order: play 1, extra content 4, titles 5; ExitScene
        // adds none.
        Assert.Equal(new[] { 1, 4, 5 }, Host.LoadedScenes);
        Assert.True(Host.Quit);
        Assert.Contains("Игра Закрылась", log.ToString());
    }

    [Fact]
    public void ExtraLevelsShowOnlyOnceUnlocked()
    {
        // The first menu starts with all three level objects shown, and one frame with nothing
        // unlocked must hide them all.
        SafeDLC locked = ExtraLevelsMenu(true);
        Host.Frame();
        Assert.False(locked.DLC1.activeSelf || locked.DLC2.activeSelf || locked.DLC3.activeSelf);

        // The unlock is read back by a fresh SafeDLC whose objects start hidden, so it has to
        // outlive the instance that saved it.
        locked.SaveUnlockDLC();
        SafeDLC unlocked = ExtraLevelsMenu(false);
        Host.Frame();
        Assert.True(unlocked.DLC1.activeSelf && unlocked.DLC2.activeSelf && unlocked.DLC3.activeSelf);
    }

    [Fact]
    public void BackButtonsLoadTheStartMenu()
    {
        Add<OtherMenuButtons>().ToStartMenu();
        Add<ExitTitles>().Exittitles();

        // Both back buttons load scene 0, so the expected list holds it twice.
        Assert.Equal(new[] { 0, 0 }, Host.LoadedScenes);
    }

    [Fact]
    public void ExtraLevelsMenuLoadsEachLevel()
    {
        DLCLEVELS levels = Add<DLCLEVELS>();

        levels.FisrtDLCLEvel();
        levels.SecondDLCLevel();
        levels.ThirdDLCLevel();

        Assert.Equal(new[] { 7, 8, 9 }, Host.LoadedScenes);
    }

    [Fact]
    public void OptionsPanelOpensAndCloses()
    {
        OnOffOptoons options = Add<OnOffOptoons>();
        options.option = Thing(false);

        options.OpenOption();
        Assert.True(options.option.activeSelf);
        options.CloseOption();
        Assert.False(options.option.activeSelf);
    }

    [Fact]
    public void EscapePausesAndResumesAndExitMenuUnpauses()
    {
        PauseMenu pause = Add<PauseMenu>();
        pause.pauseGameMenu = Thing(false);

        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(pause.pauseGameMenu.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // The key is released and pressed again before the second frame, so the second press
        // toggles the menu back.
        Host.Release(KeyCode.Escape);
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.False(pause.pauseGameMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // ExitMenu is called while paused to show that it restores timeScale to 1 as well as
        // loading scene 0.
        pause.Pause();
        pause.ExitMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new[] { 0 }, Host.LoadedScenes);
    }

    [Fact]
    public void PauseHoldsAScheduledCallUntilResumed()
    {
        PauseMenu pause = Add<PauseMenu>();
        pause.pauseGameMenu = Thing(false);
        Plus_rub money = Add<Plus_rub>();
        money.scoreText = Add<Text>();
        money.wallet = Thing(true);
        money.dialog = Thing(false);
        Host.Frame();

        // Pausing right after the pickup keeps five seconds of Host.Run from hiding the dialog.
        money.AddRub();
        pause.Pause();
        Host.Run(5);
        Assert.True(money.dialog.activeSelf);
        // After Resume the hiding still needs about three seconds: 2.9 leaves the dialog up, and
        // 2.9 + 0.2 = 3.1 hides it, matching the 3.1 seconds used in MoneyTests.
        pause.Resume();
        Host.Run(2.9f);
        Assert.True(money.dialog.activeSelf);
        Host.Run(0.2f);
        Assert.False(money.dialog.activeSelf);
    }

    [Fact]
    public void LoadingScreensFillTheSliderUntilTheSceneLoads()
    {
        LoadingScreen(screen => { LoadingScene s = screen.AddComponent<LoadingScene>(); s.sceneID = 2; return s.LoadSlider = Add<Slider>(); });
        LoadingScreen(screen => { LS1 s = screen.AddComponent<LS1>(); s.sceneID = 2; return s.LoadSlider = Add<Slider>(); });
        LoadingScreen(screen => { LS2 s = screen.AddComponent<LS2>(); s.sceneID = 2; return s.LoadSlider = Add<Slider>(); });
        LoadingScreen(screen => { LS3 s = screen.AddComponent<LS3>(); s.sceneID = 2; return s.LoadSlider = Add<Slider>(); });
    }

    /// <summary>
    /// Runs one loading component from a reset host for up to 20 frames, stopping as soon as any
    /// scene is recorded, and samples the slider after each frame. The slider must pass through
    /// 0.5, end at 1 to four decimal places, and only scene 2 may load.
    /// </summary>
    static void LoadingScreen(System.Func<GameObject, Slider> build)
    {
        Host.Reset();
        Slider slider = build(new GameObject());
        List<float> shown = new List<float>();
        for (int frame = 0; frame < 20 && Host.LoadedScenes.Count == 0; frame++)
        {
            Host.Frame();
            shown.Add(slider.value);
        }

        Assert.Contains(shown, value => System.Math.Abs(value - 0.5f) < 0.0001f);
        Assert.Equal(1, shown[shown.Count - 1], 4);
        Assert.Equal(new[] { 2 }, Host.LoadedScenes);
    }

    [Fact]
    public void CodePanelOpensClosesAndTheRightPasswordLoadsTheMenu()
    {
        openCodePanel code = CodePanel();

        code.OpenCodePanel();
        Assert.True(code.codePanel.activeSelf);
        code.CloseCodePanel();
        Assert.False(code.codePanel.activeSelf);
        // The password is entered after the panel is closed, so the check does not need the panel
        // open.
        code.GetComponent<InputField>().text = "Metatron";
        code.CheckPassword();

        Assert.Equal(new[] { 0 }, Host.LoadedScenes);
    }

    [Fact]
    public void WrongPasswordClearsTheField()
    {
        openCodePanel code = CodePanel();

        // Differing only in case is enough to be rejected: the field is cleared and no scene
        // loads.
        code.GetComponent<InputField>().text = "metatron";
        code.CheckPassword();

        Assert.Equal("", code.GetComponent<InputField>().text);
        Assert.Empty(Host.LoadedScenes);
    }

    /// <summary>
    /// The InputField and openCodePanel share one GameObject because the tests reach the field
    /// through code.GetComponent.
    /// </summary>
    static openCodePanel CodePanel()
    {
        GameObject field = new GameObject();
        field.AddComponent<InputField>();
        openCodePanel code = field.AddComponent<openCodePanel>();
        code.codePanel = Thing(false);
        Host.Frame();
        return code;
    }

    static SafeDLC ExtraLevelsMenu(bool shown)
    {
        SafeDLC menu = Add<SafeDLC>();
        menu.DLC1 = Thing(shown);
        menu.DLC2 = Thing(shown);
        menu.DLC3 = Thing(shown);
        return menu;
    }
}
