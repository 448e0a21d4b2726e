using UnityEngine;

public class Set_Menu_Exit : All_GKDingYi 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void SetMenuExit()
    {
        // Clearing this stops the sound scripts from saving each frame.
        IsSet = false;
    }
}
