/*
 * Counts down from myTimer and fires staged scene events as it crosses fixed thresholds.
 */
using UnityEngine;

public class Blast_Timer : MonoBehaviour
{
	public float myTimer = 5;

	public void Update () {
		// The countdown stops near zero, so the later branches keep running every frame once they
		// are reached.
		if (myTimer > 0){myTimer -= Time.deltaTime;}

	     if (myTimer <= 3)
		 	 GameObject.Find("Blast_Shields").animation.Play();

	     if(myTimer <= 1.8f)
			GameObject.Find("Blast_Shields").animation.Stop();

		 if (myTimer <= 1.6f) 
				Camera_Shack.Shake = 20;

		 if (myTimer <= 0.1f){
				Camera_Shack.Shake = 0;
				Destroy(GameObject.Find("Crash"));
				Destroy(GameObject.Find("Spawn_Lights"));

			        }
	}
}
