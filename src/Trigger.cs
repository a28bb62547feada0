using UnityEngine;
using System.Collections;

public class Trigger : MonoBehaviour
{
	public Camera firstCamera;
	public Camera secondCamera;
	public ParticleSystem beam;
	public GameObject lights_mc;
	public GameObject bridge2;
	public GameObject tent;

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the wait below does not stall
	/// the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider myTrigger) {
		if (myTrigger.gameObject.name == "Player") {
			firstCamera.enabled = false; //get rid of two camera problem
			// Found by name, so this removes the first object named "Player", which need not be
			// the one that entered.
			Destroy(GameObject.Find("Player")); //destroy player

			bridge2.animation.Play("bridge2");

			secondCamera.enabled = true; //enable second camera for cut scene
			 // These targets are looked up by name and must each have a React method, or
			 // SendMessage reports an error.
			 GameObject.Find("Breakup").SendMessage("React"); //activate breakup mesh
			 GameObject.Find("Camera").SendMessage("React"); //shake camera

			 Destroy(tent); //destroy tent scene

			GameObject.Find("fade_out").SendMessage("React"); //fade to black on end of scene
			// Beam and light removal happen 1.6 seconds after the fade starts.
			yield return new WaitForSeconds(1.6f); //wait to destroy lights 

		 	beam.Play(); //activate beam
			Destroy(lights_mc); //destroy spawn lights
		}

	}
}
