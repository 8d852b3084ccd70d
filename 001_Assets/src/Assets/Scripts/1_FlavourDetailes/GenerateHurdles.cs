/*
 * While the run is not over, spawns a random hurdle at x 7.5 after a randomized delay.
 */
using UnityEngine;

public class GenerateHurdles : MonoBehaviour {
	
	public GameObject[] Hurdles;
	int r;
	

	float CurTime;
	float StopTime;
	void Start () {
		// Starts one below the stop time so the first hurdle comes quickly.
		CurTime=4;
		StopTime=5;
	}
	
	// Update is called once per frame
	void Update () {
		if (!Jump.IsGameOver)
		{
			if(CurTime>=StopTime)
			{
				CreateObstacle();
				CurTime=0;
				// The integer overload excludes the max, so this gives 3–5, or 3–4 once distance
				// passes 100.
				StopTime=Random.Range(3, 6);
				if(UIDistance.Distance>100)
				   StopTime=Random.Range(3, 5);
			}
			else
				CurTime+=0.015f+Time.deltaTime;
		}
		
		
	}
	
	public void CreateObstacle(){
		// Picks index 0–3, so Hurdles needs at least four entries.
		r = Random.Range(0, 4);
		Object.Instantiate(Hurdles[r], new Vector2(7.5f, Hurdles[r].transform.position.y), Quaternion.identity);
	}
}
