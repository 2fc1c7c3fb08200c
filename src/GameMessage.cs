/*
 * Handles the screen switches and end-of-game choices: starting play from the main view, offering
 * a revival through a rewarded ad, and showing the final and best levels. HpControl calls
 * ShowRevivalUI or ShowOverUI when the lives run out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameMessage : MonoBehaviour
{
    public void GameStart()
    {
        MainView.SetActive(false);
        GameView.SetActive(true);
        CupGroup.SetActive(true);
        Ball.SetActive(true);

    }

    public void ShowRevivalUI()
    {
        RevivalUI.SetActive(true);
    }
    public void CloseRevivalUI()
    {
        RevivalUI.SetActive(false);
        ShowOverUI();
    }

    public void LookAds()
    {
        // Revival is passed in as the callback for the rewarded ad.
        Yomob_Manage.ShowRewardedAd(Revival);
    }

    public void Revival()
    {
        // Marks that this scene's one revival has been used. HpControl skips the offer once this
        // is set, and Start clears it on each scene load.
        IsLookAds = true;
        RevivalUI.SetActive(false);
        Hp_Control.Revival();

    }

    public void ShowOverUI()
    {
        OverUI.SetActive(true);
        Level_txt.text = Cup_Control.Level.ToString();
        BestLevel_txt.text = Cup_Control.BestLevel.ToString();
    }

    public void PlayAgain()
    {
        // Reloads the game scene at build index 2; ChangeToMain loads index 1.
        Application.LoadLevel(2);
    }
    public void ChangeToMain()
    {
        Application.LoadLevel(1);
    }
    private CupControl Cup_Control;
    public GameObject CupGroup;
    public GameObject Ball;
    public HpControl Hp_Control;
    public GameObject MainView;
    public GameObject GameView;
    public GameObject OverUI;
    public GameObject RevivalUI;
    public Text Level_txt;
    public Text BestLevel_txt;
    public bool IsLookAds;
    private YomobManage Yomob_Manage;
    void Start()
    {
        IsLookAds = false;
        Cup_Control = FindObjectOfType<CupControl>();
        Hp_Control = FindObjectOfType<HpControl>();
        Yomob_Manage = FindObjectOfType<YomobManage>();
    }


    void Update()
    {
    }
}
