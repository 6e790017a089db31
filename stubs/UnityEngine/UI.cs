// A plain stand-in for the Unity engine, not the engine: the two UnityEngine.UI components that the
// scripts in src/ use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color;
    }
}
