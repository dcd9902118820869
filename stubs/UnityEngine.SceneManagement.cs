// A stand-in for the Unity engine's scene manager: it only records the scene asked for,
// and the host builds that scene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
        }
    }
}
