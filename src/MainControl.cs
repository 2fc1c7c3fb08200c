/*
 * Runs the main menu's exit when Play is pressed: the buttons and title animate out, the ball
 * animation starts after 0.45 seconds, and the scene changes only after the cup drop-in ends.
 * ChangeToPlay waits on IsChange, which AnimOver sets at the end of CupInAnim.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainControl : MonoBehaviour
{
    public ButtonOut[] ButtonOut_Arr;
    public CupInEffect[] CupIn_Arr;
    private BallAnimControl BallAnim_Control;
    private int CupIndex;
    private TitleAnimControl TitleAnim_Control;
    public bool IsChange;
    void Start()
    {
        IsChange = false;
        TitleAnim_Control = FindObjectOfType<TitleAnimControl>();
        BallAnim_Control = FindObjectOfType<BallAnimControl>();
        // CupInAnim advances this index, so CupIn_Arr needs at least three entries.
        CupIndex = 0;

    }

    void Update()
    {
    }
    public IEnumerator AnimOver(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        IsChange = true;
    }
    public void PlayButtonClick()
    {
        // Started first, so it is already waiting when AnimOver sets IsChange.
        StartCoroutine(ChangeToPlay());
        StartCoroutine(BallAnim(0.45f));
        for (int i = 0; i < ButtonOut_Arr.Length; i++)
        {
            ButtonOut_Arr[i].SetOut();
        }
        TitleAnim_Control.OutAnim();

    }
    private IEnumerator BallAnim(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        BallAnim_Control.PlayAnim();
    }
    /// <summary>
    /// Drops the three cups in one after another, 0.25 seconds apart, then waits 0.35 seconds for
    /// the last one to settle. BallAnimControl.PlayAnim starts it, and the scene change waits on it.
    /// </summary>
    public IEnumerator CupInAnim(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);
        CupIn_Arr[CupIndex].SetIn();
        CupIndex++;
        if (CupIndex < 3)
        {
            StartCoroutine(CupInAnim(0.25f));
        }
        else
        {
            StartCoroutine(AnimOver(0.35f));
        }
    }

    private IEnumerator ChangeToPlay()
    {
        // WaitUntil checks the lambda once per frame.
        yield return new WaitUntil(() =>
        {
            return IsChange;
        });
        Application.LoadLevel(2);
    }
}
