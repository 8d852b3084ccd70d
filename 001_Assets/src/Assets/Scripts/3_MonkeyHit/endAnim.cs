/*
 * Runs when a monkey's turn ends. If lives remain, the monkey leaves its slot and takes the banana
 * under it if still there, costing one life and one life icon; then a monkey appears in a freshly
 * drawn slot. Once three lives are gone, the level ends with game over below 25 points, or
 * congrats at 25 or more.
 */
using UnityEngine;
using System.Collections;

public class endAnim : MonoBehaviour {
	public GameObject[] life;
	public GameObject[] Monkey;
	public GameObject gameOver;
	public GameObject Timer;
	public GameObject bananaLeft;
	public GameObject bananaMid;
	public GameObject bananaRight;
	public GameObject[] fx;
	private int previousRandMonkey;
	private int randMonkey;
	public GameObject sound;
	public GameObject Congrates;


	public IEnumerator AnimEnd(){
		if (AppController.life>0){
				// The previous slot must be saved before generateRandom overwrites Monkeyrand.
				previousRandMonkey=AppController.Monkeyrand;
				
				if(previousRandMonkey==0)
					Monkey[0].SetActive(false);
				if(previousRandMonkey==1)
					Monkey[1].SetActive(false);
				if(previousRandMonkey==2)
					Monkey[2].SetActive(false);
				AppController.generateRandom();
				randMonkey=AppController.Monkeyrand;
				if(previousRandMonkey==0){
					// Each banana can be taken only once; a monkey at an already empty slot costs
					// nothing.
					if(bananaLeft.activeSelf){
						if(AppController.isSound==true)
							fx[0].SetActive(true);
						bananaLeft.SetActive(false);						
						AppController.life--;
						lifeBanana();
					}
				}
				else if(previousRandMonkey==1){
					if(bananaMid.activeSelf){
						if(AppController.isSound==true)
							fx[1].SetActive(true);
						bananaMid.SetActive(false);						
						AppController.life--;
						lifeBanana();
					}
				}else if(previousRandMonkey==2){
					if(bananaRight.activeSelf){
						if(AppController.isSound==true)
							fx[2].SetActive(true);
						bananaRight.SetActive(false);
						AppController.life--;
						lifeBanana();
					}
				}

				AppController.counter++;
				if(randMonkey==0){
					Monkey[0].SetActive(true);
					Monkey[1].SetActive(false);
					Monkey[2].SetActive(false);
				}if(randMonkey==1){
					Monkey[0].SetActive(false);
					Monkey[1].SetActive(true);
					Monkey[2].SetActive(false);
				}if(randMonkey==2){
					Monkey[0].SetActive(false);
					Monkey[1].SetActive(false);
					Monkey[2].SetActive(true);
				}
					
		}else{

			for(int i=0;i<3;i++)
				Monkey[i].SetActive(false);
		}

		// Three taken bananas drop life from 3 to 0 and raise lifeCount from 0 to 3, which
		// triggers this end check.
		if(AppController.lifeCount==3 && AppController.score<25){
			AppController.TotalScore+=AppController.score;
			sound.SetActive(false);
			Timer.SetActive(false);
			gameOver.SetActive(true);
			GetComponent<AudioSource>().Play();
		}else if(AppController.lifeCount==3 && AppController.score>=25){
			AppController.TotalScore+=AppController.score;
			sound.SetActive(false);
			Timer.SetActive(false);
			Congrates.SetActive(true);
			GetComponent<AudioSource>().Play();
		}
		// The wait comes after every change, so all of them happen on the coroutine's first step.
		yield return new WaitForSeconds(0.3f);
	}
	public void lifeBanana(){
		// Hides life icons in order 0, 1, 2; at lifeCount 3 nothing more changes.
		if(AppController.lifeCount==0){
			life[0].SetActive(false);
			AppController.lifeCount++;
		}else if(AppController.lifeCount==1){
			life[1].SetActive(false);
			AppController.lifeCount++;
		}else if(AppController.lifeCount==2){
			life[2].SetActive(false);
			AppController.lifeCount++;
		}
	}
}
