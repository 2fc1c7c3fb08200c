using System;
using UnityEngine;
using Xunit;

// The engine stand-in's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes as the start joins them: opens one, runs frames and clicks what is shown.
/// </summary>
public static class Play
{
    public static void Open(int _Index)
    {
        PlayerPrefs.FilePath = null;
        Screen.width = 720;
        Screen.height = 1280;
        Scenes.Open(_Index);
    }

    public static void StartGame()
    {
        Open(2);
        Click("Start");
        Engine.Frame();
    }

    public static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    public static bool Shown(string _Name)
    {
        return GameObject.Find(_Name) != null;
    }

    public static void Click(string _Name)
    {
        Assert.True(Program.Click(_Name), _Name + " is not shown");
    }

    public static void RunUntil(Func<bool> _Done)
    {
        for (int i = 0; i < 60 * 30 && !_Done(); i++)
        {
            Engine.Frame();
        }
        Assert.True(_Done());
    }

    /// <summary>
    /// Waits for the cup buttons, picks the slot the ball is in or the next one, and lets the cups lift.
    /// </summary>
    public static void Pick(bool _Hit)
    {
        RunUntil(() => Shown("Left"));
        int BallSlot = (int)Math.Round(Find<CupControl>().Ball.transform.position.x / 2) + 1;
        Click(new string[] { "Left", "Middle", "Right" }[_Hit ? BallSlot : (BallSlot + 1) % 3]);
        Engine.Run(1.2f);
    }
}
