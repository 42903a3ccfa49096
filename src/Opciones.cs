/*
 * Opens and closes the "Cuadro_empieza" panel by flipping its Animator's "Abierto" flag, and shows
 * or hides mn to match.
 */
using UnityEngine;

public class Opciones : MonoBehaviour {
	public GameObject mn;
	public void btn()
	{
		if (GameObject.Find("Cuadro_empieza").GetComponent<Animator>().GetBool("Abierto"))
		{
			GameObject.Find("Cuadro_empieza").GetComponent<Animator>().SetBool("Abierto", false);
		}
		else
		{
			GameObject.Find("Cuadro_empieza").GetComponent<Animator>().SetBool("Abierto", true);
		}
	}

	void Update()
	{
		// Compares the tag hash of the layer-0 state with two fixed values; any other state leaves
		// mn as it is.
		if (GameObject.Find("Cuadro_empieza").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).tagHash == 1294894851)
		{
			mn.SetActive(true);
		}
		else if(GameObject.Find("Cuadro_empieza").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).tagHash == 1699669574)
		{
			mn.SetActive(false);
		}
	}
}
