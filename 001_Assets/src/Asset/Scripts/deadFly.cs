using UnityEngine;

public class deadFly : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the dead sprite at y -3 or higher so it stays on screen.
		if(transform.position.y < -3)
			transform.position = new Vector2(transform.position.x,-3);
	}
}
