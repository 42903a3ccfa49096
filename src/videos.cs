/*
 * Plays "fin.mp4" full screen without controls, then loads the "Menu" scene.
 */
using UnityEngine;

public class videos : MonoBehaviour {
	void Start () {
        Handheld.PlayFullScreenMovie("fin.mp4", Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.Fill);
		Application.LoadLevel("Menu");
	}
}
