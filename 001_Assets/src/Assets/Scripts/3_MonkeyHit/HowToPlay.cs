/*
 * Closes the tutorial and starts a round. It shows the game objects and the timer, draws a monkey
 * slot from AppController and shows that monkey.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour {
	
	public GameObject tutorial;
	public GameObject MonkeyObj;
	public GameObject texts;
	public GameObject skip;
	public GameObject Timer;
	
	public GameObject[] Monkey;
	int randMonkey;
	
	public void gameStart(){
		MonkeyObj.SetActive(true);
		skip.SetActive(false);
		tutorial.SetActive(false);
		texts.SetActive(true);
		Timer.SetActive(true);
		
		AppController.generateRandom();
		randMonkey=AppController.Monkeyrand;
		AppController.counter++;
		// Slot values outside 0–2 show no monkey.
		if(randMonkey==0)
			Monkey[0].SetActive(true);
		if(randMonkey==1)
			Monkey[1].SetActive(true);
		if(randMonkey==2)
			Monkey[2].SetActive(true);
	}
}
