/*
 * Skip button for the tutorial. A touch on this collider with btnType 1 plays its sound, shows the
 * game and timer, hides the tutorial objects and shows a monkey in a newly drawn slot, as
 * HowToPlay.gameStart does.
 */
using UnityEngine;

public class skip : MonoBehaviour {
	
	public GameObject tutorial;
	public GameObject texts;
	public GameObject MonkeyObj; 
	public GameObject m;
	public GameObject Timer;
	public GameObject sound;

	public GameObject[] Monkey;
	public int btnType;
	private int randMonkey;
	
	bool detected;
		
	// Update is called once per frame
	void Update () {
		if(Input.touchCount == 1)
		{
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
				{
					if (btnType==1){
						GetComponent<AudioSource>().Play();
						sound.SetActive(true);
						MonkeyObj.SetActive(true);
						m.SetActive(false);
						tutorial.SetActive(false);
						texts.SetActive(true);
						Timer.SetActive(true);

						AppController.generateRandom();
						randMonkey=AppController.Monkeyrand;
						// counter tallies monkeys shown; endAnim and randomMonkey add to it as
						// well.
						AppController.counter++;
						if(randMonkey==0)
							Monkey[0].SetActive(true);
						if(randMonkey==1)
							Monkey[1].SetActive(true);
						if(randMonkey==2)
							Monkey[2].SetActive(true);
					}
						
				}
				// Set on any new touch so one touch acts only once.
				detected = true;
			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended ||Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
	}
}
