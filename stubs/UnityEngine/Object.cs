// A plain stand-in for the Unity engine, not the engine: objects, components and the scene graph,
// with only what the scripts in src/ call and what a host needs to build a scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        internal virtual bool IsDestroyed => false;

        public static implicit operator bool(Object o) => o is not null && !o.IsDestroyed;

        /// <summary>
        /// Gives only the name; Unity's Object.ToString adds the type in parentheses, as in "Cube
        /// (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name;

        /// <summary>Copies the object of a component, or a GameObject, with its scripts and children.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            var copy = GameObject.CopyTree(source, copies, position - source.transform.position);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in copies)
                if (pair.Key is Component)
                    GameObject.CopyFields(pair.Key, pair.Value, copies);
            copy.Enter();
            return (T)copies[original];
        }

        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

        /// <summary>
        /// Any object, root or child, is kept here with its children; Unity keeps only root objects
        /// and warns when given a child.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) =>
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
    }

    public class Component : Object
    {
        internal GameObject owner;
        [NonSerialized] internal bool removed;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        internal override bool IsDestroyed => removed || owner.IsDestroyed;

        public Component GetComponent(Type type) => owner.GetComponent(type);
        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool started;

        public static void print(object message) => Debug.Log(message);

        /// <summary>Calls a lifecycle or message method found by name, public or private.</summary>
        internal void Call(string method, object value = null)
        {
            var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null,
                found.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        internal bool destroyed;
        internal bool kept;

        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>A new object enters the scene.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { owner = this };
            components.Add(transform);
            if (inScene)
                Enter();
        }

        internal override bool IsDestroyed => destroyed;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = Random.Construct(() => new T { owner = this });
            components.Add(component);
            if (inScene)
                (component as MonoBehaviour)?.Call("Awake");
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.removed && type.IsInstanceOfType(c));
        public T GetComponent<T>() => components.Where(c => !c.removed).OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);
        /// <summary>
        /// Any tag string works here and an unused one gives null, while Unity throws for a tag not
        /// defined in its tag manager.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.tag == tag);

        /// <summary>Calls the method on every script of this object, as a contact from physics would.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script handles is dropped silently; Unity's SendMessage by default
            // logs an error when no receiver is found.
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                if (script)
                    script.Call(methodName, value);
        }

        internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

        /// <summary>Puts this object and its children in the scene and wakes their scripts.</summary>
        internal void Enter()
        {
            foreach (var o in Tree())
            {
                o.inScene = true;
                Engine.scene.Add(o);
            }
            foreach (var script in Tree().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                script.Call("Awake");
        }

        internal static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies, Vector3 shift)
        {
            var copy = new GameObject(source.name, false) { tag = source.tag };
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.position = source.transform.position + shift;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var component in source.components.Skip(1).Where(c => !c.removed))
            {
                var made = Random.Construct(() => (Component)Activator.CreateInstance(component.GetType()));
                made.owner = copy;
                copy.components.Add(made);
                copies[component] = made;
            }
            foreach (var child in source.transform.children)
                CopyTree(child.gameObject, copies, shift).transform.parent = copy.transform;
            return copy;
        }

        /// <summary>Copies serialized field values; references inside the copied tree point at the copies.</summary>
        internal static void CopyFields(Object from, Object to, Dictionary<Object, Object> copies)
        {
            // Every instance field not marked NonSerialized is copied, private ones and
            // auto-property backing fields too; Unity copies only public and SerializeField
            // fields, so other private fields of a clone start at their initial values.
            for (var type = from.GetType(); type != typeof(Component) && type != typeof(Transform); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsDefined(typeof(NonSerializedAttribute)))
                        continue;
                    var value = field.GetValue(from);
                    field.SetValue(to, value is Object o && copies.TryGetValue(o, out var copied) ? copied : value);
                }
        }
    }

    public enum Space
    {
        World,
        Self
    }

    /// <summary>A parent links objects but does not move them: position and rotation are world values.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        /// <summary>
        /// Matches a direct child's name only; Unity's Transform.Find also takes a path such as
        /// "a/b" to reach deeper children.
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName && c);

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles);

        public void Rotate(Vector3 axis, float angle, Space relativeTo) =>
            rotation = relativeTo == Space.Self
                ? rotation * Quaternion.AngleAxis(angle, axis)
                : Quaternion.AngleAxis(angle, axis) * rotation;
    }
}
