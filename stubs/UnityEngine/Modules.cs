// A stand-in for the Unity engine, not the engine: camera, 2D bodies and boxes, animator and particles.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public float aspect { get { return (float)Screen.width / Screen.height; } }
    }

    // Mass 1 and no gravity: each fixed step moves the object by velocity x 0.02.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force)
        {
            velocity += force * 0.02f;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Touches(BoxCollider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            if (GetComponent<Rigidbody2D>() == null && other.GetComponent<Rigidbody2D>() == null) return false;
            return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    // The host gives each state a length and the state that follows it; the first one given is the entry.
    public class Animator : Behaviour
    {
        List<State> states = new List<State>();
        string current, pending;
        float time;

        class State
        {
            public string name, next;
            public float length;
        }

        public void AddState(string name, float length = 0, string next = null)
        {
            states.Add(new State { name = name, length = length, next = next });
            current ??= name;
        }

        // Takes effect at the next update; the state that already plays is not restarted.
        public void Play(string stateName)
        {
            pending = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { name = current };
        }

        internal void Advance(float deltaTime)
        {
            if (pending != null && pending != current)
            {
                current = pending;
                time = 0;
            }
            pending = null;
            time += deltaTime;
            State state = states.Find(s => s.name == current);
            if (state?.next != null && time >= state.length - 1e-4f)
            {
                current = state.next;
                time = 0;
            }
        }
    }

    public struct AnimatorStateInfo
    {
        internal string name;

        public bool IsName(string name)
        {
            return this.name == name;
        }
    }

    // Plays from its start: a looping one until Stop, else for its duration.
    public class ParticleSystem : Component
    {
        public float duration = 5f;
        public bool loop = true;
        float time;
        bool stopped;

        public bool IsAlive(bool withChildren)
        {
            return !stopped && (loop || time < duration);
        }

        public void Stop(bool withChildren)
        {
            stopped = true;
        }

        internal void Advance(float deltaTime)
        {
            time += deltaTime;
        }
    }
}
