/*
 * Waits for the first touch, then starts play by clearing IsGameOver, showing the mosquito and
 * hiding this tutorial object; Start resets Cscore for the new run.
 */
using UnityEngine;

public class tut : MonoBehaviour {
	
	public GameObject Mosquito;

	void Start () {
		AppController.Cscore = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		
		{
			AppController.IsGameOver = false;
			
			Mosquito.SetActive(true);
			
			
			this.gameObject.SetActive(false);
			
			
			
		}
		
	}
}
