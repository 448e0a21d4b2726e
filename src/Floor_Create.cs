/*
 * Lays ten floor segments 32 units apart along z, then moves any segment that falls 32 units
 * behind the player to the next free slot ahead; on Map_3 it also places one random prefab from
 * DaoJu_List on the segments in turn. Through the base class it raises Floor_IsOk once the ten
 * exist, sets Player_OkGo from whether the player has reached z = 0, and stops everything while
 * Player_IsOver is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Floor_Create : All_GKDingYi {
	private int i;
	private int j;
	private int m;
	
	public Transform Floor_Parent;
	public Transform DaoJu_Parent;
	public Transform Player_Position;
	
	public Transform[] DaoJu_List;

	private bool IsDaoJu;
	private bool Is_i_Jia;
	
	public GameObject Floor;
	
	private List<GameObject> Floor_Position_List = new List<GameObject>();
	
	private int n = 9;
	
	private bool IsShiLiHua = true;
	private bool Is_m_Jia = true;
	
	void Start () {
	}

	void Update () {
		// Zeroing i makes the next CreateRoad call instantiate a fresh set of ten segments.
		if(Player_IsOver){
			i = 0;
			Is_m_Jia = true;
			return;
		}

		if(Application.loadedLevelName == "Map_2"){
			
		}else if(Application.loadedLevelName == "Map_3"){
			CreateDaoJu();
		}

		CreateRoad();
	}
	
	[ContextMenu("CreateRoad")]
	public void CreateRoad (){
			
		while(i < 10){
			GameObject Floor_Position = Instantiate(Floor) as GameObject;
			Floor_Position.transform.parent = Floor_Parent;
			Floor_Position.transform.position = Vector3.forward * i * 32;
			Floor_Position_List.Add(Floor_Position);

			if(i == 3){
				IsDaoJu = true;
			}
			i += 1;
		}
		
		if(i >= 10){
			Floor_IsOk = true;
			Floor_Loop();
		}

		if(Player_Position.position.z >= 0){
			Player_OkGo = true;
		}else{
			Player_OkGo = false;
		}
	}
	
	private void Floor_Loop (){
		while(j < 10){
			// Example: player at z = 100 and i = 10, so a segment at z = 64 (not above 68) moves
			// to z = 320 and i becomes 11.
			if(Floor_Position_List[j].transform.position.z <= Player_Position.position.z - 32){
				Floor_Position_List[j].transform.position = Vector3.forward * i * 32;
				i += 1;
				Is_i_Jia = true;
			}
			j += 1;
		}
		
		if(j == 10){
			j = 0;
		}
	}

	/// <summary>
	/// Places at most one prefab per frame at Floor_Position_List[m+1]; first m runs 0 to 8,
	/// covering entries 1 to 9, then m is set to -2, and after each recycled segment m steps on,
	/// wrapping from 8 to -1, so entries 0 to 9 are used in a cycle.
	/// </summary>
	private void CreateDaoJu (){
		if(IsDaoJu){
			if(IsShiLiHua){
				if(!Is_m_Jia){
					IsShiLiHua = false;
				}

				int DaoJu_Random_Num;
	
				// Range excludes its upper bound, so draws fall in 0-4 or 5-9; the chance of 5-9
				// grows from none below z 500 to half, then nine in ten, then every draw past z
				// 1500.
				if(Player_Position.position.z < 500){
					DaoJu_Random_Num = UnityEngine.Random.Range(0,5);
				}else if(Player_Position.position.z < 1000){
					int Next_DaoJu_Random_Num = UnityEngine.Random.Range(0,2);
					if(Next_DaoJu_Random_Num == 0){
						DaoJu_Random_Num = UnityEngine.Random.Range(0,5);
					}else{
						DaoJu_Random_Num = UnityEngine.Random.Range(5,10);
					}
				}else if(Player_Position.position.z < 1500){
					int Next_DaoJu_Random_Num = UnityEngine.Random.Range(0,10);
					if(Next_DaoJu_Random_Num == 0){
						DaoJu_Random_Num = UnityEngine.Random.Range(0,5);
					}else{
						DaoJu_Random_Num = UnityEngine.Random.Range(5,10);
					}
				}else{
					DaoJu_Random_Num = UnityEngine.Random.Range(5,10);
				}
	
				Transform DaoJu_Position = Instantiate(DaoJu_List[DaoJu_Random_Num]) as Transform;
				
				DaoJu_Position.position = Floor_Position_List[m+1].transform.position;
				
				DaoJu_Position.parent = DaoJu_Parent;
			}

			if(Is_m_Jia){
				if(m < n){
					IsShiLiHua = true;
					m += 1;
				}



				if(m >= n){
					IsShiLiHua = false;
					
					Is_m_Jia = false;

					m = -2;
				}
			}else if(Is_i_Jia){
				Is_i_Jia = false;

				IsShiLiHua = true;


				if(m >= 8){
					m = -1;
				}else{
					m += 1;
				}
			}
		}
	}
}
