// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: loads a scene that the start registered
// with Headless.RegisterScene (in place of the build settings' scene list).
namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static void LoadScene(string sceneName) { Headless.LoadScene(sceneName); }
    }
}
