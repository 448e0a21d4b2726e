/*
 * StartButton resets the shared run state (speed 6, four timers -1, Coin_Num 0), then loads Map_3
 * if saved IsJiaoXue_OK is 1, else Map_2.
 */
using UnityEngine;

public class Start_Button : All_GKDingYi {
	void Start () {
	
	}
	
	void Update () {
	}

	public void StartButton (){

		IsJiaoXue_OK = PlayerPrefs.GetInt("IsJiaoXue_OK");
		Player_IsOver = false;
		ForWard_Speed = 6f;
		JiaJump_Time = -1;
		XiCoin_Time = -1;
		FanBei_Time = -1;
		WuDi_Time = -1;
		Coin_Num = 0;

		if(IsJiaoXue_OK == 1){
			Application.LoadLevel("Map_3");
		}else{
			Application.LoadLevel("Map_2");
		}
	}
}
