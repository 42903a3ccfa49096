/*
 * Lets a toggle turn Google Play Games sign-in on or off, saving the choice under the "GPG"
 * preference, and opens the leaderboard from a button. Either path shows the same status text in
 * txt once sign-in succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GPG : MonoBehaviour {
	public GameObject txt;

	public void tg()
	{
		if(this.transform.parent.GetComponent<Toggle>().isOn)
		{
			PlayerPrefs.SetInt("GPG",1);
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
			// Turning the toggle off only stores 0; it does not sign the user out.
			PlayerPrefs.SetInt("GPG",0);
		}
	}

	public void btn()
	{
		// The casts rely on PlayGamesPlatform having been activated earlier so that Social.Active
		// is that platform; if sign-in fails, no leaderboard appears.
		if(Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
		}
		else
		{
			Social.localUser.Authenticate((bool success) => {
				if(success)
				{
					txt.GetComponent<Text>().text = "Sesion inciada en Google Play Games";
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
				}
			});
		}
	}
}
