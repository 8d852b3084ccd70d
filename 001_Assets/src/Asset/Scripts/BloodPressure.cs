/*
 * Lets the player drag this object with one finger and drop it on a target. A drop onto the target
 * while the shared step counter is 4 plays the pressure animation, hides this object and raises
 * both shared counters. On every drop the object snaps back to its start position, and its
 * pop/idle animator parameters are set from the shared animation count.
 */
using UnityEngine;

public class BloodPressure : MonoBehaviour 
{
	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject collid;
	public GameObject PressureAnim;
	public GameObject Indication;
	private Animator OwnAnim;
	public GameObject Fake;
	
	void Start () 
	{
		initialPosition = transform.position;
		// When the Fake object is inactive, the home position is moved 12.69 units left.
		if(!Fake.activeInHierarchy)
			initialPosition.x = initialPosition.x - 12.69f;
		OwnAnim = (Animator)GetComponent(typeof(Animator));
	}
	
	void Update () 
	{
		if(Input.touchCount == 1)
		{
			Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos2D = new Vector2(touchPos.x,touchPos.y);
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				// A drag starts only when the touch begins where OverlapPoint finds this object's
				// own collider.
				if(this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos2D))
				{
					OwnAnim.SetFloat("IdleToPop", 0);
					OwnAnim.SetFloat("PopToIdle",1);
					if (AppController.isMusic)
						AppController.ClickSound();
					// The offset between the object and the finger keeps the grab point under the
					// finger while dragging.
					offset = new Vector2(transform.position.x - touchPos2D.x,transform.position.y - touchPos2D.y);
					detected = true;
					// The hint is shown only when this object is the expected next step (4).
					if(GameController.NextObject == 4)
						Indication.SetActive(true);
				}
			}
			
			if(detected)
				transform.position = new Vector3(touchPos2D.x + offset.x,touchPos2D.y + offset.y,transform.position.z);
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
				{
					Indication.SetActive(false);
					
					// A drop counts only if the rendered bounds overlap the target's and the step
					// counter is still 4; any other drop just snaps the object back.
					if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid.GetComponent<Renderer>().bounds)&&GameController.NextObject == 4)
					{
						PressureAnim.SetActive(true);
						this.gameObject.SetActive(false);
						GameController.NextObject ++;
						GameController.AnimsCount ++;
					}
					// With 11 or more finished animations the parameters hold pop-to-idle; below
					// that, idle-to-pop is set again.
					if(GameController.AnimsCount >= 11)
					{
						OwnAnim.SetFloat("IdleToPop", 0);
						OwnAnim.SetFloat("PopToIdle",1);
					}
					else
					{
						OwnAnim.SetFloat("IdleToPop", 1);
						OwnAnim.SetFloat("PopToIdle",0);
					}
					transform.position = initialPosition;
					
					detected = false;
				}
			}
		}	
	}
}
