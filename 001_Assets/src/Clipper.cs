/*
 * Lets the player drag this object with a single touch and drop it on collid. A drop onto an
 * active collid shows ThroneAnim, hides this object and raises the static ClipCount. Every release
 * snaps the object back to its starting point. Start caches the return point and Animator,
 * OnEnable restores the Animator parameters once a clip has landed, and Update runs the grab,
 * follow and release steps each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Clipper : MonoBehaviour
{
	bool detected = false;
	Vector3 initialPosition ;
	Vector2 offset ;
	/// <summary>
	/// Static, so it is shared by every Clipper and reset to zero by each Start.
	/// </summary>
	public static int ClipCount = 0;
	public GameObject collid;
	public GameObject ThroneAnim;
	public GameObject Indication;
	private Animator OwnAnim;
	public GameObject Fake;
	// Use this for initialization
	void Start ()
	{
		ClipCount = 0;
		initialPosition = transform.position;
		// With Fake inactive, the return point sits 12.69 world units left of the placed position.
		if (Fake.activeInHierarchy == false)
			initialPosition.x -= 12.69f;

		OwnAnim = (Animator)GetComponent (typeof(Animator));
	
	}

	void OnEnable(){
	
		// OnEnable runs before Start on the first activation, so OwnAnim can still be null here.
		if (ClipCount > 0 && OwnAnim != null) {
			OwnAnim.SetFloat ("IdleToPop", 0);
			OwnAnim.SetFloat ("PopToIdle", 1);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount == 1) {
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began && !AppController.PopActive && GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos) && !AppController.PopActive && detected == false) {
				if(AppController.isMusic)
					AppController.ClickSound();
				// Keeps the grab point fixed: an object at (2,1) touched at (1.5,0.5) gives offset
				// (0.5,0.5), so a touch at (3,3) places it at (3.5,3.5).
				offset = new Vector2 (transform.position.x - touchPos.x, transform.position.y - touchPos.y);
				detected = true;
				if (collid.activeInHierarchy)
					Indication.SetActive (true);
			}
			if (detected == true) {
				OwnAnim.SetFloat ("IdleToPop", 0);
				OwnAnim.SetFloat ("PopToIdle", 1);

				transform.position = new Vector3 (touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
			}
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				if (detected == true) {
					Indication.SetActive(false);
					if (gameObject.GetComponent<Renderer> ().bounds.Intersects (collid.GetComponent<Renderer> ().bounds) && collid.activeInHierarchy) {
						ThroneAnim.SetActive(true);
						gameObject.SetActive(false);
						ClipCount++;
					}
					// Clipper never raises AnimsCount itself, so the value tested here comes from
					// the other classes that raise it.
					if(GameController.AnimsCount>=1)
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
				// Runs when any single touch ends, even one that never grabbed this object.
				transform.position = initialPosition;
				detected = false;
			}
		}
	}
}
