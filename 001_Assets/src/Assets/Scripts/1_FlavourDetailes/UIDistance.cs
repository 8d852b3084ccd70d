using UnityEngine;
using UnityEngine.UI;

public class UIDistance: MonoBehaviour {
	
	public static int Distance;
	
	// Use this for initialization
	void Start () {
		// Resets the shared static distance each time this scene starts.
		Distance = 0;
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Text>().text = Distance.ToString();	
	}
}
