/*
 * Loads the stored best score and replaces it when the current flight score is higher. It then
 * splits the best into hundreds, tens and units, and Update switches on the digit object for each
 * of these every frame.
 */
using UnityEngine;

public class BestScores : MonoBehaviour {
	public GameObject[] zero;
	public GameObject[] ten;
	public GameObject[] hundred;
	private int InHundreds;
	private int InTens;
	private int InZeros;
	public string highScoreKey = "HighScore"; 


	// Use this for initialization
	void Awake () {
		// PlayerPrefs.GetInt returns 0 when the key has never been saved.
		AppController.FlyhighScore = PlayerPrefs.GetInt(highScoreKey); 
		if(AppController.Flyscore > AppController.FlyhighScore)
		{
			PlayerPrefs.SetInt(highScoreKey,AppController.Flyscore); 
			AppController.FlyhighScore = AppController.Flyscore;
		}

		// Example: a best of 257 gives 2 hundreds and leaves 57, which then gives 5 tens and 7
		// units.
		InHundreds = AppController.FlyhighScore/100;
		AppController.FlyhighScore -=  InHundreds*100;
		
		InTens = AppController.FlyhighScore/10;
		InZeros = AppController.FlyhighScore - InTens*10;
	
		// After this line the shared FlyhighScore holds the digit sum (2+5+7=14 in that example),
		// not the best score.
		AppController.FlyhighScore = InHundreds + InTens + InZeros;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Each array is indexed by digit and needs ten entries; the hundreds index stays within 0
		// to 9 only for bests under 1000.
		zero[InZeros].SetActive(true);
		ten[InTens].SetActive(true);
		hundred[InHundreds].SetActive(true);
		
	}
}
