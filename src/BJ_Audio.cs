/*
 * Applies the stored AllSound volume to the music every frame and stops it while Audio_BJ_Num is 0
 * or below.
 */
using UnityEngine;

public class BJ_Audio : All_GKDingYi
{
    public AudioSource Source_BJ;

    void Start()
    {
    }

    void Update()
    {
        Source_BJ.volume = PlayerPrefs.GetFloat("AllSound", All_Audio_Num);
        if (Audio_BJ_Num <= 0)
        {
            Source_BJ.Stop();
        }
    }
}
