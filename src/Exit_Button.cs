using UnityEngine;

public class Exit_Button : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	}

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Button handler; Application.Quit has no effect in the editor.
    /// </summary>
    public void ExitButton()
    {
        Application.Quit();
    }

}
