using UnityEngine;

public class Score : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Adds one to the shared distance; Jump also adds one per jump.
	/// </summary>
	public void scoring(){
			UIDistance.Distance++;
	}
}
