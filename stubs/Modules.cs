// A plain stand-in for Unity's UI, AI and scene modules.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public float speed;
        public Vector3 destination;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Unlike Unity, which finishes loading on the next frame, this clears objects at once.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            active = new() { name = sceneName };
        }
    }
}
