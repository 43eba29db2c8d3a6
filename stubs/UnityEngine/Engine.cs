// A stand-in for the Unity engine, not the engine: the frame that the host runs, time, input, screen,
// PlayerPrefs and the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static HashSet<GameObject> removed = new HashSet<GameObject>();
        internal static double now, fixedNow;
        internal static int frame;
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        const double FixedStep = 0.02;

        // A prefab lives outside the scene: not updated, not found, not removed by a scene load.
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name) { prefab = true };
            scene.Remove(prefab);
            return prefab;
        }

        // One frame: Starts, fixed steps, Update, invokes and coroutines, animators and particles,
        // then removals and a pending scene load.
        public static void RunFrame(float seconds)
        {
            frame++;
            Call(null);
            // The float length is taken at its decimal value, so that frames of 0.02 add up to whole seconds.
            double scaled = (double)(decimal)(seconds * Time.timeScale);
            now += scaled;
            Time.time = (float)now;
            Time.deltaTime = (float)FixedStep;
            while (fixedNow + FixedStep <= now + 1e-9)
            {
                fixedNow += FixedStep;
                Step();
            }
            Time.deltaTime = (float)scaled;
            Call("Update");
            foreach (MonoBehaviour script in Scripts())
            {
                foreach (Invocation invocation in script.invokes.ToList())
                    for (; invocation.next <= now + 1e-9; invocation.next += invocation.rate)
                        script.Send(invocation.method);
                foreach (Routine routine in script.routines.ToList())
                    if (routine.frame < frame && routine.wake <= now + 1e-9) script.Resume(routine);
            }
            foreach (GameObject g in Active())
            {
                g.GetComponent<Animator>()?.Advance(Time.deltaTime);
                g.GetComponent<ParticleSystem>()?.Advance(Time.deltaTime);
            }
            scene.RemoveAll(removed.Contains);
            removed.Clear();
            if (SceneManager.pending != null)
            {
                scene.RemoveAll(g => !g.kept);
                touching.Clear();
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = null;
                SceneManager.scenes[SceneManager.active]();
            }
            Input.down = Input.up = false;
        }

        static List<GameObject> Active()
        {
            return scene.Where(g => g.activeSelf).ToList();
        }

        static List<MonoBehaviour> Scripts()
        {
            return Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        // Each enabled script of an active object gets its Start once, before its first update.
        static void Call(string callback)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.gameObject.activeSelf || !script.enabled) continue;
                if (!script.started)
                {
                    script.started = true;
                    // Only Start is sent here; Unity also sends Awake and OnEnable before a
                    // script's first Start.
                    script.Send("Start");
                }
                if (callback != null) script.Send(callback);
            }
        }

        // FixedUpdate, bodies move, then each pair that starts to overlap, one of them with a body,
        // calls OnCollisionEnter2D on both sides.
        static void Step()
        {
            List<BoxCollider2D> boxes = Active().Select(g => g.GetComponent<BoxCollider2D>()).Where(b => b != null).ToList();
            Call("FixedUpdate");
            foreach (Rigidbody2D body in Active().Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
                body.transform.position += body.velocity * (float)FixedStep;
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Touches(boxes[j])) now.Add((boxes[i], boxes[j]));
            List<(BoxCollider2D, BoxCollider2D)> starting = now.Where(pair => !touching.Contains(pair)).ToList();
            touching = now;
            foreach ((BoxCollider2D a, BoxCollider2D b) in starting)
            {
                Contact(a.gameObject, b.gameObject);
                Contact(b.gameObject, a.gameObject);
            }
        }

        static void Contact(GameObject g, GameObject other)
        {
            foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToList())
                script.Send("OnCollisionEnter2D", new Collision2D { gameObject = other });
        }
    }

    public static class Time
    {
        public static float deltaTime, time, timeScale = 1f;
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed size here, whereas Unity reports the real screen or window size.
        /// </summary>
        public static int width = 480, height = 854;
        public static bool fullScreen = true;
    }

    // The host presses and releases the mouse; each is seen for one frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool down, up;

        public static void Press(Vector3 position)
        {
            mousePosition = position;
            down = true;
        }

        public static void Release(Vector3 position)
        {
            mousePosition = position;
            up = true;
        }

        /// <summary>
        /// Only button 0 is ever reported; Unity also reports the right and middle buttons as 1 and
        /// 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Goes to standard output here, not to the Unity console or player log.
            Console.WriteLine(message);
        }
    }

    // Kept in a file in the working directory, so that a later start reads them.
    public static class PlayerPrefs
    {
        const string path = "playerprefs.json";
        static Dictionary<string, string> stored;

        static Dictionary<string, string> Stored
        {
            get { return stored ??= File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>(); }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Stored.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Stored.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) { return Stored.ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            Stored.Remove(key);
            File.WriteAllText(path, JsonSerializer.Serialize(stored));
        }

        static void Set(string key, string value)
        {
            Stored[key] = value;
            // Each change is written to the file at once, whereas Unity's PlayerPrefs keep changes
            // in memory until Save or a normal quit.
            File.WriteAllText(path, JsonSerializer.Serialize(stored));
        }
    }
}
