/*
 * Runs the shell game round by round: the cups drop over the ball and are shuffled some number of
 * times, then the player picks a slot and the cups lift to show the result. Update moves through
 * three phases in turn, IsInit, IsMove and IsOpen, and each phase is a lerp timer that runs from 0
 * to 1. The coroutines init and RandomPos start the first two phases, and Select starts the third.
 * A hit calls Levelup and a miss calls HpControl.Hurt, and both then restart the round through
 * init.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CupControl : MonoBehaviour
{

    public float Timer;
    public CupMoveData[] CupMove_Data;
    /// <summary>
    /// X positions of the slots, indexed by each cup's CurrentIndex and TargetIndex.
    /// </summary>
    public float[] PosArr;
    public bool IsMove;
    public int Num;
    /// <summary>
    /// Stays 0 until the first Levelup, so level 1 gets a single shuffle (see the Num check in
    /// Update).
    /// </summary>
    private int TargetNum;
    public GameObject Ball;
    public bool IsInit;
    public float InitTimer;
    public bool IsOpen;
    public float OpenTimer;
    public int SelectIndex;
    public MessageControl Message_Control;
    public Text Level_txt;
    public int Level;
    public int BestLevel;
    public GameObject[] Button_Arr;
    private HpControl Hp_Control;
    private AudioControl Audio_Control;
    private PlayerAnimControl PlayerAnim_Control;
    private LevelDisplayControl LevelDisplay_Control;
    /// <summary>
    /// Lerp rate for shuffling and lifting: a phase takes 1/Speed seconds, which is 0.5 s at the
    /// starting value of 2.
    /// </summary>
    public float Speed = 2;

    void Start()
    {
        LevelDisplay_Control = FindObjectOfType<LevelDisplayControl>();
        Message_Control = FindObjectOfType<MessageControl>();
        PlayerAnim_Control = FindObjectOfType<PlayerAnimControl>();
        Audio_Control = FindObjectOfType<AudioControl>();
        Hp_Control = FindObjectOfType<HpControl>();

        for (int i = 0; i < CupMove_Data.Length; i++)
        {
            CupMove_Data[i].CurrentIndex = i;
            CupMove_Data[i].TargetIndex = i;
        }


        Level = 1;
        Speed = 2;
        BestLevel = PlayerPrefs.GetInt("BestLevel");
        StartCoroutine(init(0.5f));

    }

    void Update()
    {
        if (IsInit)
        {

            InitTimer += Time.deltaTime * 2.25f;
            for (int i = 0; i < CupMove_Data.Length; i++)
            {
                // Lowers each cup from 1.35 above the ball down to the ball's height, keeping its
                // x.
                CupMove_Data[i].CupObj.transform.localPosition = Vector3.Lerp(new Vector3(CupMove_Data[i].CupObj.transform.position.x, Ball.transform.position.y + 1.35f, transform.position.z), new Vector3(CupMove_Data[i].CupObj.transform.position.x, Ball.transform.position.y, transform.position.z), InitTimer);
            }
            if (InitTimer >= 1)
            {
                IsInit = false;
                // Parenting the ball to cup 1 makes it follow that cup through the shuffles, and
                // this Ball reference is what the reveal checks.
                CupMove_Data[1].Ball = Ball;
                Ball.transform.SetParent(CupMove_Data[1].CupObj.transform);
                StartCoroutine(RandomPos(1.5f));
            }
        }
        if (IsOpen)
        {
            OpenTimer += Time.deltaTime * Speed;

            for (int i = 0; i < CupMove_Data.Length; i++)
            {
                CupMove_Data[i].CupObj.transform.position = Vector3.Lerp(new Vector3(CupMove_Data[i].CupObj.transform.position.x, 0, transform.position.z), new Vector3(CupMove_Data[i].CupObj.transform.position.x, 1.37f, transform.position.z), OpenTimer);
            }
            if (OpenTimer >= 1)
            {
                IsOpen = false;
                for (int i = 0; i < CupMove_Data.Length; i++)
                {
                    // Finds the cup now standing in the chosen slot; only the cup that holds a
                    // Ball reference counts as a hit.
                    if (CupMove_Data[i].CurrentIndex == SelectIndex)
                    {
                        if (CupMove_Data[i].Ball != null)
                        {
                            Audio_Control.PlayAudio("coin04");
                            // The message is based on the level before Levelup raises it.
                            Message_Control.SetGoodMessage(Level);
                            Levelup();
                            StartCoroutine(init(1.5f));
                        }
                        else
                        {

                            Audio_Control.PlayAudio("packun_eating");
                            Message_Control.SetBadMessage(Level);
                            Hp_Control.Hurt();
                            StartCoroutine(init(1.5f));
                        }
                        break;
                    }
                }


            }
        }
        if (IsMove)
        {
            Message_Control.SetWaitMessage();
            Timer += Time.deltaTime * Speed;
            for (int i = 0; i < CupMove_Data.Length; i++)
            {
                CupMove_Data[i].CupObj.transform.position = Vector3.Lerp(new Vector3(PosArr[CupMove_Data[i].CurrentIndex], CupMove_Data[i].CupObj.transform.position.y, CupMove_Data[i].CupObj.transform.position.z), new Vector3(PosArr[CupMove_Data[i].TargetIndex], CupMove_Data[i].CupObj.transform.position.y, CupMove_Data[i].CupObj.transform.position.z), Timer);

            }
            if (Timer >= 1)
            {
                for (int i = 0; i < CupMove_Data.Length; i++)
                {
                    CupMove_Data[i].CurrentIndex = CupMove_Data[i].TargetIndex;
                }
                // Num counts down after each shuffle, and another shuffle follows while it stays
                // positive. With Num 2, two shuffles run; with Num 0, one still runs, because the
                // check comes after the first shuffle.
                Num--;

                IsMove = false;
                if (Num > 0)
                {
                    StartCoroutine(RandomPos(0));
                }
                else
                {
                    Message_Control.SetWhereMessage();
                    ShowAllButton();
                }

            }

        }
    }

    public void Levelup()
    {        //NextLevel
        Level++;
        if (PlayerPrefs.GetInt("BestLevel") < Level)
        {
            PlayerPrefs.SetInt("BestLevel", Level);
            BestLevel = Level;
        }
        // The shuffle count grows slowly: level 2 gives ceil(sqrt 4) = 2, level 3 gives 3, and
        // level 8 gives ceil(sqrt 10) = 4.
        TargetNum = Mathf.CeilToInt(Mathf.Sqrt(Level + 2));
        // Level 2 gives sqrt 7 ≈ 2.65. The clamp holds Speed at 10 from level 33, where 3·33+1 =
        // 100.
        Speed = Mathf.Sqrt(Level * 3 + 1);
        Speed = Mathf.Clamp(Speed, 2, 10);
        LevelDisplay_Control.LevelUpEffect(Level);
    }
    public IEnumerator init(float WaitTimer)
    {
        yield return new WaitForSeconds(WaitTimer);
        PlayerAnim_Control.SetAnim("An_Hide");
        IsInit = true;
        InitTimer = 0;
        Num = TargetNum;
    }



    public void Select(int _Index)
    {
        Ball.transform.SetParent(null);
        SelectIndex = _Index;
        IsOpen = true;
        OpenTimer = 0;

        // The player animation steps up every four levels and is clamped to the names
        // PlayerAnimControl holds.
        int Anim = Level / 4;
        Anim = Mathf.Clamp(Anim, 0, PlayerAnim_Control.Name_Arr.Length - 1);
        PlayerAnim_Control.SetAnim(Anim);
    }
    public void HideAllButton()
    {
        for (int i = 0; i < Button_Arr.Length; i++)
        {
            Button_Arr[i].SetActive(false);
        }
    }
    public void ShowAllButton()
    {
        for (int i = 0; i < Button_Arr.Length; i++)
        {
            Button_Arr[i].SetActive(true);
        }
    }
    private IEnumerator RandomPos(float WaitTimer)
    {
        yield return new WaitForSeconds(WaitTimer);
        // Drawing without replacement from three slots gives each cup a different target. For
        // example, draws 2, 0, 0 send cups 0, 1, 2 to slots 2, 0, 1. More than three cups would
        // run the list dry.
        List<int> tempIndex = new List<int>() { 0, 1, 2 };

        for (int i = 0; i < CupMove_Data.Length; i++)
        {
            int t = UnityEngine.Random.Range(0, tempIndex.Count);
            CupMove_Data[i].CurrentIndex = CupMove_Data[i].TargetIndex;
            CupMove_Data[i].TargetIndex = tempIndex[t];
            tempIndex.RemoveAt(t);

        }
        IsMove = true;
        Timer = 0;
        HideAllButton();


    }

    /// <summary>
    /// Slot bookkeeping for each cup: CurrentIndex is the slot the cup stands in, TargetIndex is
    /// the slot it is moving to, and Ball marks the cup that Update gave the ball.
    /// </summary>
    [System.Serializable]
    public class CupMoveData
    {

        public GameObject CupObj;
        public int CurrentIndex;
        public int TargetIndex;
        public GameObject Ball;
    }
}
