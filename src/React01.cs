/*
 * On React, plays the two assigned clips at once, overlapping.
 */
using UnityEngine;

public class React01 : MonoBehaviour
{
	public AudioClip agro;
	public AudioClip death_in_Space;

	public void React () {
		audio.PlayOneShot(agro);
		audio.PlayOneShot(death_in_Space);
	}
}
