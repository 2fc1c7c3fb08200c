using UnityEngine;

public class BallAnimControl : MonoBehaviour
{
    private Animator BallAnim;
    private MainControl Main_Control;
    void Start()
    {
        BallAnim = GetComponent<Animator>();
        Main_Control = FindObjectOfType<MainControl>();
    }
    /// <summary>
    /// The Animator controller must have a trigger named "Play". The cups follow at the same
    /// 0.25 second step they keep between each other.
    /// </summary>
    public void PlayAnim()
    {
        BallAnim.SetTrigger("Play");
        Main_Control.StartCoroutine(Main_Control.CupInAnim(0.25f));
    }
}
