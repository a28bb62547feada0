/*
 * Loads the end scene when an object named Player enters.
 */
using UnityEngine;

public class Next_Level : MonoBehaviour
{
	public void OnTriggerEnter (Collider myTrigger) {
		if (myTrigger.gameObject.name == "Player") 
			{
			    Application.LoadLevel("end_of_Demo"); 
			}

	}
}
