/*
 * Plays the logo splash. The logo flips between two sprites every 0.3 seconds while a black mask
 * fades out, holds for 3.5 seconds, fades back in and holds again, then the main scene loads and
 * the music starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoControl : MonoBehaviour
{
    public Image MaskImage;
    public Image LogoImage;
    public Sprite[] LogoAnimImage;
    public int AnimIndex;
    public float MaskTimer;
    public float AnimTimer;
    public float Timer;
    private bool IsFadeOut;

    public AudioSource BGM;
    void Start()
    {
        IsFadeOut = false;
    }

    void Update()
    {
        AnimTimer += Time.deltaTime;
        MaskTimer += Time.deltaTime;
        if (AnimTimer > 0.3f)
        {
            AnimTimer = 0;
            AnimIndex++;
            // Only the first two sprites are used, so LogoAnimImage needs at least two.
            if (AnimIndex > 1)
            {
                AnimIndex = 0;
            }
            LogoImage.sprite = LogoAnimImage[AnimIndex];
        }
        if (!IsFadeOut)
        {
            MaskImage.color = Color.Lerp(Color.black, Color.clear, MaskTimer);

        }
        else
        {
            MaskImage.color = Color.Lerp(Color.clear, Color.black, MaskTimer);

        }
        // Hold time counts only after the current fade has finished. The first pass switches to
        // fading out, and the second leaves the splash, about nine seconds in total.
        if (MaskTimer >= 1)
        {
            Timer += Time.deltaTime;

            if (Timer >= 3.5f)
            {
                if (!IsFadeOut)
                {
                    IsFadeOut = true;
                    MaskTimer = 0;
                    Timer = 0;
                }
                else
                {
                    ChangeToMain();
                    BGM.Play();
                    this.enabled = false;
                }

            }
        }


    }
    public void ChangeToMain()
    {
        Application.LoadLevel(1);
    }

}
