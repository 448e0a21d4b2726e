using UnityEngine;

public class FanHui_Map1 : All_GKDingYi
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shared static state is reset after the load call so the new run starts clean.
    /// </summary>
    public void FanHuiMap1()
    {
        Application.LoadLevel("Map_1");

        Player_IsOver = false;

        // -1 marks each timed power-up as inactive.
        JiaJump_Time = -1;

        XiCoin_Time = -1;

        FanBei_Time = -1;

        WuDi_Time = -1;

        Coin_Num = 0;
    }

}
