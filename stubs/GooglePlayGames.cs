// Stand-in for the Google Play Games sign-in service (GooglePlayGames, GooglePlayGames.BasicApi),
// which is not rebuilt here: Authenticate signs in the user named by the environment variable
// PLAYGAMES_USER, and fails when it is unset or empty.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        public string userName { get; internal set; } = string.Empty;
        public bool authenticated { get; internal set; }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        PlayGamesLocalUser user = new PlayGamesLocalUser();

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get; private set; }

        /// <summary>Each start of the app begins signed out.</summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance = new PlayGamesPlatform();
        }

        /// <summary>Makes Social.localUser the Play Games user.</summary>
        public static PlayGamesPlatform Activate()
        {
            if (Instance == null) Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return user; } }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            string name = Environment.GetEnvironmentVariable("PLAYGAMES_USER");
            bool success = !string.IsNullOrEmpty(name);
            user = new PlayGamesLocalUser { userName = success ? name : string.Empty, authenticated = success };
            callback(success);
        }

        public void SignOut()
        {
            user = new PlayGamesLocalUser();
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}
