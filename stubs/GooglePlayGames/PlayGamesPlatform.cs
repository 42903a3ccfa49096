// Stand-in for the Play Games plugin's platform (a sign-in service; not the plugin): its local user
// signs in through the client that PlayGamesClientFactory picks, and the leaderboard goes to that client.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly IPlayGamesClient client = PlayGamesClientFactory.GetPlatformPlayGamesClient();

        public static void Activate() { Social.Active = new PlayGamesPlatform(); }
        public ILocalUser localUser => this;
        public bool authenticated => client.IsAuthenticated();
        public void Authenticate(Action<bool> callback) { client.Authenticate(callback); }
        public void ShowLeaderboardUI(string leaderboardId) { client.ShowLeaderboardUI(leaderboardId); }
    }
}
