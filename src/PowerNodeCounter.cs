/*
 * Each React call bumps the count, shows it as text and hides the renderer.
 */
using UnityEngine;

public class PowerNodeCounter : MonoBehaviour
{
	/// <summary>
	/// Starts at -1, so the first React displays 0.
	/// </summary>
	public int Counter = -1;

	public void update () {
	}

	public void React () {
	 Counter +=1;
	    guiText.text = "Power Nodes Collected " + Counter;
	    renderer.enabled=false;
	}
}
