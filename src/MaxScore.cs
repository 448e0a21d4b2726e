/*
 * Once the shared Player_IsOver flag turns true, works out this round's score from Chuan_Mi and
 * Coin_Num, compares it with the PlayerPrefs "MaxScore" record, saves it if higher, and shows the
 * larger value; a one-shot flag keeps this from repeating every frame. With integer division,
 * Chuan_Mi 105 and Coin_Num 12 give 105 + 84 + 12 + 2 = 203.
 */
using UnityEngine;

public class MaxScore : All_GKDingYi
{
    //当前的分数
    public UILabel MaxScore_Lable;

    //保存获取最高分数
    private int Max_Score;

    //保存本轮的分数
    private int DangQian_Score;

    //是否执行断定最高分数
    private bool IsZhiXing_UpDate_Score = true;
    
    // Use this for initialization
    void Start () 
    {
        // Rearmed when the object starts, so the record check runs once per scene load.
        IsZhiXing_UpDate_Score =true;
	}
	
	// Update is called once per frame
	void Update ()
    {
        //当为true的时候执行
        if (Player_IsOver == true)
        {
            //判断，在游戏结束执行一次该（防止每一帧都执行）
            if (IsZhiXing_UpDate_Score == true)
            {
                //将最高分数存到Max_Score中
                Max_Score = PlayerPrefs.GetInt("MaxScore");

                //将记录的玩家米数和金币数存到本轮总分中
                DangQian_Score = Chuan_Mi + (Chuan_Mi * 80 / 100) + (Coin_Num + (Coin_Num * 20 / 100));

                //判断当前的总分是否大于最高记录的分数
                if (DangQian_Score > Max_Score)
                {
                    //储存当前总分到最高分数中
                    PlayerPrefs.SetInt("MaxScore", DangQian_Score);

                    //将最高分数的显示设置为 当前分数
                    MaxScore_Lable.text = DangQian_Score.ToString();
                }
                else
                {
                    //否则将最高分数的显示设置为 之前的分数
                    MaxScore_Lable.text = Max_Score.ToString();                
                }
                
                //等于false，下次不执行
                IsZhiXing_UpDate_Score = false;               
            }
        }
	}
}
