using UnityEngine;

public class Set_Button : All_GKDingYi 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    public void SetButton()
    {
        // Settings stay closed while the message menu is open, so only one shows at a time.
        if (IsMessage == false)
        { 
            IsSet = true;
        }
    }
}
