// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
// Behaviour and MonoBehaviour, with Instantiate/Destroy, and StubLoop, the small frame loop that
// a host calls in place of the engine's player loop. Not Unity: no rendering, physics or scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && this == null;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            // Only GameObjects and Components can be copied here; any other Object fails this
            // cast, while Unity's Instantiate also copies assets such as a TextAsset or an
            // AnimationClip.
            GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            // Awake is the only message sent to the copy; Unity also sends OnEnable to each
            // active, enabled behaviour.
            if (copy.activeInHierarchy) StubLoop.AwakeAll(copy);
            return (T)map[original];
        }

        private static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { layer = source.layer, activeSelf = source.activeSelf };
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component component in source.components)
            {
                if (component is Transform) continue;
                Component clone = (Component)Activator.CreateInstance(component.GetType(), true);
                copy.Attach(clone);
                map[component] = clone;
            }
            foreach (Transform child in source.transform) Clone(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        // Copies fields as Unity's serializer would: references into the copied hierarchy point at
        // the copies, lists and arrays are copied, and readonly collections keep their new instance.
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field down to Component is copied, private and non-serialized ones
            // too, where Unity copies only serialized fields; this includes the awoken and started
            // flags of MonoBehaviour, so a copy of a behaviour that has already run Awake or Start
            // gets neither, while Unity calls Awake on each new instance.
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(from);
                    if (value is Object o) value = map.TryGetValue(o, out Object mapped) ? mapped : o;
                    else if (value is Array array)
                    {
                        Array copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object item && map.TryGetValue(item, out Object mapped)) copy.SetValue(mapped, i);
                        value = copy;
                    }
                    else if (value is IList list && value.GetType().IsGenericType && !field.IsInitOnly)
                    {
                        IList copy = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object item in list) copy.Add(item is Object oi && map.TryGetValue(oi, out Object mapped) ? mapped : item);
                        value = copy;
                    }
                    else if (field.IsInitOnly && value != null && !value.GetType().IsValueType && !(value is string)) continue;
                    field.SetValue(to, value);
                }
        }

        /// <summary>
        /// Destruction happens at once, while Unity's Destroy waits until the end of the current
        /// frame, so here the object compares equal to null right after the call.
        /// </summary>
        public static void Destroy(Object obj) => DestroyImmediate(obj);

        public static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                List<GameObject> all = go.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).ToList();
                // Each awoken behaviour gets only OnDestroy; Unity sends OnDisable first to the
                // active and enabled ones.
                foreach (GameObject g in all)
                    foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) StubLoop.Destroyed(b);
                go.transform.SetParent(null, false);
                foreach (GameObject g in all)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                    GameObject.Scene.Remove(g);
                }
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b) StubLoop.Destroyed(b);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        /// <summary>
        /// Only components are gathered, so FindObjectsOfType&lt;GameObject&gt; gives an empty
        /// array here, unlike Unity, which returns the GameObjects themselves.
        /// </summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
            GameObject.Scene.ToList().Where(g => includeInactive || g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    public sealed class GameObject : Object
    {
        // Every GameObject of the running scene; bundle assets are taken out of it.
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Scene.Add(this);
        }
        public GameObject() : this("New Game Object") { }

        public Transform transform { get; }
        public int layer { get; set; }
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        /// <summary>
        /// Only Awake is sent on activation; Unity also sends OnEnable on activation and OnDisable
        /// on deactivation.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy) StubLoop.AwakeAll(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (component is MonoBehaviour b && activeInHierarchy) StubLoop.Awake(b);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public bool TryGetComponent<T>(out T component) => (component = GetComponent<T>()) != null;
        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            void Walk(GameObject g)
            {
                if (!includeInactive && !g.activeInHierarchy) return;
                found.AddRange(g.components.OfType<T>());
                foreach (Transform child in g.transform) Walk(child.gameObject);
            }
            Walk(this);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
        public T GetComponentInChildren<T>(bool includeInactive) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>(false);
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: changing it sends no OnEnable or OnDisable, as Unity does.
        /// </summary>
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DefaultExecutionOrderAttribute : Attribute
    {
        public DefaultExecutionOrderAttribute(int order) { this.order = order; }
        public int order { get; }
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public int childCount => children.Count;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.TransformPoint(localPosition);
            set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }
        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 p = position, s = lossyScale;
            Quaternion r = rotation;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (!worldPositionStays) return;
            position = p;
            rotation = r;
            Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
            localScale = new Vector3(s.x / ps.x, s.y / ps.y, s.z / ps.z);
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(lossyScale, point);
        public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position), s = lossyScale;
            return new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
        }
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;

        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public bool IsChildOf(Transform other)
        {
            for (Transform t = this; t != null; t = t.parent) if (t == other) return true;
            return false;
        }

        // A path of child names separated by '/'; null when a step is missing.
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string step in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == step);
                if (current == null) return null;
            }
            return current;
        }
    }

    // The host's frame loop: Awake on creation, then each Frame runs Start once, Update and
    // LateUpdate on every active MonoBehaviour in DefaultExecutionOrder order.
    public static class StubLoop
    {
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> behaviours = GameObject.Scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>())
                .OrderBy(b => b.GetType().GetCustomAttribute<DefaultExecutionOrderAttribute>()?.order ?? 0).ToList();
            foreach (MonoBehaviour b in behaviours)
                if (!b.started && b.awoken && b && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (string message in new[] { "Update", "LateUpdate" })
                foreach (MonoBehaviour b in behaviours)
                    if (b.started && b && b.isActiveAndEnabled) Send(b, message);
        }

        // Destroys every object of the scene, so a host can build a new one.
        public static void Reset()
        {
            foreach (GameObject g in GameObject.Scene.ToList()) if (g && g.transform.parent == null) Object.DestroyImmediate(g);
            GameObject.Scene.Clear();
            Time.time = 0f;
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void AwakeAll(GameObject root)
        {
            foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(false)) Awake(b);
        }

        internal static void Destroyed(MonoBehaviour b)
        {
            if (b.awoken && !b.destroyed) Send(b, "OnDestroy");
        }

        // Messages are found by name, private ones too, as Unity does; an exception is logged and
        // the loop goes on.
        private static void Send(MonoBehaviour b, string message)
        {
            Type type = b.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            try { method?.Invoke(b, null); }
            catch (TargetInvocationException e) { Console.WriteLine($"[Error  :     Unity] {type.Name}.{message}: {e.InnerException}"); }
        }
    }
}
