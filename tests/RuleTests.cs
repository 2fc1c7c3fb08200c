/*
 * Checks the rules under the jobs by calling the components directly: which praise a level draws,
 * what Levelup changes, that each shuffle is a permutation, the order in which hearts go and how
 * the singleton runs its loaders. Most tests start the game through Play and then call CupControl
 * or MessageControl methods themselves instead of playing whole rounds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

/// <summary>
/// The rules the jobs rest on.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Loader counts its LoadData calls and raises m_Event straight after the base call, so each
    /// loader completes as soon as it is run.
    /// </summary>
    private class Loader : SingletonClass
    {
        public int Calls;

        public override void LoadData(UnityAction _Action)
        {
            base.LoadData(_Action);
            Calls++;
            m_Event.Invoke();
        }
    }

    [Fact]
    public void Praise_ComesFromTheLevelsTierAndTopsOut()
    {
        Play.StartGame();
        MessageControl Message = Play.Find<MessageControl>();
        // Each case is level, tier and tier size: level 3 draws from the 8 messages of tier 0,
        // level 9 from the 12 of tier 2, and level 40 from the 27 of tier 3, which shows that high
        // levels top out.
        foreach (int[] Case in new int[][] { new int[] { 3, 0, 8 }, new int[] { 9, 2, 12 }, new int[] { 40, 3, 27 } })
        {
            HashSet<string> Tier = new HashSet<string>(Enumerable.Range(0, Case[2]).Select(i => Message.Good_Message(Case[1], i)));
            // Fifty calls per case are checked, so a message from the wrong tier is unlikely to
            // slip past.
            for (int i = 0; i < 50; i++)
            {
                Message.SetGoodMessage(Case[0]);
                Assert.Contains(Message.Message_txt.text, Tier);
            }
        }
    }

    [Fact]
    public void Levelup_AddsSwapsAndSpeedUpToTheCapAndOnlyRaisesTheBest()
    {
        Play.Open(2);
        // The best level is set to 5 before Start, so the first Levelup to level 2 must leave it
        // at 5.
        PlayerPrefs.SetInt("BestLevel", 5);
        Play.Click("Start");
        Engine.Frame();
        CupControl Cups = Play.Find<CupControl>();
        Cups.Levelup();
        Assert.Equal(5, PlayerPrefs.GetInt("BestLevel"));
        Assert.Equal(2.6458f, Cups.Speed, 3);
        // Six more levelups reach level 8, which passes the old best and raises it to 8.
        for (int i = 2; i < 8; i++)
        {
            Cups.Levelup();
        }
        Assert.Equal(8, PlayerPrefs.GetInt("BestLevel"));
        Assert.Equal(8, Cups.BestLevel);
        Engine.Run(0.5f);
        Assert.Equal(4, Cups.Num);
        // Thirty-two more levelups reach level 40, where the speed is capped at 10.
        for (int i = 8; i < 40; i++)
        {
            Cups.Levelup();
        }
        Assert.Equal(10, Cups.Speed);
    }

    [Fact]
    public void Shuffle_SendsTheCupsToEachSlotOnce()
    {
        Play.StartGame();
        CupControl Cups = Play.Find<CupControl>();
        // Nineteen levelups take the game to level 20 before any round is played.
        for (int i = 1; i < 20; i++)
        {
            Cups.Levelup();
        }
        int Shuffles = 0;
        while (!Play.Shown("Left"))
        {
            bool WasMoving = Cups.IsMove;
            Engine.Frame();
            // A shuffle is counted on the frame where IsMove turns from false to true, and at that
            // moment the target slots must be 0, 1 and 2, each once.
            if (Cups.IsMove && !WasMoving)
            {
                Shuffles++;
                Assert.Equal(new int[] { 0, 1, 2 }, Cups.CupMove_Data.Select(Cup => Cup.TargetIndex).OrderBy(Slot => Slot));
            }
        }
        // Level 20 gives 5 shuffles, and after the last one each cup stands exactly at the x of
        // its current slot in PosArr.
        Assert.Equal(5, Shuffles);
        foreach (CupControl.CupMoveData Cup in Cups.CupMove_Data)
        {
            Assert.Equal(Cups.PosArr[Cup.CurrentIndex], Cup.CupObj.transform.position.x);
        }
    }

    [Fact]
    public void Hearts_GoLastFirstAndASecondDeathEndsTheGame()
    {
        Play.StartGame();
        // Hearts go from the last one: first Heart2, then Heart1, and the third miss opens revival
        // rather than the over screen.
        Play.Pick(false);
        Assert.True(Play.Shown("Heart0") && Play.Shown("Heart1") && !Play.Shown("Heart2"));
        Play.Pick(false);
        Assert.True(Play.Shown("Heart0") && !Play.Shown("Heart1"));
        Play.Pick(false);
        Assert.True(Play.Shown("RevivalUI") && !Play.Shown("OverUI"));
        Play.Click("LookAds");
        // After the ad revival only the over screen can follow, because the next three misses show
        // OverUI without RevivalUI.
        Engine.Run(1.5f);
        Play.Pick(false);
        Play.Pick(false);
        Play.Pick(false);
        Assert.True(Play.Shown("OverUI") && !Play.Shown("RevivalUI"));
    }

    [Fact]
    public void Loaders_RunOneAfterAnotherAndFocusSetsTheFrameRate()
    {
        Play.Open(0);
        SingletonObject Singleton = GameObject.Find("Singleton").GetComponent<SingletonObject>();
        Loader[] Loaders = new Loader[2];
        for (int i = 0; i < 2; i++)
        {
            // Each Loader gets its own UnityEvent before the first frame and is appended to
            // SingLeton_List.
            Loaders[i] = new GameObject("Loader" + i).AddComponent<Loader>();
            Loaders[i].m_Event = new UnityEvent();
            Singleton.SingLeton_List.Add(Loaders[i]);
        }
        Engine.Frame();
        // One frame runs only the first loader; the second runs once the next 0.1 s has passed,
        // and only then does IsLoadOver turn true.
        Assert.Equal(1, Loaders[0].Calls);
        Assert.Equal(0, Loaders[1].Calls);
        Assert.False(Singleton.IsLoadOver());
        Engine.Run(0.1f);
        Assert.Equal(1, Loaders[1].Calls);
        Assert.True(Singleton.IsLoadOver());
        Engine.Send("OnApplicationFocus", false);
        Assert.Equal(0, Application.targetFrameRate);
        Engine.Send("OnApplicationFocus", true);
        Assert.Equal(60, Application.targetFrameRate);
    }
}
