// Stand-in for the Unity engine's UI and scenes.
namespace UnityEngine.UI
{
    public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static System.Action build;
        public static Scene GetActiveScene() => new() { name = "Game" };
        public static void LoadScene(string name) => build();
    }
}
