using UnityEngine;

/// <summary>
/// Forces the main camera to a fixed 16:9 aspect whatever the device screen is.
/// </summary>
public class bgMultiRes : MonoBehaviour {
	
	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
		
		Camera.main.aspect=1.7777778f; //16:9 screen
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
