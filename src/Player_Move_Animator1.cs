using UnityEngine;

public class Player_Move_Animator1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The object moves forward 3 units per second, independent of frame rate.
		transform.position += Vector3.forward * Time.deltaTime * 3;
	}
}
