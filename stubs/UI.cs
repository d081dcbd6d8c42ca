// Stands in for Unity's UI module (UnityEngine.UI) and scene manager: not Unity, only what the scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            PlayerLoop.requestedScene = sceneName;
        }
    }
}

// Stands in for Unity Ads: the scripts only import the namespace.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}

// Stands in for the DOTween package: the scripts only import the namespace.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
