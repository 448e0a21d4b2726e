using UnityEngine;

public class Message_Menu_Exit : All_GKDingYi
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void MessageMenuExit()
    {
        // Closing needs no check; it only clears the flag.
        IsMessage = false;
    }

}
