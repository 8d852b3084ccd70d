/*
 * Controls the flying player. Each new touch resets its velocity and applies an upward jump, and
 * its height is kept between -2 and 3.15. Trigger contacts either end the run or add a point.
 * Hitting an enemy swaps in the dead object, sets the shared game-over flag and shows either the
 * congratulation or the game-over screen, depending on Cscore.
 */
using UnityEngine;

public class Fly : MonoBehaviour {
	public Vector2 jumpForce = new Vector2(0, 200);
	public GameObject GameOver;
	public GameObject Score;
	public GameObject Coin;
	public GameObject dead;

	public GameObject Congrates;
	public GameObject CrashSound;

	public GameObject scoreToMove;

	// Use this for initialization


	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		//touch screen to fly
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			if(AppController.isSound)
				gameObject.GetComponent<AudioSource>().Play();
			// Velocity is zeroed first, so every tap gives the same jump however fast the player
			// is falling.
			gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
			gameObject.GetComponent<Rigidbody2D>().AddForce(jumpForce);
			// This upper clamp runs only on a tap frame, while the lower clamp at -2 runs every
			// frame.
			if(transform.position.y >3.15f)
				transform.position = new Vector2(transform.position.x,3.15f);
			
		}
		if(transform.position.y < -2)
			transform.position = new Vector2(transform.position.x,-2);
	}

	//colloid detection
	void OnTriggerEnter2D(Collider2D col)
	{
		//hit hurdle, then dead
		if(col.gameObject.tag == "enemy")
		{
			// The dead object takes the player's position before the player is hidden.
			dead.transform.position = transform.position;
			gameObject.SetActive(false);
			dead.SetActive(true);
			if(AppController.isSound)
				CrashSound.GetComponent<AudioSource> ().Play();
			AppController.IsGameOver = true;

			// A run with 30 or more points shows the congratulation object; fewer points show game
			// over and move the score display.
			if(AppController.Cscore >= 30)
			{
				Congrates.SetActive(true);
			}
			else
			{
				scoreToMove.transform.position = new Vector2(-2.5f,-2.17f);
				GameOver.SetActive(true);
				Score.SetActive(false);
			}		
			
		}


		//passed through hurdle
		if(col.gameObject.tag == "score")
		{
			if(AppController.isSound)
				Coin.GetComponent<AudioSource> ().Play();
			// Passing a hurdle raises three shared counters: the digit display value, the flight
			// score used for the best score, and Cscore.
			AppController.TemporaryScore ++;
			AppController.Flyscore ++;
			AppController.Cscore++;
		}
	}
}
