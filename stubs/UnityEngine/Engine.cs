// Stand-in for the Unity engine's player loop, input, time, application and log. Engine is the
// host-facing surface: an example or a test plays the engine's part through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<AsyncOperation> pending = new List<AsyncOperation>();
        internal static int screenWidth;
        internal static int screenHeight;
        internal static byte[] screen = new byte[0];

        /// <summary>
        /// One frame: operations begun before it finish, then Start (once), Update, coroutines and
        /// LateUpdate run on every enabled behaviour; keys pressed for the frame are released.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            AsyncOperation[] finishing = pending.ToArray();
            pending.Clear();
            foreach (AsyncOperation operation in finishing)
            {
                operation.Finish();
            }
            // Disabled behaviours are skipped whole, so their coroutines pause too; Unity keeps
            // running the coroutines of a disabled behaviour.
            List<MonoBehaviour> behaviours = LiveBehaviours().Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            behaviours.ForEach(b => Send(b, "Update"));
            behaviours.ForEach(b => b.ResumeCoroutines());
            behaviours.ForEach(b => Send(b, "LateUpdate"));
            Input.keysDown.Clear();
        }

        public static void Press(params KeyCode[] keys)
        {
            Input.keysDown.UnionWith(keys);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        public static void SetTouches(params Touch[] touches)
        {
            Input.touches = touches;
        }

        public static void SetPlatform(RuntimePlatform platform)
        {
            Application.platform = platform;
        }

        public static void SetStreamingAssetsPath(string path)
        {
            Application.streamingAssetsPath = path;
        }

        /// <summary>
        /// rgb holds three bytes a pixel, rows from the bottom of the screen up.
        /// </summary>
        public static void SetScreen(int width, int height, byte[] rgb)
        {
            screenWidth = width;
            screenHeight = height;
            screen = rgb;
        }

        /// <summary>
        /// A GameObject given here is a prefab: an asset, no longer part of the scene.
        /// </summary>
        public static void AddResource(string path, Object asset)
        {
            Resources.assets[path] = asset;
            objects.Remove(asset as GameObject);
        }

        public static void SendApplicationFocus(bool focus)
        {
            Broadcast("OnApplicationFocus", focus);
        }

        public static void DrawGizmos()
        {
            Broadcast("OnDrawGizmos");
        }

        public static void Reset()
        {
            objects.Clear();
            pending.Clear();
            Resources.assets.Clear();
            Input.keysDown.Clear();
            Input.axes.Clear();
            Input.touches = new Touch[0];
            Time.time = 0;
            Time.deltaTime = 0;
            Application.platform = RuntimePlatform.LinuxEditor;
            Application.streamingAssetsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets");
            Application.ClearLogCallbacks();
            SetScreen(0, 0, new byte[0]);
            Billing.Store.Reset();
        }

        static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in LiveBehaviours().ToList())
            {
                Send(behaviour, message, args);
            }
        }

        static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>();
        }

        internal static void Wake(Component component)
        {
            if (component is MonoBehaviour)
            {
                // OnEnable is sent even to a copy whose enabled is false, which Unity does not do.
                Send(component, "Awake");
                Send(component, "OnEnable");
            }
        }

        /// <summary>
        /// Calls the message by name, private ones and those of base classes too, when the
        /// component has it.
        /// </summary>
        internal static void Send(Component component, string message, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags);
                if (method == null) continue;
                try
                {
                    method.Invoke(component, args);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }

    public enum KeyCode
    {
        None = 0,
        Space = 32,
        B = 98,
        N = 110
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>
    /// Keys pressed last for one frame; axes and touches stay until the host sets them again.
    /// </summary>
    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            // An axis the host never set gives 0 here; Unity throws an ArgumentException for an
            // axis that is not set up.
            float value;
            axes.TryGetValue(axisName, out value);
            return value;
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11,
        LinuxEditor = 16
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// The platform stays LinuxEditor until the host changes it, whatever machine runs the
        /// program, where Unity reports the real one.
        /// </summary>
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxEditor;

        public static string streamingAssetsPath { get; internal set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets");

        internal static void ClearLogCallbacks()
        {
            logMessageReceived = null;
        }

        internal static void Report(string condition, LogType type)
        {
            Console.WriteLine("[" + type + "] " + condition);
            LogCallback handler = logMessageReceived;
            if (handler != null) handler(condition, Environment.StackTrace, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Application.Report(Convert.ToString(message), LogType.Log);
        }

        public static void LogError(object message)
        {
            Application.Report(Convert.ToString(message), LogType.Error);
        }
    }
}
