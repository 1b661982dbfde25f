// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): only the members that src/ uses. No engine runs here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // As in the engine, an object is gone at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }

        /// <summary>
        /// Only a GameObject can be copied here; any other original throws on the cast. Unity also
        /// accepts a component and copies its GameObject.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = clone((GameObject)original, null);
            copy.name += "(Clone)";
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            if (copy.activeSelf) GameObject.awaken(copy);
            return copy;
        }

        static GameObject clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.localRotation = original.transform.localRotation;
            foreach (Component c in original.components) copy.components.Add(c.copy(copy));
            foreach (Transform child in original.transform) clone(child.gameObject, copy.transform);
            return copy;
        }

        // A destroyed object equals null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Turning an object off calls no OnDisable in this stub; Unity calls it.
            if (activeSelf == value) return;
            activeSelf = value;
            if (activeInHierarchy) awaken(this);
        }

        // Awake the first time, then OnEnable, for the object and its active children.
        internal static void awaken(GameObject obj)
        {
            foreach (MonoBehaviour b in obj.components.OfType<MonoBehaviour>().ToList()) b.enable();
            foreach (Transform child in obj.transform)
                if (child.gameObject.activeSelf) awaken(child.gameObject);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour b && activeInHierarchy) b.enable();
            return c;
        }

        // Calls the method of that name on every script of the object, private ones too.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.call(b, methodName, value);
            // A message with no receiver throws here; Unity only logs an error.
            if (!received) throw new MissingMethodException(name + " has no receiver for " + methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal virtual Component copy(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            // Only the parent's position is added here; Unity also applies the parent's rotation
            // and scale.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        // A new parent keeps the world position, as in the engine.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 keep = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = keep;
            }
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void enable()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.call(this, "Awake");
            }
            if (enabled) Engine.call(this, "OnEnable");
        }

        internal override Component copy(GameObject owner)
        {
            MonoBehaviour b = (MonoBehaviour)base.copy(owner);
            b.awoken = b.started = false;
            return b;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.time + time });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
        }

        // Runs to the first yield now, then on the frame loop.
        public void StartCoroutine(string methodName)
        {
            Engine.step(new Engine.Timer { target = this, routine = (IEnumerator)Engine.find(GetType(), methodName).Invoke(this, null) });
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
