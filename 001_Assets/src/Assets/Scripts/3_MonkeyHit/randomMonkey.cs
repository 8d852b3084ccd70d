/*
 * On wake, draws a monkey slot, counts it and shows the monkey in that slot; values outside 0–2
 * show none.
 */
using UnityEngine;

public class randomMonkey : MonoBehaviour {
	public GameObject[] Monkey;
	private int randMonkey;
	
	void Awake () {
		AppController.generateRandom();
		randMonkey=AppController.Monkeyrand;
		AppController.counter++;
		if(randMonkey==0)
			Monkey[0].SetActive(true);
		if(randMonkey==1)
			Monkey[1].SetActive(true);
		if(randMonkey==2)
			Monkey[2].SetActive(true);
	}
}
