using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void MainMenuLoadsItsScenesAndQuits()
    {
        StartPlay menu = Add<StartPlay>();
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);

        menu.PlayScene();
        menu.DLCScene();
        menu.TitlesScreen();
        Assert.False(Host.Quit);
        menu.ExitScene();

        Assert.Equal(new[] { 1, 4, 5 }, Host.LoadedScenes);
        Assert.True(Host.Quit);
        Assert.Contains("Игра Закрылась", log.ToString());
    }

    [Fact]
    public void ExtraLevelsShowOnlyOnceUnlocked()
    {
        SafeDLC locked = ExtraLevelsMenu(true);
        Host.Frame();
        Assert.False(locked.DLC1.activeSelf || locked.DLC2.activeSelf || locked.DLC3.activeSelf);

        locked.SaveUnlockDLC();
        SafeDLC unlocked = ExtraLevelsMenu(false);
        Host.Frame();
        Assert.True(unlocked.DLC1.activeSelf && unlocked.DLC2.activeSelf && unlocked.DLC3.activeSelf);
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
