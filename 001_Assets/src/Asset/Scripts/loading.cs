using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine(wait());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Holds this scene 3 seconds, then loads scene 1.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel(1);
	}
}
