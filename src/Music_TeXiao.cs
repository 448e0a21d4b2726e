/*
 * While settings are open, reads the saved "TeXiao_Sound" value into the sound-effect TweenAlpha
 * target once, then saves that target back each frame.
 */
using UnityEngine;

public class Music_TeXiao : All_GKDingYi
{
    public GameObject Audio_TeXiao;

	// Use this for initialization
	void Start ()
    {
	
	}

    // Update is called once per frame
    void Update()
    {
        if (IsSet == true)
        {
            if (IsDuQu_TeXiao_ONOFF == false)
            {
                Audio_TeXiao_Num = PlayerPrefs.GetInt("TeXiao_Sound", Audio_TeXiao_Num);

                Audio_TeXiao.GetComponent<TweenAlpha>().to = Audio_TeXiao_Num;

                IsDuQu_TeXiao_ONOFF = true;
            }

            // The int cast drops any fraction of the float tween target before saving.
            Audio_TeXiao_Num = (int)Audio_TeXiao.GetComponent<TweenAlpha>().to;

            PlayerPrefs.SetInt("TeXiao_Sound", Audio_TeXiao_Num);
        }
    }

}
