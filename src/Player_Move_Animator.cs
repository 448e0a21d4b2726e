using UnityEngine;

/// <summary>
/// Shows the control hint matching the platform, Android or Windows, and hides the other; on any
/// other platform both keep their scene state. The object then drifts forward along z at 3 units
/// per second.
/// </summary>
public class Player_Move_Animator : MonoBehaviour {

	public GameObject PC_Play_TiShi;
	public GameObject Android_Play_TiShi;
	// Use this for initialization
	void Start () {
	
		//安卓
		if (Application.platform == RuntimePlatform.Android) {
			Android_Play_TiShi.SetActive(true);
			PC_Play_TiShi.SetActive(false);
		}


		//PC 
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer ) 
		{
			PC_Play_TiShi.SetActive(true);
			Android_Play_TiShi.SetActive(false);
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.position += Vector3.forward * Time.deltaTime * 3;
	}
}
