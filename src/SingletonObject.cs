/*
 * Loads a list of SingletonClass components one after another, each given a callback that starts
 * the next, on an object kept across scene loads. It also keeps the screen awake and sets the
 * frame-rate target to 0 while the app is unfocused or paused.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


public class SingletonClass : MonoBehaviour
{
    public UnityEvent m_Event;
    public bool IsLoaded;

    /// <summary>
    /// Replaces any earlier listener with _Action. m_Event is not invoked here, so NextLoad runs
    /// only when something invokes it.
    /// </summary>
    public virtual void LoadData(UnityAction _Action)
    {
        m_Event.RemoveAllListeners();
        m_Event.AddListener(_Action);
    }

}

public class SingletonObject : MonoBehaviour
{

    public List<SingletonClass> SingLeton_List = new List<SingletonClass>();
    public int All_Index;
    public int Current_Index;

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;

    }

    void Start()
    {
        All_Index = SingLeton_List.Count;
        Current_Index = 0;

        // An empty list loads nothing, and IsLoadOver returns true at once because both counts are
        // 0.
        if (All_Index == 0)
        {
            return;
        }
        SingLeton_List[Current_Index].LoadData(NextLoad);
    }

    public void NextLoad()
    {
        Current_Index++;
        if (Current_Index < All_Index)
        {
            // Later entries start after a 0.1 second delay; the first one starts directly from
            // Start.
            StartCoroutine(LoadData());
        }
        else
        {
            print("載入完成");
        }
    }
    private IEnumerator LoadData()
    {
        yield return new WaitForSeconds(0.1f);
        SingLeton_List[Current_Index].LoadData(NextLoad);
    }

    public bool IsLoadOver()
    {
        return Current_Index == All_Index;
    }

    void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus)
        {
            Application.targetFrameRate = 60;
        }
        else
        {
            Application.targetFrameRate = 0;
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Application.targetFrameRate = 0;
        }
        else
        {
            Application.targetFrameRate = 60;
        }
    }
}
