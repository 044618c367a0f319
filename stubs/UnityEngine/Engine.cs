// Stand-in for the Unity engine (UnityEngine.dll), not the engine itself: only the members that the
// game's scripts call, written from those calls, plus the small player loop that runs them and what
// host/ needs to build scenes. No physics, renderer or sound: host/ delivers collisions and triggers.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        // a child of an inactive parent is inactive
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only sets the flag: unlike Unity, no OnEnable or OnDisable message is sent.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(System.Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // delivers a message by name to every script of this object that has a method of that name
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                // A message that no script takes is dropped silently; Unity by default logs an
                // error for it.
                script.Call(methodName, value);
            }
        }

        public static GameObject Find(string name) => PlayerLoop.Active().FirstOrDefault(o => o.name == name);

        /// <summary>
        /// Any tag gives its matches or an empty array here; Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => PlayerLoop.Active().Where(o => o.tag == tag).ToArray();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // runs that method at once up to its first yield, then on in the player loop
        public void StartCoroutine(string methodName)
        {
            PlayerLoop.Resume(this, (IEnumerator)Call(methodName, null));
        }

        internal object Call(string methodName, object value)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return null;
            }
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    // A child keeps its offset from its parent; its rotation is its own (not composed with the parent's).
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Quaternion localRotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

        // in the object's own space, as Unity's default
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }
    }

    // Each frame: Start of scripts not started yet, Update, the coroutines that are due, the agents, and
    // at its end the scene that SceneManager.LoadScene asked for. One frame is 1/50 s of game time.
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static int frames;

        internal static double now => frames * (double)Time.deltaTime;

        internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy);

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        public static void Frame()
        {
            foreach (var script in Scripts())
            {
                if (!script.started && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    script.Call("Start", null);
                }
            }
            foreach (var script in Scripts())
            {
                if (script.started && script.gameObject.activeInHierarchy)
                {
                    script.Call("Update", null);
                }
            }
            frames++;
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            foreach (var due in routines.Where(r => r.due <= now + 1e-6).ToList())
            {
                routines.Remove(due);
                Resume(due.owner, due.routine);
            }
            foreach (var agent in Active().SelectMany(o => o.GetComponents<NavMeshAgent>()).ToList())
            {
                agent.Move();
            }
            Input.EndFrame();
            LoadPending();
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        public static void LoadPending()
        {
            if (SceneManager.pending is int index)
            {
                SceneManager.pending = null;
                objects.Clear();
                routines.Clear();
                SceneManager.build(index);
            }
        }
    }
}
