/*
 * Stores the slider value as "Dificultad" and maps it to main.level_nm and main.level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dificultad : MonoBehaviour {
	
	public void sldr () {
		 PlayerPrefs.SetInt("Dificultad",(int)transform.parent.GetComponent<Slider>().value);
		 // Values outside 1 to 4 leave both fields unchanged; e.g. 3 gives 4 and 15.
		 switch((int)transform.parent.GetComponent<Slider>().value){
		   case 1:
				   main.level_nm=8;
				   main.level=5;
		   break;
		   case 2:
				   main.level_nm=6;
				   main.level=10;
		   break;
		   case 3:
				   main.level_nm=4;
				   main.level=15;
		   break;
		   case 4:
				   main.level_nm=1;
				   main.level=20;
		   break;
		}
		 
	}
}
