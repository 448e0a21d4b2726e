using UnityEngine;

public class FanHui_Map0 : MonoBehaviour
{
    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {

    }

    public void FanHuiMap0()
    {
        // Button handler that reloads the first map scene.
        Application.LoadLevel("Map_0");

        // Leaving the game-over panel ends the game over, as FanHui_Map1 does.
        All_GKDingYi.Player_IsOver = false;
    }
}
