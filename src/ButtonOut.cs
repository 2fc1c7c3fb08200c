using UnityEngine;

public class ButtonOut : MonoBehaviour
{
    private bool IsOut;
    private float Timer;

    void Update()
    {
        if (IsOut)
        {
            // Four times speed makes the shrink take a quarter of a second.
            Timer += Time.deltaTime * 4;
            transform.localScale = Vector3.Lerp(Vector3.one, Vector3.zero, Timer);
            if (Timer >= 1)
            {
                IsOut = false;
                this.gameObject.SetActive(false);
            }
        }
    }

    public void SetOut()
    {
        IsOut = true;
        Timer = 0;
    }
}
