using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays six Floor copies 32 units apart along z, then recycles them: any piece 96 or more units
/// behind the player moves to the next slot ahead. i holds the next slot index and j the scan
/// position.
/// </summary>
public class Floor_Move : All_GKDingYi {

	public Transform Floor_Parent;
	public Transform Player_Position;
	public GameObject Floor;
	
	private int i;
	private int j;

	
	private List<GameObject> Floor_Position_List = new List<GameObject> ();
	
	
	#region 类方法
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{

		CreateRoad ();
	}

	

	[ContextMenu("CreateRoad")]
	public void CreateRoad()
	{
		while (i < 6)
		{
			GameObject roadPrefab = Instantiate(Floor) as GameObject;
			roadPrefab.transform.parent = Floor_Parent;
			roadPrefab.transform.position = Vector3.forward * i * 32;
			
			Floor_Position_List.Add(roadPrefab);
			
			i++;
		}
		
		if (i >= 6)
		{
			Floor_Loop ();
		}
	} 
	
	
	private void Floor_Loop()
	{
		while (j < 6)
		{
			if (Floor_Position_List[j].transform.position.z <= Player_Position.position.z - 96)
			{
				// Example: with i at 6, the piece at z 0 moves once the player reaches z 96,
				// landing at 6 * 32 = 192.
				Floor_Position_List[j].transform.position = Vector3.forward * i * 32;
				i++;
			}
			j++;
		}
		
		if (j == 6)
		{
			j = 0;
		}
	}
	#endregion
}
