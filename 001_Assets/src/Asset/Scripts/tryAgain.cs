/*
 * Handles two buttons chosen by btnType: 1 sets DontShow and reloads the current scene, and 2
 * hides ScoreObj. Both call ClickSound. A press must begin on this collider, and detected blocks
 * repeats until the touch ends.
 */
using UnityEngine;

public class tryAgain : MonoBehaviour {
	
	public int  btnType;
	public GameObject ScoreObj;
	private bool detected;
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
					if(btnType == 1)
					{
						AppController.ClickSound();
						AppController.DontShow = true;
						Application.LoadLevel(Application.loadedLevel);
					}
					if(btnType == 2)
					{
						AppController.ClickSound();

							ScoreObj.SetActive(false);

					}
				}
				// This is set on any touch that begins, whether or not it hit the button, and is
				// cleared when the touch ends or is cancelled.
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
