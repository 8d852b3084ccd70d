/*
 * Copies the shared score into this object's UI Text component every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scoring : MonoBehaviour {

	void Update () {

		this.GetComponent<Text>().text = AppController.score.ToString();
		
	}
}
