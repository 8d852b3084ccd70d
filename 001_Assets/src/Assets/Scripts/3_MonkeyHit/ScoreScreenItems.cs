/*
 * Score-screen buttons, each driven by one touch on this collider: type 1 loads scene 1, type 2
 * only logs, and type 3 opens the game's store page.
 */
using UnityEngine;

public class ScoreScreenItems : MonoBehaviour {
	
	public int btnType;
	bool detected;
	
	// Use this for initialization
	void Start () {
		
	}
	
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
					if(btnType==1){
						Application.LoadLevel(1);
					}
					if(btnType==2){
						Debug.Log("ScoreBoard");
					}
					if(btnType==3){
						Debug.Log("Rate Us");
						Application.OpenURL("market://details?id=com.PrivoVio.BananaBanana");
					}
				}
				
				// Latched on any new touch, hit or miss, until that touch ends or is cancelled.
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
