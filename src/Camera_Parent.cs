/*
 * Each frame, once Player_Position is at z = 0 or beyond, eases the camera toward Player_Parent by
 * moving each axis its remaining gap times a gain times frame time.
 */
using UnityEngine;

public class Camera_Parent : MonoBehaviour {

	public Transform Player_Parent;
	public Transform Player_Position;

	void Start () {
	}
	
	void Update () {

		if(Player_Position.position.z >= 0){

			float Camera_Vector_x = (Player_Parent.position.x - transform.position.x)*4 * Time.deltaTime;
			transform.position += new Vector3(Camera_Vector_x,0,0);
			
			float Camera_Vector_y = (Player_Parent.position.y - transform.position.y)*4 * Time.deltaTime;
			transform.position += new Vector3(0,Camera_Vector_y,0);
			
			// Z uses gain 5 rather than 4; at 60 fps a 10-unit z gap closes by about 0.83 in one
			// frame.
			float Camera_Vector_z = (Player_Parent.position.z - transform.position.z)*5 * Time.deltaTime;
			transform.position += new Vector3(0,0,Camera_Vector_z);
		}
	}
}
