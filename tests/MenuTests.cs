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
}
