/*
 * While the settings panel is open, reads the saved "BJ_Sound" value into the TweenAlpha target
 * once, then saves that target back every frame.
 */
using UnityEngine;

public class Music_BJ : All_GKDingYi
{
    public GameObject Audio_BJ;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (IsSet ==true)
        {
            if (IsDuQu_BJ_ONOFF == false)
            {
                // Keeps the current value when no key is saved yet.
                Audio_BJ_Num = PlayerPrefs.GetInt("BJ_Sound", Audio_BJ_Num);

                Audio_BJ.GetComponent<TweenAlpha>().to = Audio_BJ_Num;

                IsDuQu_BJ_ONOFF = true;
            }


            Audio_BJ_Num = (int)Audio_BJ.GetComponent<TweenAlpha>().to;

            PlayerPrefs.SetInt("BJ_Sound", Audio_BJ_Num);
        }
	}

}
