/*
 * Each frame reloads the saved AllCoin total into the shared field and label.
 */
using UnityEngine;

public class All_Coin : All_GKDingYi {
	public UILabel All_JinBi_Lable;

	void Start () {
	}
	
	void Update () {

		All_Coin_Num = PlayerPrefs.GetInt("AllCoin",All_Coin_Num);
		All_JinBi_Lable.text = All_Coin_Num.ToString();
	}
}
