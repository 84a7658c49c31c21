// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): the load takes place at the end
// of the frame, through the player loop of UnityEngine.cs.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            PlayerLoop.RequestLoad(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return PlayerLoop.RequestLoad(sceneName);
        }
    }
}
