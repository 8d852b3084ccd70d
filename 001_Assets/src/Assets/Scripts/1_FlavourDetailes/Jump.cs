/*
 * Player controller for the runner. A touch while grounded launches a jump and adds one distance
 * point. Hitting an enemy ends the run, and a score trigger lands the player again. The static
 * flags are shared with the hurdle and button scripts.
 */
using UnityEngine;

public class Jump : MonoBehaviour {
	
	public static bool IsGameOver;
	public Vector2 jumpForce = new Vector2 (0, 200);
	
	public static bool IsGrounded;
	public GameObject GameOver;
	public GameObject Congrates;
	
	// Use this for initialization
	void Start () {
		IsGameOver = false;
		IsGrounded = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == (TouchPhase.Began)) {
			
			if (IsGrounded) {
				
				// Clearing velocity first gives every jump the same height.
				GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
				GetComponent<Rigidbody2D> ().AddForce (jumpForce);
				IsGrounded = false;
				// The animation freezes in mid-air and resumes on landing.
				gameObject.GetComponent<Animator> ().speed = 0;
				UIDistance.Distance++;
			}
		}
	}
	
	public void OnTriggerEnter2D(Collider2D col) {
		
		if (col.gameObject.tag == "enemy") {
			
			IsGameOver = true;
			gameObject.SetActive (false);
			// Reaching 250 counts as a win, and time keeps running; a loss freezes time instead.
			if(UIDistance.Distance >= 250)
				Congrates.SetActive(true);
			else{
			Time.timeScale=0;
			GameOver.SetActive (true);}
		}
		
		if (col.gameObject.tag == "score") {
			IsGrounded = true;
			gameObject.GetComponent<Animator> ().speed = 1;
		}
	}
	
}
