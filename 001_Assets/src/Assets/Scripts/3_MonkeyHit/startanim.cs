/*
 * Animation-end handler. On level 0 it speeds the monkey animation up as Timer.seconds falls; for
 * example, 25 seconds gives 0.9. It hides the monkey when no lives remain.
 */
using UnityEngine;

public class startanim : MonoBehaviour {
	public GameObject Monkey;
	private Animator anim;
	public int lvlNumber;
	
	
	public void EndGame(){
		if (lvlNumber==0)
		{
			anim = (Animator)GetComponent(typeof(Animator));
			// At seconds 0, no band matches and the speed is left as it was.
			if(Timer.seconds<=20 && Timer.seconds>0)
			   anim.speed=.92f;
			else if(Timer.seconds<=30 && Timer.seconds>20)
				anim.speed=.9f;
			else if(Timer.seconds<=40 && Timer.seconds>30)
				anim.speed=.8f;
			else if(Timer.seconds<=60 && Timer.seconds>40)
				anim.speed=.7f;
		}
		
		if (AppController.life==0)
			Monkey.SetActive(false);
		}
}
