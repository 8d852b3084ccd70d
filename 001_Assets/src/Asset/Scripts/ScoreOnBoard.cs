using UnityEngine;

public class ScoreOnBoard : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {

		// Refreshes every frame. The object must carry a GUIText.
		this.GetComponent<GUIText>().text = AppController.TotalScore.ToString();
		
	}
}
