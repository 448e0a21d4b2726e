using UnityEngine;

public class Message_Button : All_GKDingYi {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void MessageButton()
    {
        // The message menu cannot open over the settings menu.
        if (IsSet == false)
        {
            IsMessage = true;
        }
    }
}
