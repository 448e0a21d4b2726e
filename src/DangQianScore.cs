using UnityEngine;

public class DangQianScore : All_GKDingYi {

    //当前的分数
    public UILabel DangQianScore_Lable;

    //记录英雄的分数
    private int DangQian_Score;
	
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        //将记录的玩家米数和金币数存到总分中
        DangQian_Score = Chuan_Mi + (Chuan_Mi * 80 / 100) + (Coin_Num + (Coin_Num * 20 / 100));

        DangQianScore_Lable.text = DangQian_Score.ToString();
	}
}
