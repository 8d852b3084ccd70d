/*
 * Counts a level down from timer seconds and shows the count as text. When it reaches zero,
 * AppController.score is compared with the level's target: 20, 30 or 40 for levels 1–3. Passing
 * adds the score to TotalScore, shows the congrats object and disables this component; failing
 * shows the game-over object. The static seconds value is read by startanim.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	public GameObject congrates;
	public GameObject i;
	public int lvlNumber;
	public GameObject MonkeyObj;
	public GameObject gameOver;
	public GameObject sound;
	
	public static int seconds;
	public float timer = 60;
	
	
	
	// Update is called once per frame
	void Update () {
		
		timer -= Time.deltaTime;
		if (timer < 0) 
			timer = 0;	
		
		// The cast truncates, so 42.7 shows as 42, and the level ends once less than one second
		// remains (0.6 becomes 0).
		seconds = (int) (timer % 60);
		GetComponent<UnityEngine.UI.Text> ().text = "00 : " + seconds.ToString();

		
		if (lvlNumber==1){
			
			if(seconds==0 && AppController.score>=20){
				AppController.TotalScore+=AppController.score;
				sound.SetActive(false);
				MonkeyObj.SetActive(false);
				congrates.SetActive(true);
				i.SetActive(false);
				lvlNumber++;
				GetComponent<AudioSource>().Play();
				// Disabling stops Update, so the win steps run once. The fail branch has no such
				// step and repeats every frame while seconds stays 0.
				enabled = false;
			}else if (seconds==0 && AppController.score<20){
			
			
			MonkeyObj.SetActive(false);
			gameOver.SetActive(true);
			i.SetActive(false);
			}
			}
		
		else if (lvlNumber==2){
			if(seconds==0 && AppController.score>=30){
				AppController.TotalScore+=AppController.score;
				sound.SetActive(false);
				MonkeyObj.SetActive(false);
				congrates.SetActive(true);
				i.SetActive(false);
				lvlNumber++;
				GetComponent<AudioSource>().Play();
				enabled = false;
			}else if (seconds==0 && AppController.score<30){
			
			
			MonkeyObj.SetActive(false);
			gameOver.SetActive(true);
			i.SetActive(false);
			}
			}
		
		else if (lvlNumber==3)
		{
			if(seconds==0 && AppController.score>=40){
				AppController.TotalScore+=AppController.score;
				sound.SetActive(false);
				MonkeyObj.SetActive(false);
				congrates.SetActive(true);
				i.SetActive(false);
				GetComponent<AudioSource>().Play();
				enabled = false;
			} else if (seconds==0 && AppController.score<40){
			
			
				MonkeyObj.SetActive(false);
				gameOver.SetActive(true);
				i.SetActive(false);
			}
		}
	}
}
