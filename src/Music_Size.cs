/*
 * While settings are open, loads the saved "AllSound" volume into the scroll bar once, then stores
 * the bar's value every frame.
 */
using UnityEngine;

public class Music_Size : All_GKDingYi
{
    //音量大小按钮
    public UIScrollBar All_Music_Size;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (IsSet == true)
        {
            // Without this one-time guard the saved value would overwrite the player's drag each
            // frame.
            if (IsDuQu_Sound_DaXiao == false)
            {
                All_Audio_Num = PlayerPrefs.GetFloat("AllSound", All_Audio_Num);

                All_Music_Size.value = All_Audio_Num;

                IsDuQu_Sound_DaXiao = true;
            }

            All_Audio_Num = All_Music_Size.value;

            PlayerPrefs.SetFloat("AllSound", All_Audio_Num);
        }
    }
}
