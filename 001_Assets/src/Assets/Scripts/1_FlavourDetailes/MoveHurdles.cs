/*
 * Scrolls this hurdle left each frame at a speed tied to the shared distance count: 3 units/s up
 * to 100, 4 up to 200, and 5 beyond.
 */
using UnityEngine;

public class MoveHurdles : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// For example, at distance 150 the middle band applies, so the hurdle moves 4 × 0.016 ≈
		// 0.064 units in a 60 fps frame.
		if (UIDistance.Distance <= 100) {
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x 
														 	- 3 * Time.deltaTime, 
														 	gameObject.transform.position.y, 
														 	gameObject.transform.position.z);
		} 
		else if (UIDistance.Distance > 100 && UIDistance.Distance <= 200) {
			gameObject.transform.position = new Vector3 (
							gameObject.transform.position.x - 4 * Time.deltaTime, 
							gameObject.transform.position.y, 
							gameObject.transform.position.z);
		} else if (UIDistance.Distance > 200) {
			gameObject.transform.position = new Vector3 (
							gameObject.transform.position.x - 5 * Time.deltaTime, 
							gameObject.transform.position.y, 
							gameObject.transform.position.z);
		}
	}
}
