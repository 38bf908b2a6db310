// A stand-in for the Unity engine's UI: an image's colour and a text's string, with no renderer.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
    }

    public class Text : Component
    {
        public string text;
    }
}
