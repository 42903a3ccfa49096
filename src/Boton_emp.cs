/*
 * Loads the "Juego" scene when its button calls btn.
 */
using UnityEngine;

public class Boton_emp : MonoBehaviour {


	public void btn() {
		Application.LoadLevel ("Juego");
	}
}
