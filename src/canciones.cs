/*
 * Stores the parent toggle's state under "Cancion_" plus the second character of its name, so
 * parent "c3" writes "Cancion_3"; the digit '0' also starts or stops "Audio".
 */
using UnityEngine;
using UnityEngine.UI;

public class canciones : MonoBehaviour {

	public void btn()
	{
		if (this.transform.parent.GetComponent<Toggle>().isOn)
		{
			PlayerPrefs.SetInt("Cancion_"+this.transform.parent.gameObject.name[1], 1);
			if (this.transform.parent.gameObject.name[1] == '0')
			{
				GameObject.Find("Audio").GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_"+this.transform.parent.gameObject.name[1], 0);
			if (this.transform.parent.gameObject.name[1] == '0')
			{
				GameObject.Find("Audio").GetComponent<AudioSource>().Stop();
			}
		}
	}

}
