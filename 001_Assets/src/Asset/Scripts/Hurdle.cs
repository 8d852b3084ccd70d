using UnityEngine;

public class Hurdle : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		//Hurder move 
		if(AppController.IsGameOver == false)
			gameObject.transform.position = new Vector3(gameObject.transform.position.x - 2* Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
	}
	

}
