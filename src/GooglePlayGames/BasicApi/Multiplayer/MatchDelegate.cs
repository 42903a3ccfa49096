#if UNITY_IOS || UNITY_ANDROID
namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Signature for a method you can pass to RegisterInvitationDelegate.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
#endif
