// Stand-in for the Play Games plugin's clients (a sign-in service; not the plugin). Nothing calls a
// network: the device's client signs in on this machine and writes the leaderboard it would show.
using System;

namespace GooglePlayGames.BasicApi
{
    internal interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void ShowLeaderboardUI(string leaderboardId);
    }

    // The editor's client: it never signs in and shows nothing.
    internal class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback) { callback(false); }
        public bool IsAuthenticated() => false;
        public void ShowLeaderboardUI(string leaderboardId) { }
    }
}

namespace GooglePlayGames.Android
{
    internal class AndroidClient : BasicApi.IPlayGamesClient
    {
        bool signedIn;

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public bool IsAuthenticated() => signedIn;
        public void ShowLeaderboardUI(string leaderboardId) { Console.WriteLine("Leaderboard " + leaderboardId); }
    }
}
