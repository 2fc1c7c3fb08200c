/*
 * Plays a squash-and-settle pulse on the level label each time CupControl.Levelup calls
 * LevelUpEffect, and stays disabled the rest of the time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelDisplayControl : MonoBehaviour
{
    private float Timer;
    public Text Level_txt;

    void Start()
    {
        this.enabled = false;
    }

    void Update()
    {
        // The Timer/5 term makes the settle speed up toward its end.
        Timer += Time.deltaTime + Timer / 5;
        transform.localScale = Vector3.Lerp(new Vector3(1.15f, 1.75f, 1), Vector3.one, Timer);
        if (Timer >= 1)
        {
            this.enabled = false;
        }
    }

    public void LevelUpEffect(int _Level)
    {
        Level_txt.text = "关卡" + _Level.ToString();
        Timer = 0;
        this.enabled = true;
    }


}
