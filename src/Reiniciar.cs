/*
 * Restarts play by loading the scene named "juego" on press.
 */
using UnityEngine;

public class Reiniciar: MonoBehaviour {


	public void  pulsa () {
	     Application.LoadLevel("juego");
			
	}

}
