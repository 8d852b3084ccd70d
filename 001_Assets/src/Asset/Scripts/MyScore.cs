/*
 * Shows the current run's score as three digit objects, carrying units into tens and tens into
 * hundreds through shared counters. Start zeroes the counters. Each Update copies TemporaryScore
 * into Zero and activates only the matching digit in each array.
 */
using UnityEngine;

public class MyScore : MonoBehaviour {
	public GameObject[] zero;
	public GameObject[] ten;
	public GameObject[] hundred;
	

	// Use this for initialization
	void Start () {
		AppController.TemporaryScore = 0;
		AppController.Zero = 0;
		AppController.Ten = 0;
		AppController.Hundred = 0;

	}
	
	// Update is called once per frame
	void Update () {
			AppController.Zero = AppController.TemporaryScore;
		
		
		// When the units pass 9, TemporaryScore is reset and Ten is raised; the units digit
		// objects are not refreshed in that frame.
		if(AppController.Zero > 9)
		{
			AppController.TemporaryScore = 0;
			AppController.Zero = 0;
			AppController.Ten ++;
		}
		

		
		else
		{
			// Each digit array needs at least ten entries.
			for(int i = 0;i < 10;i++)
				zero[i].SetActive(false);
			
			
			zero[AppController.Zero].SetActive(true);
		}
		
		if(AppController.Ten > 9)
		{
			AppController.Ten = 0;
			AppController.Hundred ++;
		}
		

		
		else
		{
			for(int i = 0;i < 10;i++)
				ten[i].SetActive(false);
			
			ten[AppController.Ten].SetActive(true);
		}
		
		// Hundreds wrap back to 0 after 9.
		if(AppController.Hundred > 9)
		{
			
			AppController.Hundred = 0;

		}
		

		
		else
		{
			for(int i = 0;i < 10;i++)
				hundred[i].SetActive(false);
			
			hundred[AppController.Hundred].SetActive(true);
		}
		
		
	}
}
