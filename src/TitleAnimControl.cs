using UnityEngine;

public class TitleAnimControl : MonoBehaviour
{
    private Animator TilteAnim;
    void Start()
    {
        TilteAnim = GetComponent<Animator>();
    }
    void Update()
    {
    }
    /// <summary>
    /// The Animator controller must have a trigger named "Out".
    /// </summary>
    public void OutAnim()
    {
        TilteAnim.SetTrigger("Out");
    }
}
