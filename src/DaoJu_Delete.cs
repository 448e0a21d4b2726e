/*
 * Destroys this object once it is more than 32 units behind the object named Player on z.
 */
using UnityEngine;

public class DaoJu_Delete : MonoBehaviour {
	private GameObject Player_Position;
	
	void Start () {
	}

	void Update () {
		Player_Position = GameObject.Find("Player");
		if(transform.position.z < Player_Position.transform.position.z - 32){
			Destroy(gameObject);
		}
	}
}
