/*
 * Scores a tile press: matching any of Juego's three targets turns it green and adds points,
 * otherwise red counts a miss; both disable it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boton : MonoBehaviour {

	private int num;
	public void  pulsa () {
	    // Parent name minus its last character, e.g. "7a" gives 7.
	    num=int.Parse(transform.parent.gameObject.name.Substring(0,transform.parent.gameObject.name.Length-1));
		if(num==Juego.num1 || num==Juego.num2 || num==Juego.num3){
		
		   transform.parent.GetComponent<Image>().color=new Color(0,255,0,255);
		   transform.parent.GetComponent<Button>().enabled=false;
		   Juego.puntos=Juego.puntos + Juego.arrai[num-1];
		   Juego.marcador_verde();
        }else{
		   transform.parent.GetComponent<Image>().color=new Color(255,0,0,255);
		   transform.parent.GetComponent<Button>().enabled=false;
		   Juego.puls=Juego.puls +1;
  	       Juego.marcador_rojo();
		}
	}
}
