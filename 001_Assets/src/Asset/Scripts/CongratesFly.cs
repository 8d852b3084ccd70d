/*
 * Unlock clears the pop-up flags, then either resets the feeding round or stores "b" under the
 * selected flavor's index, and finally loads scene 2.
 */
using UnityEngine;

public class CongratesFly : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void Unlock()
	{
		AppController.DontShow = false;
		if (AppController.PlayForFeed)
		{
			AppController.CustomerDone = 0;
			AppController.PlayForFeed = false;
		}
		else
			PlayerPrefs.SetString((AppController.SelectedFlavorIndex).ToString(), "b");

		AppController.PlayFake = true;
		AppController.PopActive = false;
		Application.LoadLevel(2);
	}
	
}
