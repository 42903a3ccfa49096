/*
 * Quits the application when the button calling btn is pressed.
 */
using UnityEngine;

public class Salida : MonoBehaviour {

	public void btn()
	{
		Application.Quit();
	}
}
