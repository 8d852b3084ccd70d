using UnityEngine;

public class Generate : MonoBehaviour {
	public GameObject Hurdles;
	private float y;
	private float CurTime;
	private float StopTime;


	// Use this for initialization
	void Start () {

		CurTime =4;
		StopTime = 5;
	}
	
	// Update is called once per frame
	void Update () {
		//generate hurdle
		if(AppController.IsGameOver == false)
		{
			// Adds 0.015 per frame plus elapsed time, so spacing depends on frame rate. Starting
			// at 4, the first hurdle comes soon.
			if(CurTime > StopTime)
			{
				CreateObstacle();
				CurTime = 0;
			}
			else
				CurTime += 0.015f + Time.deltaTime;
		}
	}
	void CreateObstacle()
	{
		//Random hight
		y = Random.Range(5,8.5f);

		Instantiate(Hurdles,new Vector2(6.5f,y),Quaternion.identity);
	}

}
