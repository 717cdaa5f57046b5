// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load request is recorded, and
// the host program (example/) loads that scene after the current click, as Unity does at the end
// of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string requestedScene;

        public static void LoadScene(string sceneName)
        {
            requestedScene = sceneName;
        }
    }
}
