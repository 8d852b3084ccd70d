/*
 * gameStart switches from the tutorial to play. It shows the game objects and timer, asks
 * AppController for a random monkey index, raises the shared counter and shows only the matching
 * monkey.
 */
using UnityEngine;

public class levelStart : MonoBehaviour {
	public GameObject tutorial;
	public GameObject MonkeyObj;
	public GameObject texts;
	public GameObject Timer;
	public GameObject SOund;

	public GameObject[] Monkey;

	private int randMonkey;

	void gameStart()
	{
		MonkeyObj.SetActive(true);
		tutorial.SetActive(false);
		texts.SetActive(true);
		SOund.SetActive(true);
		this.Timer.SetActive(true);
		AppController.generateRandom();
		randMonkey = AppController.Monkeyrand;
		AppController.counter++;
		// An index outside 0 to 2 shows no monkey.
		if(randMonkey == 0)
			Monkey[0].SetActive(true);
		if(randMonkey == 1)
			Monkey[1].SetActive(true);
		if(randMonkey == 2)
			Monkey[2].SetActive(true);

	}
}
