// A stand-in for the Unity engine, not the engine: objects, components and the scripts' callbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Puts a copy of the prefab into the scene there, its components copied with their field values.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in original.components)
            {
                // Every field is copied, private ones too, and referenced objects are shared;
                // Unity copies only serialized fields and duplicates their lists and arrays.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.Restart();
                copy.components.Add(clone);
            }
            if (copy.activeSelf) copy.Wake();
            return copy;
        }

        // The object goes at the end of the frame; until then it is still found and readable.
        public static void Destroy(Object obj)
        {
            // A component passed here is left alone, unlike Unity, which removes it.
            if (obj is GameObject gameObject) Engine.removed.Add(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; internal set; } = true;
        internal List<Component> components = new List<Component>();
        internal bool prefab, kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public T GetComponent<T>()
        {
            // The Transform is kept apart from this list, so asking for it gives null here, where
            // Unity returns it.
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (!prefab && activeSelf && component is MonoBehaviour script) script.Wake();
            return component;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value && !prefab) Wake();
            // No OnDisable is sent on deactivating, unlike Unity.
            if (!value) foreach (MonoBehaviour script in components.OfType<MonoBehaviour>()) script.routines.Clear();
        }

        internal void Wake()
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) script.Wake();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An unknown tag gives null here, where Unity throws.
            return Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;
        internal List<Invocation> invokes = new List<Invocation>();
        internal List<Routine> routines = new List<Routine>();

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Invocation { method = methodName, next = Engine.now + time, rate = repeatRate });
        }

        public void StartCoroutine(string methodName)
        {
            Routine routine = new Routine { steps = (IEnumerator)Method(methodName).Invoke(this, null) };
            routines.Add(routine);
            Resume(routine);
        }

        // Runs the coroutine to its next yield; WaitForSeconds counts on scaled time, null waits a frame.
        internal void Resume(Routine routine)
        {
            bool more = false;
            try { more = routine.steps.MoveNext(); }
            catch (Exception e) { Console.WriteLine(e); }
            if (!more) { routines.Remove(routine); return; }
            routine.frame = Engine.frame;
            routine.wake = Engine.now + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
        }

        internal void Restart()
        {
            awoken = started = false;
            invokes = new List<Invocation>();
            routines = new List<Routine>();
        }

        internal void Wake()
        {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (enabled) Send("OnEnable");
        }

        MethodInfo Method(string name)
        {
            if (!methods.TryGetValue((GetType(), name), out MethodInfo method))
                methods[(GetType(), name)] = method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method;
        }

        // Calls the script's callback of that name, if it has one; an exception is written out.
        internal void Send(string name, params object[] args)
        {
            MethodInfo method = Method(name);
            if (method == null) return;
            try { method.Invoke(this, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
        }
    }

    class Invocation
    {
        public string method;
        public double next;
        public float rate;
    }

    class Routine
    {
        public IEnumerator steps;
        public double wake;
        public int frame;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { set { rotation = Quaternion.Euler(value); } }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
        }

        public void Rotate(Vector3 axis, float angle)
        {
            rotation = rotation * Quaternion.AngleAxis(angle, axis);
        }

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// Does nothing here; Unity adds the named component when the script is added.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}
