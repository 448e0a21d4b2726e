using UnityEngine;

/// <summary>
/// 显示游戏结束时的UI 界面
/// </summary>
public class Over_UI : All_GKDingYi {

	public GameObject OverUI;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The panel is synced every frame, so it hides again as soon as Player_IsOver clears.
		if (Player_IsOver) {
			OverUI.SetActive(true);
				} else {
			OverUI.SetActive(false);
		}
	}
}
