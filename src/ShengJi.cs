/*
 * Drives an upgrade screen from PlayerPrefs. Every frame Update reloads the saved
 * Player_DengJi_Num, the step count Player_DengJi_I and the four slider fills, looks up the cost
 * for that pair, stores it under ShengJi_Coin_Num and shows it, or Max past 12. PlayerShengJi,
 * when the saved AllCoin covers that cost, pays it and advances the first slider still below 1 in
 * the order XiCoin, FanBei, JiaJump, WuDi; filling a slider raises Player_DengJi_Num. Because the
 * fields are overwritten from storage each frame, a change survives only if it is written back.
 */
using UnityEngine;

public class ShengJi : All_GKDingYi {
	public UILabel ShengJi_Coin;
	public UILabel Player_DengJi;
	public UISlider UISlider_WuDi_Num;
	public UISlider UISlider_JiaJump_Num;
	public UISlider UISlider_FanBei_Num;
	public UISlider UISlider_XiCoin_Num;

	/// <summary>
	/// Counts purchases since Player_DengJi_Num last rose; together with it this picks the cost in
	/// Update, and it returns to 0 when a slider fills.
	/// </summary>
	private int Player_DengJi_I;
	/// <summary>
	/// Keeps its last value when the current pair has no table entry, and is the amount
	/// PlayerShengJi deducts.
	/// </summary>
	private int ShengJi_Coin_Num = 100;
	private int Player_DengJi_Num = 1;

	public bool IsCeShi = true;
	
	void Start () {
		
	}
	
	void Update () {
		Player_DengJi_Num = PlayerPrefs.GetInt("Player_DengJi_Num");
		// GetInt returns 0 for a missing key, so a first run stores and reads back 1.
		if(Player_DengJi_Num <= 0){
			PlayerPrefs.SetInt("Player_DengJi_Num",1);
			Player_DengJi_Num = PlayerPrefs.GetInt("Player_DengJi_Num");
		}
		
		if(Player_DengJi_Num <= 12){
			Player_DengJi.text = Player_DengJi_Num.ToString();
		}else{
			Player_DengJi.text = "Max";
		}
		Player_DengJi_I = PlayerPrefs.GetInt("Player_DengJi_I");
		UISlider_XiCoin_Num.value = PlayerPrefs.GetFloat("UISlider_XiCoin_Num");
		UISlider_FanBei_Num.value = PlayerPrefs.GetFloat("UISlider_FanBei_Num");
		UISlider_JiaJump_Num.value = PlayerPrefs.GetFloat("UISlider_JiaJump_Num");
		UISlider_WuDi_Num.value = PlayerPrefs.GetFloat("UISlider_WuDi_Num");

		// Each Player_DengJi_Num lists one cost per purchase its slider needs: at 2 FanBei fills
		// in three 0.3355 steps (1.0065), so steps 0-2 cost 210, 300 and 400; at 3, step 2 costs
		// 600.
		if(Player_DengJi_Num <= 1){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 100;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 200;
			}
			// PlayerShengJi compares the saved AllCoin against this stored cost.
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 2){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 210;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 300;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 400;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 3){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 410;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 500;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 600;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 700;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 4){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 710;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 800;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 900;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 1000;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 5){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 1050;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 1100;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 1200;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 6){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 1250;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 1400;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 1600;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 1800;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 7){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 1850;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 2000;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 2200;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 2400;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 4){
				ShengJi_Coin_Num = 2600;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 8){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 2650;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 2800;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 3000;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 3200;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 4){
				ShengJi_Coin_Num = 3400;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 9){
			// Costs at 9 restart below those at 8: 1150 against 2650 to 3400.
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 1150;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 1200;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 1300;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 1400;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 10){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 1450;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 1600;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 1800;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 2000;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 4){
				ShengJi_Coin_Num = 2200;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 11){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 2250;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 2400;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 2600;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 2800;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 4){
				ShengJi_Coin_Num = 3000;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}else if(Player_DengJi_Num == 12){
			if(PlayerPrefs.GetInt("Player_DengJi_I") == 0){
				ShengJi_Coin_Num = 3250;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 1){
				ShengJi_Coin_Num = 3400;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 2){
				ShengJi_Coin_Num = 3600;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 3){
				ShengJi_Coin_Num = 3800;
			}else if(PlayerPrefs.GetInt("Player_DengJi_I") == 4){
				ShengJi_Coin_Num = 4000;
			}
			PlayerPrefs.SetInt("ShengJi_Coin_Num",ShengJi_Coin_Num);
		}
		// Values above 12 match no table branch and show Max instead of the last cost.
		if(Player_DengJi_Num <= 12){
			ShengJi_Coin.text = ShengJi_Coin_Num.ToString();
		}else{
			ShengJi_Coin.text = "Max";
		}
	}

	/// <summary>
	/// Does nothing unless saved AllCoin reaches the stored cost. Step sizes shrink over the bands
	/// 1-4, 5-8 and 9-12, so XiCoin, for example, needs 2, 3 or 4 purchases in those bands.
	/// </summary>
	public void PlayerShengJi(){
		if(PlayerPrefs.GetInt("AllCoin") >= PlayerPrefs.GetInt("ShengJi_Coin_Num")){
			// Only the first slider below 1 in this chain moves per call, so the sliders fill one
			// after another.
			if(UISlider_XiCoin_Num.value < 1){
				if(Player_DengJi_Num <= 4){
					UISlider_XiCoin_Num.value += 0.5f;
				}else if(Player_DengJi_Num <= 8){
					// Three steps give 1.0065, so the third purchase crosses 1.
					UISlider_XiCoin_Num.value += 0.3355f;
				}else if(Player_DengJi_Num <= 12){
					UISlider_XiCoin_Num.value += 0.25f;
				}

				// A full slider raises Player_DengJi_Num, zeroes the step count and adds one to
				// XiCoin_Max_Time; otherwise the step count grows by one.
				if(UISlider_XiCoin_Num.value >= 1){
					Player_DengJi_I = 0;
					Player_DengJi_Num += 1;
					PlayerPrefs.SetInt("XiCoin_Max_Time",PlayerPrefs.GetInt("XiCoin_Max_Time") + 1);
				}else{
					Player_DengJi_I += 1;
				}
				// Slider, Player_DengJi_Num, step count and coins are saved together; AllCoin
				// drops by the cost Update last computed.
				PlayerPrefs.SetFloat("UISlider_XiCoin_Num",UISlider_XiCoin_Num.value);
				PlayerPrefs.SetInt("Player_DengJi_Num",Player_DengJi_Num);
				PlayerPrefs.SetInt("Player_DengJi_I",Player_DengJi_I);
				PlayerPrefs.SetInt("AllCoin",PlayerPrefs.GetInt("AllCoin") - ShengJi_Coin_Num);
			}else if(UISlider_FanBei_Num.value < 1){
				if(Player_DengJi_Num <= 4){
					UISlider_FanBei_Num.value += 0.3355f;
				}else if(Player_DengJi_Num <= 8){
					UISlider_FanBei_Num.value += 0.25f;
				}else if(Player_DengJi_Num <= 12){
					UISlider_FanBei_Num.value += 0.2f;
				}

				// Same pattern as XiCoin, adding one to FanBei_Max_Time when this slider fills.
				if(UISlider_FanBei_Num.value >= 1){
					Player_DengJi_I = 0;
					Player_DengJi_Num += 1;
					PlayerPrefs.SetInt("FanBei_Max_Time",PlayerPrefs.GetInt("FanBei_Max_Time") + 1);
				}else{
					Player_DengJi_I += 1;
				}
				PlayerPrefs.SetFloat("UISlider_FanBei_Num",UISlider_FanBei_Num.value);
				PlayerPrefs.SetInt("Player_DengJi_Num",Player_DengJi_Num);
				PlayerPrefs.SetInt("Player_DengJi_I",Player_DengJi_I);
				PlayerPrefs.SetInt("AllCoin",PlayerPrefs.GetInt("AllCoin") - ShengJi_Coin_Num);
			}else if(UISlider_JiaJump_Num.value < 1){
				if(Player_DengJi_Num <= 4){
					// JiaJump needs four 0.25 steps up to 4, then five 0.2 steps.
					UISlider_JiaJump_Num.value += 0.25f;
				}else if(Player_DengJi_Num <= 8){
					UISlider_JiaJump_Num.value += 0.2f;
				}else if(Player_DengJi_Num <= 12){
					UISlider_JiaJump_Num.value += 0.2f;
				}

				// Filling it adds one to JiaJump_Max_Time and raises Player_DengJi_Num.
				if(UISlider_JiaJump_Num.value >= 1){
					Player_DengJi_I = 0;
					Player_DengJi_Num += 1;
					PlayerPrefs.SetInt("JiaJump_Max_Time",PlayerPrefs.GetInt("JiaJump_Max_Time") + 1);
				}else{
					Player_DengJi_I += 1;
				}
				PlayerPrefs.SetFloat("UISlider_JiaJump_Num",UISlider_JiaJump_Num.value);
				PlayerPrefs.SetInt("Player_DengJi_Num",Player_DengJi_Num);
				PlayerPrefs.SetInt("Player_DengJi_I",Player_DengJi_I);
				PlayerPrefs.SetInt("AllCoin",PlayerPrefs.GetInt("AllCoin") - ShengJi_Coin_Num);
			}else if(UISlider_WuDi_Num.value < 1){
				if(Player_DengJi_Num <= 4){
					// WuDi is last in the chain, so when it fills at 4, 8 or 12 all four sliders
					// are full.
					UISlider_WuDi_Num.value += 0.25f;
				}else if(Player_DengJi_Num <= 8){
					UISlider_WuDi_Num.value += 0.2f;
				}else if(Player_DengJi_Num <= 12){
					UISlider_WuDi_Num.value += 0.2f;
				}

				// Adds one to WuDi_Max_Time and raises Player_DengJi_Num, e.g. from 4 to 5.
				if(UISlider_WuDi_Num.value >= 1){
					Player_DengJi_I = 0;
					Player_DengJi_Num += 1;
					PlayerPrefs.SetInt("WuDi_Max_Time",PlayerPrefs.GetInt("WuDi_Max_Time") + 1);
				}else{
					Player_DengJi_I += 1;
				}
				PlayerPrefs.SetFloat("UISlider_WuDi_Num",UISlider_WuDi_Num.value);
				PlayerPrefs.SetInt("Player_DengJi_Num",Player_DengJi_Num);
				PlayerPrefs.SetInt("Player_DengJi_I",Player_DengJi_I);
				PlayerPrefs.SetInt("AllCoin",PlayerPrefs.GetInt("AllCoin") - ShengJi_Coin_Num);
			}else if(PlayerPrefs.GetInt("Player_DengJi_Num") < 12){
				// All four fills are cleared, then XiCoin gets the first step of the current band,
				// so this call counts as a purchase: at 5 it saves 0.3355 and step count 1. The
				// slider fields still show full until Update reloads them next frame.
				PlayerPrefs.SetFloat("UISlider_XiCoin_Num",0);
				PlayerPrefs.SetFloat("UISlider_FanBei_Num",0);
				PlayerPrefs.SetFloat("UISlider_JiaJump_Num",0);
				PlayerPrefs.SetFloat("UISlider_WuDi_Num",0);
				
				if(PlayerPrefs.GetInt("Player_DengJi_Num") <= 4){
					PlayerPrefs.SetFloat("UISlider_XiCoin_Num",0.5f);
				}else if(PlayerPrefs.GetInt("Player_DengJi_Num") <= 8){
					PlayerPrefs.SetFloat("UISlider_XiCoin_Num",0.3355f);
				}else if(PlayerPrefs.GetInt("Player_DengJi_Num") <= 12){
					PlayerPrefs.SetFloat("UISlider_XiCoin_Num",0.25f);
				}
				PlayerPrefs.SetInt("Player_DengJi_I",Player_DengJi_I + 1);
				PlayerPrefs.SetInt("AllCoin",PlayerPrefs.GetInt("AllCoin") - ShengJi_Coin_Num);
			}
		}
	}
}
