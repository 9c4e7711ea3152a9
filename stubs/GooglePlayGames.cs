// Stand-in for the Google Play Games plug-in (GooglePlayGames.PlayGamesPlatform), a sign-in service: a local platform that keeps what it is told in memory.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        public static void Activate()
        {
            if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
            EngineHost.Print("[PlayGames] activated");
        }

        public void SignOut()
        {
            user.authenticated = false;
            EngineHost.Print("[PlayGames] signed out");
        }
    }
}
