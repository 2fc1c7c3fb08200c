/*
 * Plays the first listed clip whose name matches, as a one-shot on the AudioSource it fetches in
 * Start; a name that matches no clip plays nothing.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    public AudioClip[] Clip_Arr;
    private AudioSource Audio_Source;

    void Start()
    {
        Audio_Source = GetComponent<AudioSource>();
    }

    public void PlayAudio(string _Name)
    {
        for (int i = 0; i < Clip_Arr.Length; i++)
        {
            if (Clip_Arr[i].name == _Name)
            {
                Audio_Source.PlayOneShot(Clip_Arr[i]);
                break;
            }
        }
    }
}
