/*
 * Each frame, copies the main-tagged camera's field of view onto this camera.
 */
using UnityEngine;

public class Noise_Camera : MonoBehaviour
{
	public GameObject cameraObject;

	public void Awake()
	{
	cameraObject = GameObject.FindWithTag("MainCamera");
	}

	public void LateUpdate() {
	    camera.fieldOfView = cameraObject.camera.fieldOfView;
	}
}
