// A stand-in for the Unity engine, not the engine itself: objects, components and transforms,
// written from what the scripts in src/ call. The open scene is Engine.Objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies an object and its children into the open scene, active.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, which copies any Object, this stub casts the original to GameObject,
            // so any other type throws. The copy has no parent, and the rotation is ignored.
            var copy = ((GameObject)original).Copy(null);
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// The object and its children are removed at once, while Unity delays destruction until
        /// after the current Update loop. Anything that is not a GameObject is ignored here,
        /// whereas Unity can destroy components too.
        /// </summary>
        public static void Destroy(Object obj) => (obj as GameObject)?.Remove();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform { get; private set; }
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        /// <summary>Made in the open scene; with RectTransform among the types it is a UI object.</summary>
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Add(types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (var t in types.Where(t => t != typeof(RectTransform))) AddComponent(t);
            Engine.Objects.Add(this);
        }

        Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is Transform t) transform = t;
            return c;
        }

        public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Only the plain name is matched; Unity also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        public void SendMessage(string methodName)
        {
            // A missing receiver is skipped in silence here, where Unity by default reports an
            // error.
            foreach (var m in components.OfType<MonoBehaviour>().ToArray()) Engine.Send(m, methodName);
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag };
            copy.components.Clear();
            foreach (var c in components) copy.Add(c.Clone());
            copy.transform.SetParent(parent, false);
            foreach (Transform child in transform) child.gameObject.Copy(copy.transform);
            return copy;
        }

        internal void Remove()
        {
            foreach (Transform child in transform) child.gameObject.Remove();
            transform.parent = null;
            destroyed = true;
            Engine.Objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Renderer renderer => GetComponent<Renderer>();
        public Collider2D collider2D => GetComponent<Collider2D>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        internal bool woken, started;

        internal override Component Clone()
        {
            var m = (MonoBehaviour)base.Clone();
            m.woken = m.started = false;
            return m;
        }
    }

    /// <summary>Positions add up along the parents; there is no rotation or scale.</summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var keep = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = keep;
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Translate(Vector3 translation) => localPosition += translation;
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        internal override Component Clone()
        {
            var t = (Transform)base.Clone();
            t.parentTransform = null;
            t.children = new List<Transform>();
            return t;
        }
    }

    public class RectTransform : Transform { }
    public class Renderer : Component { public bool enabled = true; }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }
    public class Collider2D : Component { public bool enabled = true; }
    public class TextMesh : Component { public string text = ""; }
    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class AudioClip : Object { }

    /// <summary>Plays nothing: it counts its plays.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public int plays;
        public void Play() => plays++;
    }
}
