using UnityEngine;

public class StopAnim : MonoBehaviour
{
	private Animator Anim;
	// Use this for initialization
	void Start ()
	{
		Anim = (Animator)GetComponent(typeof(Animator));
		// The animator is frozen on its first frame until some script sets speed back above zero.
		Anim.speed = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
