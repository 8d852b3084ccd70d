/*
 * Holds end-of-step handlers that hand control to the next object. Most of them reveal
 * RespectiveObj, enable NextObject's Collider2D, set its IdleToPop to 1 and hide this object.
 * Inside this class, NextObject alone is the GameObject field, while GameController.NextObject is
 * the shared step counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetAnims : MonoBehaviour
{
	public GameObject RespectiveObj;
	public GameObject NextObject;
	public GameObject throne;
	public void Throne()
	{
		throne.SetActive (false);
	}
	public void  ThroneEnd()
	{

		GameController.AnimsCount ++;
		RespectiveObj.SetActive (true);
		// NextObject needs an Animator and a Collider2D, or GetComponent returns null and the call
		// throws.
		NextObject.GetComponent<Animator> ().SetFloat ("IdleToPop", 1);
		NextObject.GetComponent<Collider2D> ().enabled =true;
		this.gameObject.SetActive (false);
	}
	public void TubeEnd()
	{
		// Seven is also Tube's threshold; the counter moves from 1 to 2 only once, and this object
		// stays active.
		if (GameController.AnimsCount >= 7) {
			NextObject.GetComponent<Collider2D> ().enabled = true;
			if(GameController.NextObject==1)
			{
				NextObject.GetComponent<Animator> ().SetFloat ("IdleToPop", 1);
				GameController.NextObject++;
			}
		}
		RespectiveObj.SetActive (true);
	}
	public void HeartBeatEnd()
	{
		NextObject.GetComponent<Collider2D> ().enabled =true;
		NextObject.GetComponent<Animator> ().SetFloat ("IdleToPop", 1);
		RespectiveObj.SetActive (true);
		throne.SetActive (false);
		this.gameObject.SetActive (false);
	}
	public void InjectionEnd()
	{
		NextObject.GetComponent<Collider2D> ().enabled =true;
		NextObject.GetComponent<Animator> ().SetFloat ("IdleToPop", 1);
		RespectiveObj.SetActive (true);
		this.gameObject.SetActive (false);
	}
	public void EyeDropperEnd()
	{
		// Below 12, the next object is left untouched, though RespectiveObj still appears.
		if (GameController.AnimsCount >= 12) {
			NextObject.GetComponent<Collider2D> ().enabled = true;
			NextObject.GetComponent<Animator> ().SetFloat ("IdleToPop", 1);
		}
		RespectiveObj.SetActive (true);
		this.gameObject.SetActive (false);
	}
	public void ThermoMeterAnim()
	{
		RespectiveObj.SetActive (true);
		NextObject.SetActive (true);
		this.gameObject.SetActive (false);
	}
	public void StartSound()
	{
		if(AppController.isMusic)
			this.gameObject.GetComponent<AudioSource>().Play ();
	}
	public void StopSound()
	{
		// Stops regardless of isMusic, so a clip that was started earlier is halted too.
		this.gameObject.GetComponent<AudioSource>().Stop ();

	}
}
