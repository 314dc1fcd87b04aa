/*
 * Stand-in for the Unity engine's Object and GameObject: names, tags, activity, components, the
 * scene searches, Instantiate, DontDestroyOnLoad and SendMessage. Objects live in Engine's scene.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// False for null, as the engine's own check is.
        /// </summary>
        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null);
        public static bool operator ==(Object x, Object y) => ReferenceEquals(x, y);
        public static bool operator !=(Object x, Object y) => !ReferenceEquals(x, y);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Puts a copy of a GameObject (name, tag, activity and components) into the scene.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    copy.Attach((Component)c.MemberwiseClone());
                }
            }
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Keeps the object, with its children, through the next level loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject kept = target as GameObject ?? (target as Component)?.gameObject;
            if (kept != null)
            {
                kept.kept = true;
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour script)
            {
                Engine.Awaiting(script);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>
        /// Calls the named method on every script of this object, as the engine delivers clicks
        /// and touches. Inactive objects get no messages.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour script)
                {
                    Engine.Call(script, methodName, value);
                }
            }
        }

        public static GameObject Find(string name) => Engine.Active().Find(o => o.name == name);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().Find(o => o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().FindAll(o => o.tag == tag).ToArray();
    }
}
