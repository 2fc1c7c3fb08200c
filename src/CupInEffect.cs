/*
 * Pops a cup into view. SetIn shows the vanish effect at the cup and starts a scale from zero up
 * to 1.1 and then back down to 1. After that the component disables itself and plays a sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class CupInEffect : MonoBehaviour
{
    private bool IsIn;
    private Vector3 StartSize = Vector3.zero;
    private Vector3 TargetSize = Vector3.one;

    private int status;
    private float Timer;
    private AudioControl Audio_Control;
    public GameObject DisapperaEffect;

    void Start()
    {
        IsIn = false;
        Timer = 0;
        StartSize = Vector3.zero;
        TargetSize = Vector3.one * 1.1f;
        Audio_Control = FindObjectOfType<AudioControl>();
    }
    void Update()
    {
        if (IsIn)
        {
            // Adding a tenth of Timer each frame makes the growth speed up, so each phase takes
            // less than a second.
            Timer += Time.deltaTime + Timer / 10;
            transform.localScale = Vector3.Lerp(StartSize, TargetSize, Timer);
            if (Timer >= 1)
            {
                if (status == 0)
                {
                    StartSize = TargetSize;
                    TargetSize = Vector3.one;
                    Timer = 0;
                    status++;
                }
                else
                {
                    this.enabled = false;
                    Audio_Control.PlayAudio("packun_eating");
                }
            }
        }
    }
    public void SetIn()
    {
        IsIn = true;
        DisapperaEffect.transform.position = transform.position;
        DisapperaEffect.SetActive(true);
    }
}
