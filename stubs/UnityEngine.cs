// Stand-in for the Unity player's UnityEngine module: a plain object model, drawing nothing, driven
// frame by frame on simulated time by the host through UnityPlayer.Player. Only the members that
// the game's scripts (and the host) call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityPlayer;

namespace UnityEngine
{
    public class Object
    {
        string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // Unity's comparison: a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            // Unlike Unity, which clones the whole hierarchy and points references among the
            // copied components at their copies, this stub copies only the source object's own
            // components, shallowly via MemberwiseClone, so the copy has no children and its
            // fields still refer to what the source's fields referred to.
            foreach (Component component in source.components)
            {
                if (component is Transform)
                    continue;
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.awoken = false;
                    behaviour.started = false;
                    Player.Added(behaviour);
                }
            }
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(source.activeSelf);
            if (original is GameObject)
                return (T)(Object)copy;
            return (T)(Object)copy.components.First(c => c.GetType() == original.GetType());
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Player.Destroy(gameObject);
            else if (obj is MonoBehaviour behaviour)
            {
                // A behaviour is taken off its object at once here, whereas Unity's Destroy waits
                // until after the current frame's update loop.
                Player.StopCoroutines(behaviour, null);
                behaviour.destroyed = true;
                behaviour.gameObject.components.Remove(behaviour);
            }
            else if (obj != null)
                obj.destroyed = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Player.FindObjectOfType(type);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object carries a RectTransform, so UI and world objects are handled alike.
            Transform t = new RectTransform();
            t.gameObject = this;
            components.Add(t);
            transform = t;
            Player.Register(this);
        }

        public Transform transform { get; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            Player.ActiveChanged(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Player.Added(behaviour);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Player.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            System.Reflection.MethodInfo method = Player.FindMethod(GetType(), methodName);
            if (method == null || method.GetParameters().Length != 0 || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Player.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Player.StopCoroutines(this, c => c.routine == routine);
        }

        public void StopCoroutine(string methodName)
        {
            Player.StopCoroutines(this, c => c.methodName == methodName);
        }

        public void StopAllCoroutines()
        {
            Player.StopCoroutines(this, null);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get; private set; }

        internal IEnumerable<Transform> Children
        {
            get { return children; }
        }

        // Positions and rotations add up along the parents; a parent's rotation and scale do not
        // turn or stretch its children here.
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : Quaternion.Euler(parent.rotation.eulerAngles + localRotation.eulerAngles); }
            set { localRotation = parent == null ? value : Quaternion.Euler(value.eulerAngles - parent.rotation.eulerAngles); }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRotation;
            }
        }
    }

    public class RectTransform : Transform
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            // isPlaying stays true here until Stop is called; Unity clears it when the clip
            // finishes.
            isPlaying = true;
            Debug.Log("[audio] " + name + " plays " + (clip == null ? "nothing" : clip.name) + " at volume " + volume);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>
    /// An orthographic camera: orthographicSize world units from the centre to the top edge.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            // Returns whatever Camera the player finds, with no tag check; Unity's Camera.main
            // looks for an enabled camera tagged MainCamera.
            get { return (Camera)Player.FindObjectOfType(typeof(Camera)); }
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            float halfHeight = orthographicSize;
            float halfWidth = halfHeight * Screen.width / Screen.height;
            Vector3 eye = transform.position;
            return new Vector3((world.x - eye.x) / halfWidth * Screen.width / 2f + Screen.width / 2f,
                (world.y - eye.y) / halfHeight * Screen.height / 2f + Screen.height / 2f, world.z - eye.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float halfHeight = orthographicSize;
            float halfWidth = halfHeight * Screen.width / Screen.height;
            Vector3 eye = transform.position;
            return new Vector3((screen.x - Screen.width / 2f) / (Screen.width / 2f) * halfWidth + eye.x,
                (screen.y - Screen.height / 2f) / (Screen.height / 2f) * halfHeight + eye.y, screen.z + eye.z);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal bool finished;
        internal object waitingFor;
        internal double resumeAt;
        internal int yieldFrame;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        // Either order of the bounds gives a value between them.
        public static float Range(float min, float max)
        {
            // NextDouble never returns 1, so max itself is never produced, whereas Unity's float
            // Range can return max.
            return min + (float)random.NextDouble() * (max - min);
        }

        // max is excluded; with min above max the value lies in (max, min], as in Unity.
        public static int Range(int min, int max)
        {
            if (min < max)
                return random.Next(min, max);
            if (min == max)
                return min;
            return random.Next(max + 1, min + 1);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Space, Escape, Return
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        internal static bool mouseDown;
        internal static Touch[] currentTouches = new Touch[0];
        internal static KeyCode keyDown = KeyCode.None;
        internal static KeyCode keyUp = KeyCode.None;

        public static int touchCount
        {
            get { return currentTouches.Length; }
        }

        public static Touch[] touches
        {
            get { return currentTouches; }
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only the left button (0) can report a press here; Unity also reports buttons 1 and
            // 2.
            return button == 0 && mouseDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            // Only one key can be down in a frame here, so GetKeyDown is true for at most one key
            // at a time, unlike Unity.
            return key == keyDown;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return key == keyUp;
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1536;
        public static int height { get; private set; } = 2048;
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            Screen.width = width;
            Screen.height = height;
            Debug.Log("[screen] resolution " + width + "x" + height);
        }

        internal static void Reset(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public enum RuntimePlatform
    {
        OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor
    }

    public enum NetworkReachability
    {
        NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        public static RuntimePlatform platform
        {
            // Always Android in this stub, whatever machine it runs on; Unity reports the actual
            // platform.
            get { return RuntimePlatform.Android; }
        }

        public static NetworkReachability internetReachability
        {
            get { return Player.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        public static string persistentDataPath
        {
            get { return Player.DataPath; }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("[open url] " + url);
        }

        // Nothing is drawn, so only the file name is kept.
        public static void CaptureScreenshot(string filename)
        {
            Player.LastScreenshot = filename;
            Debug.Log("[screenshot] " + filename);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Write(Convert.ToString(message));
        }

        public static void LogError(object message)
        {
            Player.Errors.Add(Convert.ToString(message));
            Player.Write("[error] " + message);
        }
    }

    /// <summary>
    /// Keys and strings kept in PlayerPrefs.txt under persistentDataPath, written at each set.
    /// </summary>
    public static class PlayerPrefs
    {
        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (!File.Exists(FilePath))
                return values;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                    values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
            }
            return values;
        }

        public static string GetString(string key)
        {
            return Read().TryGetValue(key, out string value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, values.Select(v => Escape(v.Key) + "\t" + Escape(v.Value)));
        }

        // One line a key: a backslash, tab or line break in the text is written as \\, \t or \n.
        static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
        }

        static string Unescape(string text)
        {
            System.Text.StringBuilder plain = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    i++;
                    plain.Append(text[i] == 't' ? '\t' : text[i] == 'n' ? '\n' : text[i]);
                }
                else
                    plain.Append(text[i]);
            }
            return plain.ToString();
        }
    }

    /// <summary>
    /// Loads from the Resources folder copied beside the build; a path has no file extension.
    /// </summary>
    public static class Resources
    {
        static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path)
        {
            string folder = Path.Combine(Root, Path.GetDirectoryName(path) ?? string.Empty);
            if (!Directory.Exists(folder))
                return null;
            string file = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
            if (file == null)
                return null;
            // Every file found comes back as a TextAsset of its text, whatever its kind; Unity
            // returns the asset as its imported type, such as a Texture2D or AudioClip.
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileNameWithoutExtension(file) };
        }

        // Sprites only: one blank sprite per image file, in name order.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder))
                return new T[0];
            return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (T)(Object)new Sprite { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        }
    }
}
