/*
 * Copies the parent toggle's state into main.al and persists it as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Aleatorio : MonoBehaviour {


	public void btn() {
		if(transform.parent.GetComponent<Toggle>().isOn){
		    main.al=true;
		    PlayerPrefs.SetInt("Aleatorio",1);
		}else{
		    main.al=false;
		    PlayerPrefs.SetInt("Aleatorio",0);
		}

	}

}
