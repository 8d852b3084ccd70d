/*
 * Turns one touch on this object's 2D collider into an action chosen by btnType: type 0 reloads
 * the current scene, and type 1 unfreezes time, shows Text, enables hurdle generation and hides
 * Parent.
 */
using UnityEngine;

public class BtnControls : MonoBehaviour
{
	
	public int btnType;
	bool detected;
	
	void Start () {
		// Time stays frozen until a type 1 button is tapped; touches are still read because Update
		// is not scaled by time.
		Time.timeScale = 0;	
	}

	// Update is called once per frame
	void Update () {
		
		//---------TOUCH DETECTION CODE FOR ANDROID PHONES-------
		if(Input.touchCount == 1)
		{
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
								
				if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
				{
					if(btnType==0){
						Jump.IsGameOver = false;
						Application.LoadLevel(Application.loadedLevel);
					}
					else if(btnType==1){
						Text.SetActive(true);
						Time.timeScale = 1;
						GenerateHurdle.SetActive(true);
						Parent.SetActive(false);
					}					
				}
				// Set on any new touch, hit or miss, so one touch acts at most once until it ends
				// or is cancelled.
				detected = true;
			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended ||Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
	}
	
	public GameObject Text;
	public GameObject Parent;
	public GameObject GenerateHurdle;
}
