using UnityEngine;

public class MaxMi : All_GKDingYi
{
    //当前的米数条对象
    public UILabel MaxMi_Lable;

    //保存获取最高米数
    private int Max_Mi;

    //是否执行断定最高分数
    private bool IsZhiXing_UpDate_Mi = true;
    
    // Use this for initialization
    void Start () 
    {
        // Rearmed on scene start so each run saves its record once.
        IsZhiXing_UpDate_Mi = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        //判断游戏是否结束，
        if (Player_IsOver == true)
        {
            //在游戏结束后才是否执行
            if (IsZhiXing_UpDate_Mi == true)
            {
                //将最高米数存到Max_Mi中
                Max_Mi = PlayerPrefs.GetInt("Max_Mi");

                //判断本次的米数是否大于最高的米数
                if (Chuan_Mi > Max_Mi)
                {
                    // Only a strictly greater distance replaces the record; a tie keeps the old
                    // value.
                    PlayerPrefs.SetInt("Max_Mi", Chuan_Mi);

                    //是将最高米数的显示设置为 本轮的米数
                    MaxMi_Lable.text = Chuan_Mi.ToString();
                }
                else
                {
                    //否则将最高米数的显示设置为 之前的米数
                    MaxMi_Lable.text = Max_Mi.ToString();  
                }
                
                //设置为false，下次不执行
                IsZhiXing_UpDate_Mi = false;
            }
        }
	}
}
