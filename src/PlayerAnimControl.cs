/*
 * Fires Animator triggers on the player, either by trigger name or by index into Name_Arr.
 */
using UnityEngine;

public class PlayerAnimControl : MonoBehaviour
{
    private Animator Anim;
    public bool IsIdle;
    public string[] Name_Arr;

    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    void Update()
    {
    }

    public void SetAnim(string _Name)
    {
        IsIdle = true;
        Anim.SetTrigger(_Name);
    }

    public void SetAnim(int Index)
    {
        // The index form is clamped into Name_Arr, and it clears IsIdle, where the name form sets
        // it.
        Index = Mathf.Clamp(Index, 0, Name_Arr.Length - 1);
        IsIdle = false;
        Anim.SetTrigger(Name_Arr[Index]);
    }
}
