/*
 * Tracks the player's lives and stops the round when they run out. CupControl calls Hurt on a
 * miss, and GameMessage.Revival restores every life and resumes play after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class HpControl : MonoBehaviour
{
    public GameObject[] HP_Arr;
    private CupControl Cup_Control;
    private GameMessage Game_Message;
    private PlayerAnimControl PlayerAnim_Control;
    private YomobManage Yomob_Manage;
    private int Hp = 3;
    void Start()
    {
        Cup_Control = FindObjectOfType<CupControl>();
        Game_Message = FindObjectOfType<GameMessage>();
        PlayerAnim_Control = FindObjectOfType<PlayerAnimControl>();
        Yomob_Manage = FindObjectOfType<YomobManage>();
    }

    public void Hurt()
    {
        Hp--;
        // Lives are removed from the highest index down: starting from 3, the first miss plays the
        // out effect on HP_Arr[2].
        HP_Arr[Hp].GetComponent<ButtonOut>().SetOut();
        if (Hp < 1)
        {
            // Disabling CupControl stops its Update, which freezes the round until DelayContinue
            // turns it back on.
            Cup_Control.enabled = false;
            Cup_Control.Message_Control.SetDieMessage(Cup_Control.Level);

            // A revival is offered only if an ad is ready and none has been watched yet.
            if (Yomob_Manage.GetAdsReady() && Game_Message.IsLookAds == false)
            {
                Game_Message.ShowRevivalUI();
            }
            else
            {
                Game_Message.ShowOverUI();
            }

        }
    }

    public void Revival()
    {
        Cup_Control.Message_Control.SetRevivalMessage();
        PlayerAnim_Control.SetAnim("An_Replay");
        StartCoroutine(DelayContinue());
        Hp = HP_Arr.Length;

        for (int i = 0; i < HP_Arr.Length; i++)
        {
            HP_Arr[i].SetActive(true);
            HP_Arr[i].transform.localScale = Vector3.one;
        }
    }
    private IEnumerator DelayContinue()
    {
        yield return new WaitForSeconds(1.5f);
        Cup_Control.enabled = true;
    }
}
