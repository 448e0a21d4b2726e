using UnityEngine;

/// <summary>
/// 在UI 界面显示倒计时道具的种类及时间
/// </summary>
public class SHOW_DaoJU_Time : All_GKDingYi
{
	/// <summary>
	/// The GameObject's name picks which power-up timer this label shows. An unmatched name leaves
	/// the text unchanged.
	/// </summary>
	public UILabel GongYong_Lable;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {


		//XI 的时间
		if (transform.name == "XiCoin_Time_Num") {
			GongYong_Lable.text=All_GKDingYi.XiCoin_Max_Time.ToString();
				}

		// 翻倍的时间
		if (transform.name == "FanBei_Time_Num") {
			GongYong_Lable.text=All_GKDingYi.FanBei_Max_Time.ToString();
		}
		
		// 加跳的时间
		if (transform.name == "JiaJump_Time_Num") {
			GongYong_Lable.text=All_GKDingYi.JiaJump_Max_Time.ToString();
		}

		// 无敌的时间
		if (transform.name == "WuDi_Time_Num") {
			GongYong_Lable.text=All_GKDingYi.WuDi_Max_Time.ToString();
		}
	}
}
