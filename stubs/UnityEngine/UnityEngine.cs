// Stand-in for the Unity engine, which cannot run here: the few engine classes that the game's
// scripts and host/ call, and a plain frame loop (Engine) that sends the scripts' messages and runs
// their coroutines as Unity does, at 60 frames a second. Nothing is drawn and no sound is played:
// Debug.Log writes to standard output, and an AudioSource prints what it plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's part: the objects of the scene, the frame loop, scene loading and the messages
    /// the engine sends. The start registers how each scene is built in <see cref="scenes"/>.
    /// </summary>
    public static class Engine
    {
        public const int FramesPerSecond = 60;
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string levelToLoad;
        internal static int frameCount;
        public static bool isRunning = true;

        internal static double time { get { return (double)frameCount / FramesPerSecond; } }

        /// <summary>Empties the scene and starts the clock again, as a new launch of the app.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            levelToLoad = null;
            frameCount = 0;
            isRunning = true;
        }

        /// <summary>
        /// One frame: Start for behaviours that have not started, Update on active objects, then the
        /// coroutines whose wait is over (those of objects that are gone end), then a level asked
        /// for by Application.LoadLevel.
        /// </summary>
        public static void Frame()
        {
            if (!isRunning)
                return;
            frameCount++;
            foreach (var behaviour in Behaviours(true).Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours(true))
                Send(behaviour, "Update");
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
            foreach (var coroutine in coroutines.ToArray())
                if (coroutine.resumeAt <= time + 1e-6)
                    coroutine.Step();
            if (levelToLoad != null)
            {
                string level = levelToLoad;
                levelToLoad = null;
                objects.RemoveAll(o => !o.keptOnLoad);
                scenes[level]();
            }
        }

        /// <summary>Sends OnApplicationPause(true) on pause and OnApplicationPause(false) on resume.</summary>
        public static void Pause(bool paused)
        {
            foreach (var behaviour in Behaviours(false))
                Send(behaviour, "OnApplicationPause", paused);
        }

        /// <summary>Calls a script's method by name, public or private, as Unity sends a message.</summary>
        public static void Send(object target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
                Try(() => method.Invoke(target, args));
        }

        /// <summary>Runs a script's code; an exception it throws is logged and the loop goes on.</summary>
        public static void Try(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
        }

        internal static List<MonoBehaviour> Behaviours(bool activeOnly)
        {
            return objects.Where(o => !activeOnly || o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }
    }

    public static class Application
    {
        public static NetworkReachability internetReachability
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        /// <summary>The scene is replaced at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.levelToLoad = name;
        }

        /// <summary>Sends OnApplicationQuit and ends the frame loop; the process itself goes on.</summary>
        public static void Quit()
        {
            foreach (var behaviour in Engine.Behaviours(false))
                Engine.Send(behaviour, "OnApplicationQuit");
            Engine.isRunning = false;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Object
    {
        public string name;

        /// <summary>Keeps the object that holds the target when the next level is loaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        public Transform transform;
        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// A script's Awake runs at once, then OnApplicationPause(false), as Unity sends it just after
        /// Awake. A RectTransform takes the place of the plain Transform.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform)
            {
                components.Remove(transform);
                transform = (Transform)component;
            }
            components.Add(component);
            if (component is MonoBehaviour)
            {
                Engine.Send(component, "Awake");
                Engine.Send(component, "OnApplicationPause", false);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>The object itself first, then its active children, depth first.</summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (var child in transform.children.Where(c => c.gameObject.activeSelf))
                if (found == null)
                    found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return StartCoroutine((IEnumerator)method.Invoke(this, null));
        }

        /// <summary>The coroutine runs at once up to its first yield, as in Unity.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        /// <summary>Ends every coroutine that this behaviour started.</summary>
        public void StopAllCoroutines()
        {
            Engine.coroutines.RemoveAll(c => c.owner == this);
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal double resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Step()
        {
            bool more = false;
            Engine.Try(() => more = routine.MoveNext());
            if (!more)
                Engine.coroutines.Remove(this);
            else
                resumeAt = Engine.time + (routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0f);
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

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    /// <summary>There is no audio device: the source keeps its clip and state and prints what it does.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Debug.Log("AudioSource: playing " + clip.name);
        }

        public void Stop()
        {
            if (isPlaying)
                Debug.Log("AudioSource: stopped " + clip.name);
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Debug.Log("AudioSource: played once " + oneShot.name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
}
