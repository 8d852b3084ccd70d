using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A new wait starts every frame; the first to finish loads scene index 1 after seven
		// seconds.
		StartCoroutine(wait());
	}
	public IEnumerator wait(){
		yield return new WaitForSeconds(7);
		Application.LoadLevel(1);
	}
}
