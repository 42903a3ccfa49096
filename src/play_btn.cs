/*
 * Play/stop button for one song row. Its grandparent's name supplies the digit, so row "c3"
 * controls source "a3". Starting a song stops any other playing clip, resets that clip's label to
 * ">" and pauses "Audio"; stopping a song resumes "Audio".
 */
using UnityEngine;
using UnityEngine.UI;

public class play_btn : MonoBehaviour {
	private bool reproduciendo;

	public void btn()
	{
		GameObject.Find("a"+this.transform.parent.transform.parent.name[1]).GetComponent<AudioSource>().Stop();
		// Clears reproduciendo when any of the eight clips is still playing after the stop above,
		// so the start branch runs.
		for(int i = 1; i<=8; i++)
		{
			if(GameObject.Find("a"+i).GetComponent<AudioSource>().isPlaying && i != this.transform.parent.transform.parent.name[1])
			{
				reproduciendo = false;
			}
		}
		if(reproduciendo)
		{
			GameObject.Find("a"+this.transform.parent.transform.parent.name[1]).GetComponent<AudioSource>().Stop();
			this.transform.parent.Find("Text").GetComponent<Text>().text = ">";
			reproduciendo = false;
			GameObject.Find("Audio").GetComponent<AudioSource>().Play();
		}
		else
		{
			for(int i = 1; i<=8; i++)
			{
				if(GameObject.Find("a"+i).GetComponent<AudioSource>().isPlaying)
				{
					GameObject.Find("a"+i).GetComponent<AudioSource>().Stop();
					GameObject.Find("c"+i).transform.Find("Button").transform.Find("Text").GetComponent<Text>().text = ">";
				}
			}
			GameObject.Find("Audio").GetComponent<AudioSource>().Pause();
			GameObject.Find("a"+this.transform.parent.transform.parent.name[1]).GetComponent<AudioSource>().Play();
			this.transform.parent.Find("Text").GetComponent<Text>().text = "||";
			reproduciendo = true;
		}
	}


}
