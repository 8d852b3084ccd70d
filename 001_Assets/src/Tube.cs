/*
 * Drags the tube with one touch and drops it on one of three targets in collid. The targets are
 * tested in order 0, 1, 2, and the first active one whose renderer bounds overlap the tube has its
 * paired TubeAnim animator set to speed 1. A drop also raises GameController.AnimsCount and hides
 * the tube. Each release snaps the tube back and sets Animator parameters by whether AnimsCount
 * has reached 7, the same count PetAnims.TubeEnd waits for.
 */
using UnityEngine;
using UnityEngine.UI;
public class Tube : MonoBehaviour
{
	bool detected = false;
	Vector3 initialPosition ;
	Vector2 offset ;
	/// <summary>
	/// Both arrays need at least three entries, paired by index.
	/// </summary>
	public GameObject[] collid;
	public GameObject[] TubeAnim;
	public GameObject Indication;
	private Animator OwnAnim;
	public GameObject Fake;
	// Use this for initialization
	void Start ()
	{
		initialPosition = transform.position;
		if (Fake.activeInHierarchy == false)
			initialPosition.x -= 12.69f;
		OwnAnim = (Animator)GetComponent (typeof(Animator));
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount == 1) {
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos)) {
			
				OwnAnim.SetFloat ("IdleToPop", 0);
				OwnAnim.SetFloat ("PopToIdle", 1);
				if(AppController.isMusic)
					AppController.ClickSound();
				offset = new Vector2 (transform.position.x - touchPos.x, transform.position.y - touchPos.y);
				detected = true;
				// The hint depends only on collid[2] being active, not on the first two targets.
				if(collid[2].activeInHierarchy)
						Indication.SetActive (true);
			}
			if (detected == true)
				transform.position = new Vector3 (touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				if (detected == true) {
					Indication.SetActive (false);
					if (gameObject.GetComponent<Renderer> ().bounds.Intersects (collid [0].GetComponent<Renderer> ().bounds) && collid[0].activeInHierarchy) {
				
						// Speed 1 resumes an animator held at speed 0, the state StopAnim leaves
						// its own Animator in at Start.
						TubeAnim [0].GetComponent<Animator> ().speed = 1;
						GameController.AnimsCount ++;	
						gameObject.SetActive (false);
					} else if (gameObject.GetComponent<Renderer> ().bounds.Intersects (collid [1].GetComponent<Renderer> ().bounds) && collid[1].activeInHierarchy) {
				
						TubeAnim [1].GetComponent<Animator> ().speed = 1;
						GameController.AnimsCount ++;	
						gameObject.SetActive (false);
					} else if (gameObject.GetComponent<Renderer> ().bounds.Intersects (collid [2].GetComponent<Renderer> ().bounds) && collid[2].activeInHierarchy) {
							TubeAnim [2].GetComponent<Animator> ().speed = 1;
							GameController.AnimsCount ++;	
							gameObject.SetActive (false);
					}
					// The value seven counts every AnimsCount raise so far, not just tube drops.
					if(GameController.AnimsCount>=7)
					{
						OwnAnim.SetFloat ("IdleToPop", 0);
						OwnAnim.SetFloat ("PopToIdle", 1);
					}
					else
					{
						OwnAnim.SetFloat ("IdleToPop", 1);
						OwnAnim.SetFloat ("PopToIdle", 0);
					}
				}
				transform.position = initialPosition;
				detected = false;
			}
		}
	}
}
