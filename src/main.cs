/*
 * Restores the menu's saved settings from PlayerPrefs at startup: difficulty, Google Play Games
 * sign-in, the target number, random mode and each song's enabled state. A setting with no stored
 * key is written with its default, mostly without touching its control. Results go into the UI
 * controls and into the static fields al, level and level_nm, which keep their values across scene
 * loads because they are static.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class main : MonoBehaviour {
	public GameObject ale;
	public GameObject mn;
	public GameObject c1,c2,c3,c4,c5,c6,c7,c8;
	public GameObject ipt;
	public static bool al;
	public GameObject toge;
	public GameObject txt;
	public static int level;
	public static int level_nm;
	public GameObject dificultad;

	void Start () {
		
		if(PlayerPrefs.HasKey("Dificultad"))
		{
			// Difficulty 1 to 4 maps to level_nm 8, 6, 4, 1 and level 5, 10, 15, 20, so a stored 2
			// gives level_nm 6 and level 10. A value outside 1 to 4 leaves both statics at
			// whatever they held before.
			dificultad.GetComponent<Slider>().value = PlayerPrefs.GetInt("Dificultad");
			switch(PlayerPrefs.GetInt("Dificultad"))
			{
			case 1:
				level_nm = 8;
				level = 5;
				break;
			case 2:
				level_nm = 6;
				level = 10;
				break;
			case 3:
				level_nm = 4;
				level = 15;
				break;
			case 4:
				level_nm = 1;
				level = 20;
				break;
			}
		}
		else
		{
			// On first run, difficulty defaults to 4, which gives the same values as case 4.
			PlayerPrefs.SetInt("Dificultad", 4);
			dificultad.GetComponent<Slider>().value = 4;
			level = 20;
			level_nm = 1;
		}
		if(PlayerPrefs.HasKey("GPG"))
		{
			if(PlayerPrefs.GetInt("GPG") == 1)
			{
				toge.GetComponent<Toggle>().isOn = true;
				PlayGamesPlatform.Activate();
				if(Social.localUser.authenticated)
				{
					txt.GetComponent<Text>().text = "Sesion inciada en Google Play Games";
				}
				else
				{
				 Social.localUser.Authenticate((bool success) => {
					if(success) txt.GetComponent<Text>().text = "Sesion inciada en Google Play Games";
				 });
				}
			}
			else
			{
				toge.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			// With no stored choice, sign-in is enabled and attempted, but the toge toggle keeps
			// its scene value.
			PlayerPrefs.SetInt("GPG", 1); 
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {
				if(success) txt.GetComponent<Text>().text = "Sesion inciada en Google Play Games";
			});
		}

		// Layer -1 makes the Animator play the first state with this name in any layer.
		GameObject.Find("Cuadro_empieza").GetComponent<Animator>().Play("Opc_mn_crr", -1);

		// The target number defaults to 1000, the same value Modo.rst restores.
		if(PlayerPrefs.HasKey("Numero"))
		{    
			ipt.GetComponent<InputField>().text = PlayerPrefs.GetInt("Numero").ToString();
		}
		else
		{
			PlayerPrefs.SetInt("Numero", 1000);
			ipt.GetComponent<InputField>().text = PlayerPrefs.GetInt("Numero").ToString();
		}


		if(PlayerPrefs.HasKey("Aleatorio"))
		{
			if(PlayerPrefs.GetInt("Aleatorio")==1)
			{
				ale.GetComponent<Toggle>().isOn = true;
				al = true;
			}
			else
			{
				ale.GetComponent<Toggle>().isOn = false;
				al = false;
			}
		}
		else
		{
			// Random mode defaults to on; this sets al without updating the ale toggle.
			PlayerPrefs.SetInt("Aleatorio",1);
			al = true;
		}


	   // Cancion_0 belongs to the mn toggle and the "Audio" source, which is stopped here when
	   // that song is stored as off. Cancion_1 to Cancion_8 map to c1 to c8, matching the keys
	   // canciones.btn writes.
	   if(PlayerPrefs.HasKey("Cancion_0"))
		{
			if(PlayerPrefs.GetInt("Cancion_0")==1)
			{
				mn.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				mn.GetComponent<Toggle>().isOn = false;
				GameObject.Find("Audio").GetComponent<AudioSource>().Stop();
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_0",1);
		}
		if(PlayerPrefs.HasKey("Cancion_1"))
		{
			if(PlayerPrefs.GetInt("Cancion_1")==1)
			{
				c1.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c1.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_1",1);
		}
		if(PlayerPrefs.HasKey("Cancion_2"))
		{
			if(PlayerPrefs.GetInt("Cancion_2")==1)
			{
				c2.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c2.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_2",1);
		}
		if(PlayerPrefs.HasKey("Cancion_3"))
		{
			if(PlayerPrefs.GetInt("Cancion_3")==1)
			{
				c3.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c3.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_3",1);
		}
		if(PlayerPrefs.HasKey("Cancion_4"))
		{
			if(PlayerPrefs.GetInt("Cancion_4")==1)
			{
				c4.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c4.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_4",1);
		}
		if(PlayerPrefs.HasKey("Cancion_5"))
		{
			if(PlayerPrefs.GetInt("Cancion_5")==1)
			{
				c5.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c5.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_5",1);
		}
		if(PlayerPrefs.HasKey("Cancion_6"))
		{
			if(PlayerPrefs.GetInt("Cancion_6")==1)
			{
				c6.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c6.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_6",1);
		}
		if(PlayerPrefs.HasKey("Cancion_7"))
		{
			if(PlayerPrefs.GetInt("Cancion_7")==1)
			{
				c7.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c7.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_7",1);
		}
		if(PlayerPrefs.HasKey("Cancion_8"))
		{
			if(PlayerPrefs.GetInt("Cancion_8")==1)
			{
				c8.GetComponent<Toggle>().isOn = true;
			}
			else
			{
				c8.GetComponent<Toggle>().isOn = false;
			}
		}
		else
		{
			PlayerPrefs.SetInt("Cancion_8",1);
		}
	}
}
