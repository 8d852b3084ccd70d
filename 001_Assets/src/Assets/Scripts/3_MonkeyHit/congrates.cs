/*
 * Handler for a won level. It silences the level sound, then either resets the feed-round counter
 * or marks the selected flavour in PlayerPrefs, and loads scene 2.
 */
using UnityEngine;

public class congrates : MonoBehaviour {

	public int NextLevelNum;
	public GameObject sound;
	public void NextLevel(){
		sound.SetActive(false);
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
