/*
 * Starts this object's audio on wake, only when the sound setting is on.
 */
using UnityEngine;

public class GameSound : MonoBehaviour {

	void Awake () {
		if(AppController.isSound == true)
		{
			GetComponent<AudioSource>().Play();
		}
	}
}
