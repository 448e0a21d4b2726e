/*
 * When the player enters its trigger, it sets IsStop, saves "IsJiaoXue_OK" as 1 in PlayerPrefs and
 * loads scene "Map_3".
 */
using UnityEngine;

/*
 * 教学提示：跳跃界面
 * */
public class TiShi_Box_5 : All_GKDingYi
{
    public GameObject JiFenBan;

    //相对应的样式
    private int TiShi_Num;

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        if (IsStop == true)
        {
            // Step 5 has no dismiss input here; the scene load ends it.
            if (TiShi_Num == 5)
            {
                
            }
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            TiShi_Num = 5;

            IsStop = true;

            PlayerPrefs.SetInt("IsJiaoXue_OK", 1);

            Application.LoadLevel("Map_3");
        }
    }

}
