/*
 * Called at the end of the drop animation: hides all caught sprites and shows a monkey in a newly
 * drawn slot.
 */
using UnityEngine;

public class dropingMonkeyAnim : MonoBehaviour {
	public GameObject catchedLeft;
	public GameObject catchedMid;
	public GameObject catchedRight;
	public GameObject[] Monkey;
	public void hideDroppedMonkey(){
		catchedLeft.SetActive(false);
		catchedMid.SetActive(false);
		catchedRight.SetActive(false);
		AppController.generateRandom();
		// Indexes directly, so Monkeyrand must lie within Monkey's bounds.
		Monkey[AppController.Monkeyrand].SetActive(true);
	}
}
