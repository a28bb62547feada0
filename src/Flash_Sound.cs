/*
 * Plays the assigned clip once each time the F key is pressed.
 */
using UnityEngine;

public class Flash_Sound : MonoBehaviour
{
	public AudioClip footsteps;

	public void Start () {
		audio.clip = footsteps;
		audio.loop = false;
	}

	public void Update () {
	if (Input.GetKeyDown(KeyCode.F)) 
	  	    audio.PlayOneShot(footsteps);
	}
}
