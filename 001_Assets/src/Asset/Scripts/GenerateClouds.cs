/*
 * Spawns clouds at x = 6 at a random whole-number height while the game runs, and slides its own
 * object left at 2.5 units per second. A 5-second countdown and shared flags let each spawner slot
 * fire once per cycle. The num field picks the slot: 0 and 1 fire at second 4, 2 fires at second
 * 3, and any other value fires none. At second 2 the countdown restarts and all four flags are set
 * again.
 */
using UnityEngine;

public class GenerateClouds : MonoBehaviour {

	public GameObject cloud;
	Vector2 Pos;
	public int num; //How many clouds to instantiate on screen (max 3).
	
	private int y;
	private float Cloud1CurTime;
	private float Cloud3CurTime;
	private float Cloud2CurTime;
	private float StopTime;
	
	public float timer = 5;//your countdown in seconds
	// Use this for initialization
	void Start () {

		Cloud3CurTime = 2;
		StopTime = 5;
	}
	
	// Update is called once per frame
	void Update () {

		// While the game is over, the countdown is held at 5 and the object stops moving.
		if(AppController.IsGameOver == true)
			timer = 5;//your countdown in seconds
		else
		{
			timer -= Time.deltaTime;
			if (timer < 0)
			{
				timer = 0;
			}
			// Example: a timer of 4.6 gives second 4. The spawn then depends on its flag, so it
			// happens only once during that second.
			int seconds = (int)(timer%60);

			if (num == 0)
			{
				if(seconds == 4)
				{
					// The int overload of Random.Range excludes its upper bound, so y runs from -3
					// to 3.
					y = Random.Range(-3,4);
					Pos = new Vector2(6,y);
					
					// This static flag is shared by every spawner with num 0; the first one to
					// reach second 4 clears it and the rest skip.
					if(AppController.Creation)
					{
						AppController.Creation = false;
						
						Instantiate(cloud,Pos,Quaternion.identity);
					}
				}
			}
			
			if(num == 1)
			{
				if(seconds == 4)
				{
					y = Random.Range(-3,4);
					Pos = new Vector2(6,y);
					
					if(AppController.CreationOne)
					{
						AppController.CreationOne = false;
						
						Instantiate(cloud,Pos,Quaternion.identity);
					}
				}
			}
			
			if(num == 2)
			{
				if(seconds == 3)
				{
					y = Random.Range(-3,4);
					Pos = new Vector2(6,y);
					
					if(AppController.CreationTwo)
					{
						AppController.CreationTwo = false;
						
						Instantiate(cloud,Pos,Quaternion.identity);
					}
				}
			}
			
			// The countdown goes from 5 to just under 3 before it resets, so each spawn second
			// comes round about every 2 seconds.
			if(seconds == 2)
			{
				timer = 5;
				AppController.Creation = true;
				AppController.CreationOne = true;
				AppController.CreationTwo = true;
				AppController.CreationThree = true;
			}
			
			//Move cloud!
			gameObject.transform.position = new Vector3(gameObject.transform.position.x - 2.5f * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}
}
