/*
 * A drag-and-drop piece that places bandages. Dropped over a target area whose bandage is not yet
 * shown, it shows that bandage and counts one animation, with at most one bandage placed per drop.
 * Once the shared count reaches 4, the piece settles to idle and the next object's collider is
 * enabled. If the step counter is then 0, the next object's pop animation starts and the counter
 * moves to 1. The piece snaps back to its start position after every drop.
 */
using UnityEngine;

public class Bandage : MonoBehaviour 
{

	private bool detected;
	private Vector3 initialPosition;
	private Vector2 offset;
	public GameObject[] collid;
	public GameObject[] bandag;
	public GameObject NextObject;
	public GameObject Indication;
	private Animator OwnAnim;
	public GameObject Fake;

	void Start () 
	{
		initialPosition = transform.position;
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
				if(this.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos2D))
				{
					OwnAnim.SetFloat("IdleToPop", 0);
					OwnAnim.SetFloat("PopToIdle",1);
					if (AppController.isMusic)
						AppController.ClickSound();
					offset = new Vector2(transform.position.x - touchPos2D.x,transform.position.y - touchPos2D.y);
					detected = true;
					// The hint is shown only while the first bandage is still missing.
					if(!bandag[0].activeInHierarchy)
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

					// collid and bandag are paired by index and each needs at least three entries.
					// The else-if chain fills only the first overlapping target whose bandage is
					// still missing.
					if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid[0].GetComponent<Renderer>().bounds)&&!bandag[0].activeInHierarchy)
					{
						bandag[0].SetActive(true);
						GameController.AnimsCount ++;
					}
					else if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid[1].GetComponent<Renderer>().bounds)&&!bandag[1].activeInHierarchy)
					{
						bandag[1].SetActive(true);
						GameController.AnimsCount ++;
					}
					else if(gameObject.GetComponent<Renderer>().bounds.Intersects(collid[2].GetComponent<Renderer>().bounds)&&!bandag[2].activeInHierarchy)
					{
						bandag[2].SetActive(true);
						GameController.AnimsCount ++;
					}
					// This threshold reads the shared AnimsCount, which BloodPressure also raises.
					if(GameController.AnimsCount >= 4)
					{
						OwnAnim.SetFloat("IdleToPop", 0);
						OwnAnim.SetFloat("PopToIdle",1);

						NextObject.GetComponent<Collider2D> ().enabled = true;
						// Only a finish while the step counter is still 0 advances it to 1, so
						// drops after completion do not advance it again.
						if(GameController.NextObject == 0)
						{
							NextObject.GetComponent<Animator>().SetFloat("IdleToPop", 1);
							GameController.NextObject ++;
						}



					}
					else
					{
						OwnAnim.SetFloat("IdleToPop", 1);
						OwnAnim.SetFloat("PopToIdle",0);
					}
					// The piece returns to its start position whether or not the drop placed a
					// bandage.
					transform.position = initialPosition;

					detected = false;
				}
			}
		}	
	}
}
