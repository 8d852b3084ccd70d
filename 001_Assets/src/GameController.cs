using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// These progress counters are shared by all scripts. Start zeroes them for a fresh scene.
	/// </summary>
	public static int AnimsCount = 0;
	public static int ItemsDone = 0;
	public static int NextObject = 0;
	// Use this for initialization
	void Start ()
	{
		AnimsCount = 0;
		ItemsDone = 0;
		NextObject =0;

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
