/*
 * Picks which character and background to show from AppController.FlavorID. A touch on this
 * collider plays a click sound when music is on, and on the type 0 button it also starts the
 * slider animation, which is held paused until then.
 */
using UnityEngine;

public class btnNext : MonoBehaviour {

	private bool detected;
	public GameObject Slider;
	private Animator anim;
	public int BtnType;
	public GameObject Fish;
	public GameObject Cat;
	public GameObject Dog;
	public GameObject Doctor;
	public GameObject Bird;

	public GameObject FishBg;
	public GameObject CatBg;
	public GameObject DogBg;
	public GameObject DoctorBg;
	public GameObject BirdBg;
	
	void Start () {
		// The slider stays frozen at speed 0 until the button is tapped.
		anim = Slider.gameObject.GetComponent<Animator>();
		anim.speed = 0;
		
		// The ranges are: 0–7 fish, 8–14 cat, 15–22 dog, 23–34 bird, 35–38 doctor. For example,
		// FlavorID 10 shows the cat. Any other value activates nothing.
		if (AppController.FlavorID>=0 && AppController.FlavorID<=7)
		{
			Fish.SetActive(true);
			FishBg.SetActive(true);
		}
		else if(AppController.FlavorID>=8 && AppController.FlavorID<=14){
			Cat.SetActive(true);
			CatBg.SetActive(true);
		}
		else if(AppController.FlavorID>=15 && AppController.FlavorID<=22){
			Dog.SetActive(true);
			DogBg.SetActive(true);
		}else if(AppController.FlavorID>=23 && AppController.FlavorID<=34){
			Bird.SetActive(true);
			BirdBg.SetActive(true);
		}else if(AppController.FlavorID>=35 && AppController.FlavorID<=38){
			// Only this range copies FlavorID into SelectedFlavorIndex, which the win handlers use
			// as a PlayerPrefs key.
			AppController.SelectedFlavorIndex=AppController.FlavorID;
			Doctor.SetActive(true);
			DoctorBg.SetActive(true);
		}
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
					if(AppController.isMusic == true)
					{
						AppController.ClickSound();
					}
					if(BtnType == 0)
					{
						anim.speed = 1;
						// Unlike the other touch scripts here, the flag is set only when the type
						// 0 button is hit.
						detected = true;						
					}
				}
				
			}
			
			if(Input.GetTouch(0).phase == TouchPhase.Ended ||Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				if(detected)
					detected = false;
			}
		}
	}
}
