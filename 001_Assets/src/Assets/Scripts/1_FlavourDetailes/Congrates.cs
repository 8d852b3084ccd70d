/*
 * Runs when a win is confirmed. It either clears the feed-round customer counter or marks the
 * selected flavour in PlayerPrefs, then loads scene 2.
 */
using UnityEngine;

public class Congrates : MonoBehaviour {

	void Start () {
	
	}
	
	public void UnlockItem(){
		AppController.DontShow = false;
		if(AppController.PlayForFeed)
		{
			AppController.CustomerDone=0;
			AppController.PlayForFeed=false;
		}else {
			PlayerPrefs.SetString(AppController.SelectedFlavorIndex.ToString(),"b");
		}
		AppController.PlayFake=true;
		AppController.PopActive=false;
		Application.LoadLevel(2);
	}
}
