// Stand-in for the Unity player itself: holds the loaded scene's objects and runs its frames on
// simulated time (one frame is 1/Application.targetFrameRate seconds, 30 when unset). The host
// registers a builder for each scene and drives the frames, the input and the app's life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityPlayer
{
    public static class Player
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<UnityEngine.Coroutine> coroutines = new List<UnityEngine.Coroutine>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static string pendingScene;
        static bool building;
        static int frame;
        static double now;
        static List<Touch> pendingTouches = new List<Touch>();
        static KeyCode pressKey = KeyCode.None;
        static KeyCode releaseKey = KeyCode.None;

        /// <summary>Where Application.persistentDataPath points: $PERSISTENT_DATA_PATH, else ./savedata.</summary>
        public static string DataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Environment.CurrentDirectory, "savedata");

        /// <summary>The phone's connection, as Application.internetReachability reports it.</summary>
        public static bool Online = true;

        /// <summary>Where Debug.Log and the stand-ins print; null prints nothing.</summary>
        public static Action<string> Output = Console.WriteLine;

        public static readonly List<string> Errors = new List<string>();

        public static string LastScreenshot { get; internal set; }

        public static string SceneName { get; private set; }

        public static IEnumerable<GameObject> Objects
        {
            get { return objects.Where(o => !o.destroyed); }
        }

        public static void RegisterScene(string name, Action builder)
        {
            builders[name] = builder;
        }

        /// <summary>
        /// Clears the loaded scene, the clock, the input and the settings the game changes, for a
        /// fresh start.
        /// </summary>
        public static void Reset()
        {
            Unload();
            Errors.Clear();
            pendingScene = null;
            frame = 0;
            now = 0;
            Time.timeScale = 1f;
            Application.targetFrameRate = -1;
            Screen.Reset(1536, 2048);
            Online = true;
            pendingTouches.Clear();
            pressKey = releaseKey = KeyCode.None;
            SceneName = null;
        }

        /// <summary>Destroys the loaded scene's objects and builds the named one at once.</summary>
        public static void LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out Action builder))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Unload();
            SceneName = name;
            Write("[scene] " + name);
            building = true;
            try
            {
                builder();
            }
            finally
            {
                building = false;
            }
            // Awake of every object of the new scene before any Start.
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                    Awake(behaviour);
            }
        }

        static void Unload()
        {
            foreach (GameObject gameObject in objects)
            {
                // Every object in the list is destroyed with no exception, whereas Unity keeps
                // objects marked DontDestroyOnLoad across a scene load.
                gameObject.destroyed = true;
                foreach (Component component in gameObject.components)
                    component.destroyed = true;
            }
            foreach (UnityEngine.Coroutine coroutine in coroutines)
                coroutine.finished = true;
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            operations.Clear();
            DG.Tweening.DOTween.KillAll();
        }

        /// <summary>Runs the game for the given simulated seconds.</summary>
        public static void Run(double seconds)
        {
            double elapsed = 0;
            while (elapsed < seconds - 1e-9)
            {
                elapsed += 1.0 / FrameRate;
                Frame();
            }
        }

        static int FrameRate
        {
            get { return Application.targetFrameRate > 0 ? Application.targetFrameRate : 30; }
        }

        /// <summary>
        /// One frame: Start, Update, the coroutines, the tweens, the end-of-frame coroutines, then
        /// any scene load that was asked for.
        /// </summary>
        public static void Frame()
        {
            frame++;
            // deltaTime is a fixed step of 1/FrameRate scaled by timeScale, e.g. 1/60 s at 30
            // frames and timeScale 0.5. Unity instead measures the real length of the last frame.
            Time.deltaTime = 1f / FrameRate * Time.timeScale;
            now += Time.deltaTime;

            Input.mouseDown = pendingTouches.Count > 0;
            Input.currentTouches = pendingTouches.ToArray();
            pendingTouches.Clear();
            Input.keyDown = Input.keyUp = KeyCode.None;
            if (releaseKey != KeyCode.None)
            {
                Input.keyUp = releaseKey;
                releaseKey = KeyCode.None;
            }
            else if (pressKey != KeyCode.None)
            {
                Input.keyDown = releaseKey = pressKey;
                pressKey = KeyCode.None;
            }

            foreach (AsyncOperation operation in operations.ToList())
            {
                // Async loads gain a fixed 0.3 per frame up to 0.9, not by real work, so one
                // reaches 0.9 on its third frame. It activates on a later frame once
                // allowSceneActivation is set and no other load is pending.
                if (operation.progress < 0.9f)
                    operation.progress = Math.Min(0.9f, operation.progress + 0.3f);
                else if (operation.allowSceneActivation && pendingScene == null)
                {
                    operation.progress = 1f;
                    operation.isDone = true;
                    operations.Remove(operation);
                    pendingScene = operation.sceneName;
                }
            }

            // The frame sends only Start and Update; there is no FixedUpdate or LateUpdate step as
            // in Unity's loop.
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (Live(behaviour) && behaviour.awoken && !behaviour.started)
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (Live(behaviour) && behaviour.started)
                    Invoke(behaviour, "Update");
            }
            foreach (UnityEngine.Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.finished && Ready(coroutine))
                    Advance(coroutine);
            }
            DG.Tweening.DOTween.Tick(Time.deltaTime);
            foreach (UnityEngine.Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.finished && coroutine.waitingFor is WaitForEndOfFrame)
                    Advance(coroutine);
            }
            coroutines.RemoveAll(c => c.finished);

            Input.mouseDown = false;
            Input.currentTouches = new Touch[0];

            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
        }

        /// <summary>A touch at screen point (x, y) during the next frame.</summary>
        public static void Tap(float x, float y)
        {
            pendingTouches.Add(new Touch { position = new Vector2(x, y) });
        }

        /// <summary>The key goes down in the next frame and up in the one after.</summary>
        public static void PressKey(KeyCode key)
        {
            pressKey = key;
        }

        /// <summary>The app sent to the background (true) or brought back (false).</summary>
        public static void Pause(bool paused)
        {
            SendToAll("OnApplicationPause", paused);
        }

        public static void Quit()
        {
            SendToAll("OnApplicationQuit");
        }

        static void SendToAll(string message, params object[] arguments)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToList())
            {
                if (Live(behaviour))
                    Invoke(behaviour, message, arguments);
            }
        }

        internal static void Write(string text)
        {
            Output?.Invoke(text);
        }

        internal static void Register(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        internal static void Added(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            if (!building && behaviour.gameObject.activeInHierarchy)
                Awake(behaviour);
        }

        internal static void ActiveChanged(GameObject gameObject)
        {
            foreach (GameObject member in WithChildren(gameObject))
            {
                foreach (MonoBehaviour behaviour in member.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!member.activeInHierarchy)
                        StopCoroutines(behaviour, null);
                    else if (!behaviour.awoken && !building)
                        Awake(behaviour);
                }
            }
        }

        internal static void Destroy(GameObject gameObject)
        {
            // Destruction takes effect at once and sends no OnDestroy, while Unity's
            // Object.Destroy completes after the current update loop and calls OnDestroy.
            foreach (GameObject member in WithChildren(gameObject).ToList())
            {
                foreach (Component component in member.components)
                {
                    if (component is MonoBehaviour behaviour)
                        StopCoroutines(behaviour, null);
                    component.destroyed = true;
                }
                member.destroyed = true;
            }
        }

        static IEnumerable<GameObject> WithChildren(GameObject gameObject)
        {
            yield return gameObject;
            foreach (Transform child in gameObject.transform.Children.ToList())
            {
                foreach (GameObject member in WithChildren(child.gameObject))
                    yield return member;
            }
        }

        internal static UnityEngine.Object FindObjectOfType(Type type)
        {
            foreach (GameObject gameObject in objects)
            {
                if (gameObject.destroyed || !gameObject.activeInHierarchy)
                    continue;
                foreach (Component component in gameObject.components)
                {
                    if (type.IsInstanceOfType(component))
                        return component;
                }
            }
            return null;
        }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation { sceneName = name };
            operations.Add(operation);
            return operation;
        }

        internal static void LoadSceneAtEndOfFrame(string name)
        {
            pendingScene = name;
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static void Awake(MonoBehaviour behaviour)
        {
            behaviour.awoken = true;
            Invoke(behaviour, "Awake");
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
                if (found != null)
                    break;
            }
            methods[(type, name)] = found;
            return found;
        }

        static void Invoke(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            MethodInfo method = FindMethod(behaviour.GetType(), name);
            if (method == null || method.GetParameters().Length != arguments.Length)
                return;
            try
            {
                // A message written as an IEnumerator, such as a coroutine Start, is only called
                // here and its enumerator dropped, so its body never runs; Unity would run it as a
                // coroutine.
                method.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static UnityEngine.Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
                return null;
            if (owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            UnityEngine.Coroutine coroutine = new UnityEngine.Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<UnityEngine.Coroutine, bool> which)
        {
            foreach (UnityEngine.Coroutine coroutine in coroutines)
            {
                if (coroutine.owner == owner && (which == null || which(coroutine)))
                    coroutine.finished = true;
            }
        }

        static bool Ready(UnityEngine.Coroutine coroutine)
        {
            switch (coroutine.waitingFor)
            {
                case WaitForEndOfFrame _:
                    return false;
                case WaitForSeconds _:
                    return frame > coroutine.yieldFrame && now >= coroutine.resumeAt - 1e-6;
                case UnityEngine.Coroutine other:
                    return other.finished;
                case AsyncOperation operation:
                    return operation.isDone;
                default:
                    return frame > coroutine.yieldFrame;
            }
        }

        static void Advance(UnityEngine.Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.finished = true;
                    return;
                }
            }
            catch (Exception e)
            {
                coroutine.finished = true;
                Debug.LogError(e);
                return;
            }
            object current = coroutine.routine.Current;
            coroutine.yieldFrame = frame;
            coroutine.waitingFor = current;
            if (current is WaitForSeconds wait)
                coroutine.resumeAt = now + wait.seconds;
            else if (current is IEnumerator nested)
                coroutine.waitingFor = StartCoroutine(coroutine.owner, nested, null);
        }
    }
}
