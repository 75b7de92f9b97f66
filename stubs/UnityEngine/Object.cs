// Stand-in for the Unity engine: objects, components and behaviours, with the members that the
// scripts in src/ call. Written from those callers; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every object in one static scene list that the host reads and clears; components sit
    /// in their object's list, and scripts get engine messages by reflection through Call.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        internal virtual bool gone => destroyed;

        // A destroyed object compares equal to null and is false as a bool, as in Unity.
        public static implicit operator bool(Object o) => !(o is null) && !o.gone;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) => Host.destroying.Add(obj);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here; Unity also clones a component passed alone,
            // where this cast throws.
            GameObject copy = ((GameObject)original).Clone(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            Object[] found = GameObject.scene.Where(g => g.activeInHierarchy)
                .SelectMany(g => type == typeof(GameObject) ? new Object[] { g } : g.components.Where(type.IsInstanceOfType).ToArray<Object>())
                .ToArray();
            Array typed = Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool active => activeInHierarchy;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        // Switching off a running object sends OnDisable to the started scripts in it and under it.
        // A destroyed one throws, as in Unity.
        public void SetActive(bool value)
        {
            if (destroyed)
            {
                throw new InvalidOperationException("The object " + name + " has been destroyed but is still accessed.");
            }
            if (!value && activeInHierarchy)
            {
                foreach (MonoBehaviour script in GetComponentsInChildren<MonoBehaviour>())
                {
                    script.Disabling();
                }
            }
            // Switching an object on sends no OnEnable here, unlike Unity.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return new T[0];
            }
            return components.OfType<T>()
                .Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }

        /// <summary>
        /// A name containing / is matched whole here, while Unity reads it as a path through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// Any tag string is accepted here, and an unknown one gives null, unlike Unity, which
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        // How the host delivers taps (OnMouseDown, OnMouseUp) and trigger contacts (OnTriggerStay ...).
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script takes is dropped silently, while Unity's default logs an
            // error for a missing receiver.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                script.Call(methodName, value);
            }
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                Component twin = component.Copy();
                twin.gameObject = copy;
                copy.components.Add(twin);
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        internal override bool gone => destroyed || gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

        internal Component Copy()
        {
            // Fields are copied shallowly, so references to objects inside the copied hierarchy
            // still point at the originals, which Unity's Instantiate remaps to the copies.
            var twin = (Component)MemberwiseClone();
            if (twin is MonoBehaviour script)
            {
                script.started = false;
            }
            return twin;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        internal Quaternion localRotation = Quaternion.identity;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Keeps the world pose, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 keptPosition = position;
                Quaternion keptRotation = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = keptPosition;
                rotation = keptRotation;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.ToWorld(localPosition);
            set => localPosition = parent == null ? value : parent.ToLocal(value);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : Quaternion.Multiply(parent.rotation, localRotation);
            set => localRotation = parent == null ? value : Quaternion.Multiply(Quaternion.Inverse(parent.rotation), value);
        }

        Vector3 ToWorld(Vector3 point)
        {
            Vector3 p = Vector3.Add(Quaternion.Rotate(localRotation, Vector3.Scale(localScale, point, false)), localPosition);
            return parent == null ? p : parent.ToWorld(p);
        }

        Vector3 ToLocal(Vector3 point)
        {
            Vector3 p = parent == null ? point : parent.ToLocal(point);
            return Vector3.Scale(localScale, Quaternion.Rotate(Quaternion.Inverse(localRotation), Vector3.Add(p, localPosition, -1)), true);
        }

        // Turns the forward axis (+z) toward the target, keeping the world's up: yaw, then pitch.
        public void LookAt(Transform target)
        {
            Vector3 d = Vector3.Add(target.position, position, -1);
            double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
            double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
            rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        // Switching off a started script sends it OnDisable.
        public bool enabled
        {
            get => on;
            set
            {
                if (on && !value)
                {
                    (this as MonoBehaviour)?.Disabling();
                }
                // Enabling again sends no OnEnable here, unlike Unity.
                on = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal bool live => enabled && !gone && gameObject.activeInHierarchy;

        public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);

        // OnDisable, once a started script that is running stops: disabled, switched off or destroyed.
        internal void Disabling()
        {
            if (started && live)
            {
                Call("OnDisable");
            }
        }

        // The engine finds a script's messages by name, private ones included; an exception is
        // logged and the caller goes on.
        internal object Call(string method, object value = null)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
                return null;
            }
        }
    }
}
