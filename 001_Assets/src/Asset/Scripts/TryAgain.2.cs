/*
 * Handles end-of-run buttons chosen by btnType. Button 0 reloads the current scene and clears the
 * flight scores and background timer. Button 1 loads scene 2 and advances the customer or feeding
 * state, 2 only plays the click, 3 opens the store page, and 4 returns to scene 1 with the scores
 * cleared. Start clears DontShow, and retry sets it again before reloading. Presses must begin on
 * the collider, and detected blocks repeats until the touch ends.
 */
using UnityEngine;

public class TryAgain : MonoBehaviour {

	public int  btnType;
	public int lvlNumber;
	private bool detected;
	private bool soundOn = true;
	private bool musicOn = true;
	
	// Use this for initialization
	void Start () {
		AppController.DontShow = false;

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount == 1)
		{
			Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos2D = new Vector2(touchPos.x,touchPos.y);
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				if(this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos2D))
				{

					//Retrun
					if(btnType == 0)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						// These values are read through the type, so they keep their values across
						// the scene reload.
						AppController.DontShow = true;
						AppController.IsGameOver = true;
						// The resets after LoadLevel still run in this same call.
						Application.LoadLevel(Application.loadedLevel);
						AppController.Flyscore = 0;
						AppController.TemporaryScore = 0;
						BackGround.timer = 60;
					}
					//NextLvl2
					else if(btnType == 1)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						AppController.LoopStart = true;
						AppController.StartTimer = true;
						AppController.PopActive = false;
						AppController.LoopStart = true;
						AppController.OrderPlaced = false;
						AppController.Slide = false;
						// A normal round counts one more finished customer; a feeding round only
						// clears its flag.
						if(AppController.PlayForFeed == false)
							AppController.CustomerDone ++;
						else
							AppController.PlayForFeed = false;
						
						Application.LoadLevel(2);
					}
					
					
					
					//Replay
					else if (btnType == 2)
					{
						if(AppController.isSound)
							AppController.ClickSound();


					}
				
					//Rate
					else if(btnType == 3)
					{
						//Android
						if(AppController.isSound)
							AppController.ClickSound();
						// Opens the store listing through a market: link.
						Application.OpenURL("market://details?id=FlyFlap");
					}
					
					else if(btnType == 4)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						// Scores are cleared before leaving, so the next run starts from zero.
						AppController.TemporaryScore = 0;
						AppController.Flyscore = 0;
						AppController.IsGameOver = true;
						Application.LoadLevel(1);
					}
				}
				// Any touch that begins sets detected, hit or not, so only one press registers
				// until the touch ends.
				detected = true;
			}
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
			
		}
		
	}
}
