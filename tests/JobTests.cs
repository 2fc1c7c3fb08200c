/*
 * Drives each scene through Play and Engine and checks what the player would see and hear: the
 * logo leading into the menu, the menu leading into the game, rounds of picks, revival, the over
 * screen, camera sizing and the sprite sheet. Each test opens its own scene through Play.Open,
 * which sets a 720 by 1280 portrait screen. It then moves time on with Engine.Frame or Engine.Run,
 * so the asserted timings add up from the moment the scene opens. Picks go through Play.Pick,
 * which waits for the cup buttons and then clicks either the ball's slot or the slot after it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of the game, played from its scene.
/// </summary>
public class JobTests
{
    [Fact]
    public void Logo_FadesFlipsAndLoadsTheMenuWithMusic()
    {
        Play.Open(0);
        Engine.Run(0.5f);
        // The alpha is compared to one decimal place, so after half a second it only has to round
        // to 0.5.
        Assert.Equal(0.5f, Play.Find<LogoControl>().MaskImage.color.a, 1);
        Assert.Equal("logo1", Play.Find<LogoControl>().LogoImage.sprite.name);
        // Ten more seconds take the logo through to build index 1, the menu scene that the Play
        // test opens.
        Engine.Run(10);
        Assert.Equal(1, SceneManager.ActiveIndex);
        Assert.Equal("BGM", GameObject.Find("Singleton").GetComponent<AudioSource>().Sound);
    }

    [Fact]
    public void AppSettings_HoldAcrossScenesAndPause()
    {
        Play.Open(0);
        Engine.Frame();
        SingletonObject Singleton = Play.Find<SingletonObject>();
        Assert.True(Singleton.IsLoadOver());
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Engine.Run(10);
        Assert.Equal(1, SceneManager.ActiveIndex);
        // Assert.Same shows the singleton outlives the scene change instead of being made again.
        Assert.Same(Singleton, Play.Find<SingletonObject>());
        // Pause and focus are sent together in each direction, and the frame rate follows them
        // from 0 back to 60.
        Engine.Send("OnApplicationPause", true);
        Engine.Send("OnApplicationFocus", false);
        Assert.Equal(0, Application.targetFrameRate);
        Engine.Send("OnApplicationPause", false);
        Engine.Send("OnApplicationFocus", true);
        Assert.Equal(60, Application.targetFrameRate);
    }

    [Fact]
    public void Play_ShrinksTheButtonPopsTheCupsInAndLoadsTheGame()
    {
        Play.Open(1);
        Engine.Frame();
        Play.Click("Play");
        // The timings add up from the click: at 0.4 s the title has its Out trigger but the ball
        // has none, at 0.5 s the ball gets Play, at 1.4 s the cups are at full size, and by 1.7 s
        // the game scene is active.
        Engine.Run(0.4f);
        Assert.Equal("Out", GameObject.Find("Title").GetComponent<Animator>().Trigger);
        Assert.False(Play.Shown("Play"));
        Assert.Null(GameObject.Find("Ball").GetComponent<Animator>().Trigger);
        Engine.Run(0.1f);
        Assert.Equal("Play", GameObject.Find("Ball").GetComponent<Animator>().Trigger);
        Engine.Run(0.9f);
        Assert.Equal(Vector3.one, GameObject.Find("Cup0").transform.localScale);
        Assert.True(Play.Shown("Effect2"));
        Assert.Equal("packun_eating", GameObject.Find("Audio").GetComponent<AudioSource>().Sound);
        Engine.Run(0.3f);
        Assert.Equal(2, SceneManager.ActiveIndex);
    }

    [Fact]
    public void Round_HitLevelsUpAndMissCostsAHeart()
    {
        Play.StartGame();
        // RunUntil waits at most 60 * 30 frames for the Left button, which marks the point where a
        // cup can be picked.
        Play.RunUntil(() => Play.Shown("Left"));
        Assert.Equal("小球在哪里？？", GameObject.Find("Message").GetComponent<Text>().text);
        Play.Pick(true);
        Assert.Equal("coin04", GameObject.Find("Audio").GetComponent<AudioSource>().Sound);
        Assert.Equal("关卡2", GameObject.Find("Level").GetComponent<Text>().text);
        Assert.Equal(2, PlayerPrefs.GetInt("BestLevel"));
        // The first hit raises the level, so the best level is already saved as 2 and the speed no
        // longer equals 2.
        Assert.NotEqual(2, Play.Find<CupControl>().Speed);
        // A miss clicks the slot after the ball's: with the ball at x = 2 the slot is round(2 / 2)
        // + 1 = 2, so (2 + 1) % 3 = 0 picks Left.
        Play.Pick(false);
        Assert.Equal("packun_eating", GameObject.Find("Audio").GetComponent<AudioSource>().Sound);
        Assert.False(Play.Shown("Heart2"));
        // The miss costs the last heart, Heart2, but the level stays at 2.
        Assert.Equal(2, Play.Find<CupControl>().Level);
    }

    [Fact]
    public void GameOver_LastHeartOffersRevivalAndCloseShowsTheOverScreen()
    {
        Play.StartGame();
        // One hit and then three misses reach level 2 with no hearts left, so both numbers on the
        // over screen read 2.
        Play.Pick(true);
        Play.Pick(false);
        Play.Pick(false);
        Play.Pick(false);
        // With the last heart gone the cups are disabled, and the revival offer stays up until
        // Close dismisses it.
        Assert.False(Play.Find<CupControl>().enabled);
        Assert.Equal("哈哈 找不到吧!!", GameObject.Find("Message").GetComponent<Text>().text);
        Play.Click("Close");
        Assert.False(Play.Shown("RevivalUI"));
        Assert.Equal("2", GameObject.Find("LevelText").GetComponent<Text>().text);
        Assert.Equal("2", GameObject.Find("BestLevelText").GetComponent<Text>().text);
    }

    [Fact]
    public void Revival_AdBringsTheHeartsBackAndPlayGoesOn()
    {
        Play.StartGame();
        Play.Pick(false);
        Play.Pick(false);
        Play.Pick(false);
        Play.Click("LookAds");
        Assert.False(Play.Shown("RevivalUI"));
        Assert.True(Play.Shown("Heart0") && Play.Shown("Heart1") && Play.Shown("Heart2"));
        Assert.Equal(Vector3.one, GameObject.Find("Heart0").transform.localScale);
        Assert.Equal("竟然 复活啦~~", GameObject.Find("Message").GetComponent<Text>().text);
        Assert.Equal("An_Replay", GameObject.Find("Player").GetComponent<Animator>().Trigger);
        // After reviving, the cups stay disabled for at least 1.4 s and are back on by 1.6 s.
        Engine.Run(1.4f);
        Assert.False(Play.Find<CupControl>().enabled);
        Engine.Run(0.2f);
        Assert.True(Play.Find<CupControl>().enabled);
        Play.Pick(true);
        // Reviving keeps level 1, so the next hit makes it 2.
        Assert.Equal(2, Play.Find<CupControl>().Level);
    }

    [Fact]
    public void OverScreen_PlayAgainKeepsTheBestAndMainGoesToTheMenu()
    {
        Play.StartGame();
        Play.Pick(true);
        Play.Pick(false);
        Play.Pick(false);
        Play.Pick(false);
        Play.Click("Close");
        // PlayAgain reloads the game scene; the level resets to 1 while the best level of 2
        // survives.
        Play.Click("PlayAgain");
        Engine.Frame();
        Assert.Equal(2, SceneManager.ActiveIndex);
        Play.Click("Start");
        Engine.Frame();
        Assert.Equal(1, Play.Find<CupControl>().Level);
        Assert.Equal(2, Play.Find<CupControl>().BestLevel);
        Play.Pick(false);
        Play.Pick(false);
        Play.Pick(false);
        Play.Click("Close");
        // Main on the over screen goes back to the menu at index 1.
        Play.Click("Main");
        Engine.Frame();
        Assert.Equal(1, SceneManager.ActiveIndex);
    }

    [Fact]
    public void GameStart_HidesTheMenuAndShowsTheGame()
    {
        Play.Open(2);
        // No frame runs after Start, so the switch from the menu to the game has to happen within
        // the click itself.
        Assert.False(Play.Shown("GameView") || Play.Shown("CupGroup") || Play.Shown("Ball"));
        Play.Click("Start");
        Assert.False(Play.Shown("MainView"));
        Assert.True(Play.Shown("GameView") && Play.Shown("CupGroup") && Play.Shown("Ball"));
    }

    [Fact]
    public void Camera_WidensForATallScreenOnly()
    {
        for (int i = 0; i < 4; i++)
        {
            // Play.Open sets a 720 by 1280 portrait screen, and for it the camera in every scene
            // reports 11.85.
            Play.Open(i);
            Engine.Frame();
            Assert.Equal(11.85f, Play.Find<Camera>().orthographicSize, 2);
        }
        Screen.width = 1280;
        Screen.height = 720;
        // Scenes.Open is called directly because Play.Open would put the screen back to 720 by
        // 1280; in landscape the size stays at 5.
        Scenes.Open(2);
        Engine.Frame();
        Assert.Equal(5, Play.Find<Camera>().orthographicSize);
    }

    [Fact]
    public void SpriteSheet_MapsTheSheetAndShowsTheRect()
    {
        Play.Open(3);
        Engine.Frame();
        SpriteSheet Sheet = Play.Find<SpriteSheet>();
        // The sheet data holds two parsed frames, and entry 1 carries the ball's fields, while the
        // renderer shows a 128 by 160 rect cut from TargetImage.
        Assert.Equal(2, Sheet.Sheet_Data.Count);
        Assert.Equal("ball.png", Sheet.Sheet_Data[1].filename);
        Assert.Equal(128, Sheet.Sheet_Data[1].frame.x);
        Assert.True(Sheet.Sheet_Data[1].trimmed);
        Assert.Equal(2, Sheet.Sheet_Data[1].spriteSourceSize.y);
        Assert.Equal(68, Sheet.Sheet_Data[1].sourceSize.h);
        Sprite Shown = Sheet.GetComponent<SpriteRenderer>().sprite;
        Assert.Equal(new Rect(0, 0, 128, 160), Shown.rect);
        Assert.Same(Sheet.TargetImage, Shown.texture);
        // After one more frame the first sprite is destroyed and a new, live one is on the
        // renderer, so the sprite is rebuilt each frame.
        Engine.Frame();
        Assert.True(Shown.IsDestroyed);
        Assert.False(Sheet.GetComponent<SpriteRenderer>().sprite.IsDestroyed);
    }

    [Fact]
    public void Test_PrintsBothLevelCurves()
    {
        TextWriter Before = Console.Out;
        StringWriter Printed = new StringWriter();
        Console.SetOut(Printed);
        try
        {
            Play.Open(3);
            Engine.Frame();
        }
        finally
        {
            // Restoring Console.Out in finally holds even if opening the scene throws, so later
            // tests do not write into this buffer.
            Console.SetOut(Before);
        }
        // Trim strips a trailing carriage return from each line before the old:/new: filter is
        // applied.
        string[] Lines = Printed.ToString().Split('\n').Select(Line => Line.Trim()).Where(Line => Line.StartsWith("old:") || Line.StartsWith("new:")).ToArray();
        // The 60 lines are 30 old/new pairs: the first two pairs are 1/1 and 1/2, and the last
        // pair is 15/9.380832.
        Assert.Equal(60, Lines.Length);
        Assert.Equal(new string[] { "old:1", "new:1", "old:1", "new:2" }, Lines.Take(4));
        Assert.Equal(new string[] { "old:15", "new:9.380832" }, Lines.Skip(58));
    }
}
