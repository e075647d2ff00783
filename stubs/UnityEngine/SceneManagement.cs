// Stand-in for the Unity engine: scene loading, and the Rendering namespace.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // at the end of the frame, the scene with that build index replaces the one in play
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.Rendering
{
    // TapController imports this namespace and uses nothing from it
    public enum ShadowCastingMode
    {
        Off
    }
}
