/*
 * Jitters the camera around its starting local position while the shared static Shake value decays
 * to zero.
 */
using UnityEngine;

public class Camera_Shack : MonoBehaviour
{
	public Transform Cam;
	public static float Shake;
	public float BringDownTimer = 1;
	public static float ShakeAmount = 0.1f;
	Vector3 origin;

	public void Start () {
		origin = Cam.localPosition;
	}

	public void Update () {

	         if (Shake < 0){
	 	 	 Shake = 0;
	 	 }

	         if (Shake > 0){

	             	// The offset stays in the local XY plane, at most ShakeAmount from origin.
	             	Cam.transform.localPosition = origin + (Vector3)Random.insideUnitCircle * ShakeAmount;
	               Shake -= Time.deltaTime * BringDownTimer;

	         }

	         else {
	             Shake = 0;
	             Cam.transform.localPosition = origin;
	         	}
	     }
}
