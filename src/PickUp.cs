/*
 * On any trigger entry, waits half a second, then destroys itself and the linked door and objects.
 */
using UnityEngine;
using System.Collections;

public class PickUp : MonoBehaviour
{
	public GameObject door;
	public GameObject nod;
	public GameObject other;
	public GameObject other2;
	public GameObject gui01;

	public IEnumerator OnTriggerEnter () {
		yield return new WaitForSeconds(0.5f);
	    Destroy (gameObject);
	    Destroy(door);
	    Destroy (nod);
	    Destroy(other);
	    Destroy(other2);
	}
}
