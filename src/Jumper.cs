/*
 * When soundplayed is true, plays the appear clip, waits five seconds, then clears the flag.
 */
using UnityEngine;
using System.Collections;

public class Jumper : MonoBehaviour
{
	public AudioClip appear;
	public bool soundplayed;


	public void wake () {
		soundplayed = false;
	}

	public IEnumerator update () {
		if (soundplayed == true) {

			audio.PlayOneShot(appear);
			yield return new WaitForSeconds(5);

			soundplayed = false;
	}

	}
}
