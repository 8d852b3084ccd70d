/*
 * Catches the shown monkey when a type 1 button is touched. It hides the monkey in the current
 * slot, shows the matching caught sprite and adds one to AppController.score.
 */
using UnityEngine;

public class MonkeyHit : MonoBehaviour {
	
	public GameObject catchedLeft;
	public GameObject catchedMid;
	public GameObject catchedRight;
	public GameObject[] Monkey;
	public int btnType;
	
	public static int score;
	bool detected;
	int rand;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame so the slot follows the latest random draw.
		rand = AppController.Monkeyrand;
		
		if(Input.touchCount == 1)
		{
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)) {
					
					if (btnType==1){
						
						if(rand==0){
							Monkey[0].SetActive(false);
							catchedLeft.SetActive(true);
							AppController.score++;
						}else if(rand==1){
							Monkey[1].SetActive(false);
							catchedMid.SetActive(true);
							AppController.score++;
						}else if(rand==2){
							Monkey[2].SetActive(false);
							catchedRight.SetActive(true);
							AppController.score++;
						}
					}
				}
				// Latched on any new touch so a held finger counts once; cleared when the touch
				// ends or is cancelled.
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
