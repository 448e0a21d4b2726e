using UnityEngine;

public class Delete_JiLv : MonoBehaviour
{
    //获取最高分数和米数
    public UILabel MaxScore_Lable;
    public UILabel MaxMi_Lable;

    // Use this for initialization
    void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Clears both saved records and updates the shown labels at once.
    /// </summary>
    public void DeleteJiLv()
    {
        //将最高米数设置为0
        PlayerPrefs.SetInt("Max_Mi",0);

        //将最高分数设置为0
        PlayerPrefs.SetInt("MaxScore", 0);

        //修改显示数据
        MaxScore_Lable.text = "0";
        MaxMi_Lable.text = "0";
    }
}
