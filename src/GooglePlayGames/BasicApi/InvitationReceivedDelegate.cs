#if UNITY_IOS || UNITY_ANDROID

using System;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Delegate for handling a received invitation.  If shouldAutoAccept is
    /// false, then the invitation should be saved somewhere so you can present it to
    /// the user once there is a opportunity.  For example, if there is an active match,
    /// then wait until the match is over.  If the user is in the middle of the single
    /// player tutorial, wait until the user finishes that.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

}

#endif
