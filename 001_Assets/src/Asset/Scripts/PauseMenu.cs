/*
 * Turns this collider into one of four buttons, chosen by btnType. Button 0 pauses by hiding the
 * mosquito, showing the pause menu and setting the shared game-over flag; 1 resumes; 2 loads scene
 * 1; 3 quits. A touch counts only when it begins on this collider, and detected then blocks
 * further presses until the finger lifts.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public int btnType;
	public int lvlNumber;
	private bool detected;
	private bool soundOn = true;
	private bool musicOn = true;
	public GameObject pauseMenu;
	public GameObject Mosquito;

	void Update () {
		if(Input.touchCount == 1)
		{
			Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos2D = new Vector2(touchPos.x,touchPos.y);
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				if(this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos2D))
				{
					if(btnType == 0)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						Mosquito.SetActive(false);
						pauseMenu.SetActive(true);
						// Setting IsGameOver pauses everything that checks it, such as hurdle and
						// cloud movement.
						AppController.IsGameOver = true;
						
					}
					else if(btnType == 1)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						Mosquito.SetActive(true);
						pauseMenu.SetActive(false);
						AppController.IsGameOver = false;
						
					}
					else if(btnType == 2)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						AppController.PopActive = false;
						Application.LoadLevel(1);
						
					}
					
					else if(btnType == 3)
					{
						if(AppController.isSound)
							AppController.ClickSound();
						Application.Quit();
					}

				}
				// This is set on any touch that begins, even one that missed the button, and is
				// cleared only when that touch ends or is cancelled.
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
