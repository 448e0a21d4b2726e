/*
 * Each frame, until Player_IsOver is set, tints each of four TweenColor targets red while its
 * matching timer is between 0 and 3 inclusive, and white otherwise.
 */
using UnityEngine;

public class DaoJu_Color : All_GKDingYi {
	public TweenColor[] Daoju_TweenColor;
	
	void Start () {
	
	}

	void Update () {
		if(Player_IsOver){
			return;
		}
		
		// Start_Button resets these timers to -1, which the lower bound keeps white.
		if(JiaJump_Time <= 3 && JiaJump_Time >= 0){
			Daoju_TweenColor[0].to = Color.red;
		}else{
			Daoju_TweenColor[0].to = Color.white;
		}
		
		if(XiCoin_Time <= 3 && XiCoin_Time >= 0){
			Daoju_TweenColor[1].to = Color.red;
		}else{
			Daoju_TweenColor[1].to = Color.white;
		}
		
		if(FanBei_Time <= 3 && FanBei_Time >= 0){
			Daoju_TweenColor[2].to = Color.red;
		}else{
			Daoju_TweenColor[2].to = Color.white;
		}
		
		if(WuDi_Time <= 3 && WuDi_Time >= 0){
			Daoju_TweenColor[3].to = Color.red;
		}else{
			Daoju_TweenColor[3].to = Color.white;
		}
	}
}
