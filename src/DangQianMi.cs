using UnityEngine;

public class DangQianMi : All_GKDingYi
{
    //当前的米数条对象
    public UILabel DangQianMi_Lable;
    
    //记录英雄的米数条据
    private int DangQian_Mi;

    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Copied each frame from the shared distance so the label follows the run.
        DangQian_Mi = Chuan_Mi;

        DangQianMi_Lable.text = DangQian_Mi.ToString();
	}
}
