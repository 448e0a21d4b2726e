using UnityEngine;

public class Start_Game : All_GKDingYi {
	void Start () {
	
	}
	
	void Update () {
	}

	/// <summary>
	/// Start_Button's reset but for Player_IsOver, which the game-over buttons clear, and it also
	/// clears IsStop.
	/// </summary>
	public void StartGame (){

		IsStop = false;

		IsJiaoXue_OK = PlayerPrefs.GetInt("IsJiaoXue_OK");
		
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
