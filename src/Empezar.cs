/*
 * Optionally closes the start box, disables Start, and shows the panel whose text names the stored
 * "Numero" sum.
 */
using UnityEngine;
using UnityEngine.UI;

public class Empezar : MonoBehaviour {

	public GameObject cdr;
	public GameObject mn;
	public void btn() {
	   print(main.level);
	   // Layer 0's state tag must match this hash before the menu hides.
	   if(GameObject.Find("Cuadro_empieza").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).tagHash==1294894851){
		    mn.SetActive(false);
		     GameObject.Find("Cuadro_empieza").GetComponent<Animator>().SetBool("Abierto",false);
		   }

		GameObject.Find("Start").GetComponent<Button>().enabled=false;
		cdr.SetActive(true);
		GameObject.Find("Texto").GetComponent<Text>().text="Busca 3 numeros que te sumen "+PlayerPrefs.GetInt("Numero")+    ". Buscalos y selecionalos, pero cuidado con equivocarte, tienes solo 3 fallos. Lo verde son aciertos lo rojo fallos.\n   Pulsa para seguir";
	}
}
