/*
 * Resets lives, score and counter before a level. Total score clears only on level 1, so later
 * levels add to it.
 */
using UnityEngine;

public class Reset : MonoBehaviour {
	
	public GameObject[] fx;
	public int lvlNumber;
	
	public void startGame(){
		for(int i=0;i<3;i++)
			fx[i].SetActive(false);
		
		AppController.lifeCount=0;
		AppController.life=3;		
		AppController.score=0;
		AppController.counter = 0;
		if (lvlNumber==1)
			AppController.TotalScore=0;
	}
}
