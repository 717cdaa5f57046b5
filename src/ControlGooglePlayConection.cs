/*
 * Sets up Google Play Games when the scene starts, then uses one button to sign in or out and
 * reports the outcome in two labels. Start must run before SignIn or SignInCallback, because it
 * looks up both Text labels by GameObject name.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;




public class ControlGooglePlayConection : MonoBehaviour
{
    //authentication
    private Text signInButtonText;
    private Text authStatus;

    public void Start()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.DebugLogEnabled = true;
        // The configuration is applied before Activate, which makes Play Games the active Social
        // platform, so Social.localUser in the callback refers to the Play Games user.
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        signInButtonText = GameObject.Find("signInButton").GetComponentInChildren<Text>();
        authStatus = GameObject.Find("authStatus").GetComponent<Text>();
    }

    public void SignIn()
    {
        Debug.Log("signInButton clicked!");
        // The same button does both jobs: it authenticates when signed out and signs out
        // otherwise.
        if (!PlayGamesPlatform.Instance.localUser.authenticated)
        {
            // A false second argument asks for a non-silent sign-in, so the sign-in UI may be
            // shown; the labels only change when SignInCallback runs.
            PlayGamesPlatform.Instance.Authenticate(SignInCallback, false);
        }
        else
        {
            PlayGamesPlatform.Instance.SignOut();
            signInButtonText.text = "Sign In";
            authStatus.text = string.Empty;
        }
    }

    public void SignInCallback(bool success)
    {
        if (success)
        {
            Debug.Log("(Lollygagger) Signed in!");
            // Change sign-in button text
            signInButtonText.text = "Sign out";

            // Show the user's name
            authStatus.text = "Signed in as: " + Social.localUser.userName;

        }
        else
        {
            Debug.Log("(Lollygagger) Sign-in failed...");
            signInButtonText.text = "Sign in";
            authStatus.text = "Sign-in failed";
        }
    }
}
