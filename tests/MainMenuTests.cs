/*
 * Runs the main menu on a fresh level-0 scene. Play starts disabled and must become pressable only
 * after the intro, after which it loads level 2. Rate writes the opened link to the captured
 * console output.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    [Fact]
    public void PlayIsPressableAfterTheIntroAndLoadsLevel2()
    {
        Host.Start(0);
        MainMenu menu = Host.Script<MainMenu>();
        tk2dButton play = Host.Button("playbtn", menu, "playBTN", enabled: false);
        Host.Button("rate", menu, "ratebtnaction");

        Engine.Run(1f);
        Host.Press("playbtn");
        // A press while the button is still disabled is ignored, so the flag stays unset.
        Assert.False(GameManager.Instance.test1);

        Engine.Run(4f);
        Assert.True(play.enabled);
        Host.Press("playbtn");
        Assert.True(Host.Playing("letsplay"));
        Assert.True(GameManager.Instance.test1);
        Assert.False(play.enabled);
        // Level 2 is expected to load between 1.7 and 1.8 seconds after the press.
        Engine.Run(1.7f);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Run(0.1f);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Host.Start(0);
        MainMenu menu = Host.Script<MainMenu>();
        Host.Button("rate", menu, "ratebtnaction");
        Host.Press("rate");
        Assert.Contains("url opened: https://play.google.com/store/apps/details?id=com.daltalix.potato.chips.factory", Host.Output);
    }
}
