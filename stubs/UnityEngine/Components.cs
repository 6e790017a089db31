// A plain stand-in for the Unity engine, not the engine: the built-in components, contacts and GUI
// that the scripts in src/ call. There is no physics engine: the host delivers contacts with
// GameObject.SendMessage, and a body moves by its velocity each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>One physics step of 0.02 s.</summary>
        public void AddForce(Vector3 force) => velocity += force * (0.02f / mass);
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Color color;

        public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);

        internal Material Copy()
        {
            var copy = new Material { color = color };
            foreach (var pair in offsets)
                copy.offsets[pair.Key] = pair.Value;
            return copy;
        }
    }

    public class Renderer : Component
    {
        Material shared = new Material();
        [System.NonSerialized] bool own;

        /// <summary>Reading it gives this renderer its own copy of the material it shares.</summary>
        public Material material
        {
            get
            {
                if (!own)
                    shared = shared.Copy();
                own = true;
                return shared;
            }
        }
    }

    public class ParticleAnimator : Component
    {
        Color[] colors = new Color[5];

        /// <summary>A copy: the animator sees new colours only when they are assigned.</summary>
        public Color[] colorAnimation
        {
            get => (Color[])colors.Clone();
            set => colors = (Color[])value.Clone();
        }
    }

    public class GUITexture : Behaviour
    {
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; }

        public static void Label(Rect position, string text) => Engine.Labels.Add((position, text));
    }
}
