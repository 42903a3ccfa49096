/*
 * Checks the number typed into the parent InputField. comprueba only reports it in textot, fin
 * saves it under the "Numero" preference, and rst restores the default 1000.
 */
using UnityEngine;
using UnityEngine.UI;

public class Modo : MonoBehaviour {
	public GameObject textot;

	public void comprueba()
	{
		int numero;
		// The input passes only if it parses, is at least 50 and is at most four characters long:
		// "49" and "10000" fail, while "50" and "9999" pass.
		if (!int.TryParse(this.transform.parent.GetComponent<InputField>().text, out numero) || numero < 50 || this.transform.parent.GetComponent<InputField>().text.Length > 4)
		{
			textot.GetComponent<Text>().text = "Introduce un numero entre 50 y 9999";
		}
		else
		{
			textot.GetComponent<Text>().text = "Valor de la suma: " + this.transform.parent.GetComponent<InputField>().text;
		}
	}

	public void fin()
	{
	    int numero;
	    if (!int.TryParse(this.transform.parent.GetComponent<InputField>().text, out numero) || numero < 50 || this.transform.parent.GetComponent<InputField>().text.Length > 4)
	    {
		  GameObject.Find("Textot").GetComponent<Text>().text = "Introduce un numero entre 50 y 9999";
	    }
	    else
	    {
		  PlayerPrefs.SetInt("Numero", int.Parse(this.transform.parent.GetComponent<InputField>().text));
	    }
	}

	public void rst()
	{
		PlayerPrefs.SetInt("Numero", 1000);
		GameObject.Find("InputField").GetComponent<InputField>().text = PlayerPrefs.GetInt("Numero").ToString();
	}
}
