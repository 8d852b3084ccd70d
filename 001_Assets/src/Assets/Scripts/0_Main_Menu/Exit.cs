/*
 * Quits the app on a second Escape press within about one second, and keeps this object across
 * scene loads so the check works in every scene.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	
	public float ButtonCooler;
	public int ButtonCount;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
		ButtonCooler=1f;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// The first press sets the count to 1 and opens a one-second window. If the window
			// runs out, the count drops back to 0.
			if(ButtonCooler > 0 && ButtonCount == 1)
			{
				Debug.Log("Exit");
				Application.Quit();
			}
			else
			{
				ButtonCooler = 1f;
				ButtonCount ++;
			}
		}
		
		if(ButtonCooler>0)
			ButtonCooler-= 1 * Time.deltaTime;
		else
			ButtonCount = 0;
				
	}
}
