/*
 * Returns to the "Menu" scene when its button calls boton.
 */
using UnityEngine;

public class Salir: MonoBehaviour {

	public void boton () {

		Application.LoadLevel("Menu");

	}
}
