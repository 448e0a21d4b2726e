/*
 * Plays the game-over sound once per game over. Each frame after Player_IsOver it loads clip 2 and
 * the stored volume, and IsBoFang blocks repeats until the flag clears.
 */
using UnityEngine;

public class Audio : All_GKDingYi
{
    public AudioSource TeXiao_Source;
    public AudioClip[] Sound;

    bool IsBoFang;

    void Start()
    {
        Audio_TeXiao_Num = PlayerPrefs.GetInt("TeXiao_Sound", Audio_TeXiao_Num);
    }

    void Update()
    {
        if (Player_IsOver)
        {
            TeXiao_Source.clip = Sound[2];
            TeXiao_Source.volume = PlayerPrefs.GetFloat("AllSound", All_Audio_Num);
            if (!IsBoFang)
            {
                if (Audio_TeXiao_Num == 1)
                {
                    TeXiao_Source.Play();
                }

                IsBoFang = true;
            }
        }
        else
        {
            IsBoFang = false;
        }
    }
}
