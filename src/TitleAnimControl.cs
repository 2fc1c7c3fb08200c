/*
 * Plays the title's exit animation by firing the Out trigger when MainControl.PlayButtonClick
 * calls OutAnim.
 */
using UnityEngine;

public class TitleAnimControl : MonoBehaviour
{
    private Animator TitleAnim;
    void Start()
    {
        TitleAnim = GetComponent<Animator>();
    }
    void Update()
    {
    }
    public void OutAnim()
    {
        TitleAnim.SetTrigger("Out");
    }
}
