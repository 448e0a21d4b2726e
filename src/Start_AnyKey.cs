/*
 * Loads Map_1 while neither IsSet nor IsMessage is set: on Windows player, editor or web player
 * any key press that is not a mouse button does it from Update, while on Android or iPhone Update
 * only raises IsAndroid and the load waits for AndroidStart.
 */
using UnityEngine;

public class Start_AnyKey : All_GKDingYi {
	private bool IsAndroid = false;

	void Start () {
	}
	
	void Update () {
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			IsAndroid = true;
		}else if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer){
			if(Input.anyKeyDown && !IsSet && !IsMessage	
				&& !Input.GetMouseButtonDown(0)
				&& !Input.GetMouseButtonDown(1)
				&& !Input.GetMouseButtonDown(2)){
				Application.LoadLevel("Map_1");
			}
		}
	}

	public void AndroidStart (){
		if(IsAndroid && !IsSet && !IsMessage){
			Application.LoadLevel("Map_1");
		}
	}
}
