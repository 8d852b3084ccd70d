using UnityEngine;

public class BushesAnimStop : MonoBehaviour {
	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = (Animator)gameObject.GetComponent(typeof(Animator));
	}
	
	// Update is called once per frame
	void Update () {
		// Freezes the bush animation while the game is over or paused.
		if(AppController.IsGameOver == false)
			anim.speed = 1 ;
		else
			anim.speed = 0 ;
	}
}
