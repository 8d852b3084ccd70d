/*
 * Runs a shared 60-second countdown that changes the sprite's tint at four whole-second marks. It
 * also destroys objects tagged enemy or clouds once they leave this object's trigger.
 */
using UnityEngine;

public class BackGround: MonoBehaviour {

	[System.NonSerialized]
	public static float timer = 60;//your countdown in seconds
	private SpriteRenderer Item;
	// Use this for initialization
	void Start () {
		// The renderer is cached once, and every tint change below reads and writes its color.
		Item = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
	}
	
	// Update is called once per frame
	void Update () {
		// The timer is static, so every instance of this script decrements it, and other scripts
		// can reset it (TryAgain sets it back to 60).
		timer -= Time.deltaTime;
		if (timer < 0)
		{
			timer = 0;
		}

		// This is the number of whole seconds left, so 40.7 gives 40. Each match below therefore
		// holds for every frame in that second, and the color is rewritten each frame.
		int seconds = (int)(timer%60);
		
		if (seconds == 40)
		{
			int val = 100;
			// Color is a struct, so it is copied, changed and assigned back. At second 40 all
			// three channels get 100, at 30 they get 0, at 20 they get 200 and at 10 they get 255.
			Color tmp = Item.color;
			tmp.r = val;
			Item.color = tmp;



			val = 100;
			tmp = Item.color;
			tmp.g = val;
			Item.color = tmp;



			val = 100;
			tmp = Item.color;
			tmp.b = val;
			Item.color = tmp;
		}
		else if(seconds == 30)
		{
			int val = 0;
			Color tmp = Item.color;
			tmp.r = val;
			Item.color = tmp;

			val = 0;
			tmp = Item.color;
			tmp.g = val;
			Item.color = tmp;

			val = 0;
			tmp = Item.color;
			tmp.b = val;
			Item.color = tmp;
			
		}
		else if(seconds == 20)
		{
			int val = 200;
			Color tmp = Item.color;
			tmp.r = val;
			Item.color = tmp;

			val = 200;
			tmp = Item.color;
			tmp.g = val;
			Item.color = tmp;

			val = 200;
			tmp = Item.color;
			tmp.b = val;
			Item.color = tmp;
		}
		else if(seconds == 10)
		{
			int val = 255;
			Color tmp = Item.color;
			tmp.r = val;
			Item.color = tmp;

			val = 255;
			tmp = Item.color;
			tmp.g = val;
			Item.color = tmp;

			val = 255;
			tmp = Item.color;
			tmp.b = val;
			Item.color = tmp;
		}
		// The clamp above makes the countdown land exactly on 0, so this check restarts the cycle
		// at 60.
		if (timer == 0)
			timer = 60;
	}


		
	void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.tag == "enemy" || col.gameObject.tag == "clouds")
			Destroy (col.gameObject);
	}
}
