/*
 * Stand-in for the Unity engine's components: Component, Behaviour, MonoBehaviour (Invoke and
 * coroutines, run by Engine), Transform, the renderers, AudioSource, Animator, ParticleSystem and
 * Collider2D. Sounds are not played: each one is written as a line naming its clip.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Calls the named method of this script once the delay, in seconds, has passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.Later(this, time, methodName, null);
        }

        /// <summary>
        /// Runs the routine at once up to its first yield; a WaitForSeconds resumes it after that
        /// time, anything else on the next frame.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
            return new Coroutine();
        }
    }

    /// <summary>
    /// Position, scale and parent only: position is the parent's position plus localPosition, and
    /// a new parent keeps localPosition as it is.
    /// Enumerating a Transform gives its direct children, inactive ones too.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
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

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform GetChild(int index) => children[index];
        public Transform FindChild(string name) => children.Find(c => c.name == name);
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class Renderer : Component
    {
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Without a clip nothing plays.
        /// </summary>
        public void Play()
        {
            isPlaying = clip != null;
            if (isPlaying)
            {
                Console.WriteLine("Play " + clip.name);
            }
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip != null)
            {
                Console.WriteLine("PlayClipAtPoint " + clip.name);
            }
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The state last asked for by Play.
        /// </summary>
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class ParticleSystem : Component
    {
    }

    public class Collider2D : Behaviour
    {
    }

    /// <summary>
    /// What a collision passes to OnCollisionEnter2D: the other object.
    /// </summary>
    public class Collision2D
    {
        public Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }
}
