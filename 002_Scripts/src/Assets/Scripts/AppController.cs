/*
 * Keeps game-wide state in public static fields, so any script can read or write it without
 * holding an instance. It also offers static helpers that play sounds from scene objects looked up
 * by name, pick a random index, and convert sizes between a 1280×720 reference layout and the
 * current screen in pixels. Nothing here guards access or the order of writes.
 */
using UnityEngine;

public class AppController : MonoBehaviour
{
	
	public static bool adMobCall = true;
	public static bool adMobShow = true;
	public static bool AdColonyCacheVideo = true;
	public static bool AdColonyCacheRewardedVideo = true;
	public static bool CacheCB = true;
	public static bool InterstitialCall;
	public static bool InterstitialShow;
	public static bool AdColonyShowVideo;
	public static bool AdColonyShowRewardedVideo;
	public static bool AdColonyRewardedAvailable;
	public static bool ShowCB;
	public static bool NoAds;
	public static bool PurchaseDone = false;
	public static bool DontShow = false;
	public static int CustomerId;
	public static int FlavorID;
	public static float timer;
	public static int seconds;
	public static int mins;
	public static int Coins;
	public static bool isSound = true;
	public static bool isMusic = true;
	public static bool Slide = false;
	public static bool StartTimer;
	public static bool MiniTimer = false;
	public static bool PopActive;
	public static int lvlNumber =0;
	public static bool OrderPlaced = false;
	public static int CustomerDone=0;
	public static bool PlayForFeed =false;
	public static bool PlayFake=false;
	public static bool LoopStart = true;
	public static int SelectedFlavorIndex = -1;
	public static int Days=1;

	public static bool Creation = false;
	public static bool CreationOne;
	public static bool CreationTwo = false;
	public static bool CreationThree = false;
	
	public static int Flyscore =0;
	public static int TemporaryScore;
	public static  int FlyhighScore =0;
	
	public static int Cscore = 0;
	public static  int Zero;
	public static int Ten;
	public static int Hundred;
	public static int totalScore =0;
	
	public static int Monkeyrand;
	
	public static void generateRandom()
	{
		// Random.Range with int arguments excludes the upper bound, so Monkeyrand is 0, 1 or 2.
		Monkeyrand = Random.Range(0,3);
	}
	
	public static int score=0;
	public static bool IsGameOver = true;
	public static int TotalScore =0;
	public static int counter = 0;
	
	public static int life = 3;
	public static int lifeCount =0;
	public static int highScore = 0;
	public static bool isDialogue = false;
	public static bool showPurchaseDialogue = false;
	public static int isPurchased = 0;
	
	public static void ClickSound()
	{
		// GameObject.Find only returns an active object with this exact name; if there is none, g
		// is null and the Play call below throws.
		GameObject g = GameObject.Find ("ClickObj");
		g.GetComponent<AudioSource> ().Play ();
	}
	
	public static float getMWidth(float pWidth)
	{
		// Maps a width in the 1280-wide reference layout to screen pixels: 640 on a 1920-wide
		// screen is 50%, which gives 960.
		float nwidPercent = (pWidth*100)/1280;
		return (float)(nwidPercent/100d*Screen.width);
	}
	
	public static float getMHeight(float pHeight)
	{
		// Same mapping for heights against 720: 360 on a 1080-tall screen gives 540.
		float nhigPercent = (pHeight*100)/720;
		return (float)(nhigPercent/100d*Screen.height);
	}
	
	public static float getRWidth(float pWidth)
	{
		// Inverse of getMWidth, from screen pixels back to the 1280 reference: 960 on a 1920-wide
		// screen gives 640.
		float pPercent = (pWidth*100)/Screen.width;
		return (float)(pPercent/100d*1280d);
		
	}
	public static float getRHeight(float pHeight)
	{
		// Inverse of getMHeight: 540 on a 1080-tall screen gives 360.
		float pPercent = (pHeight*100)/Screen.height;
		return (float)(pPercent/100d*720d);
	}
	
	public static void EatSound()
	{
		// Same lookup and play as ClickSound, for an object named EatSound.
		GameObject g = GameObject.Find ("EatSound");
		g.GetComponent<AudioSource> ().Play ();
	}
}
