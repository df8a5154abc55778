// Stand-in for Unity's UI and scene modules (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.SceneManagement): plain components that keep their state and draw nothing.
using System.Collections.Generic;
using UnityEngine;
using UnityPlayer;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
                call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        /// <summary>
        /// Unity clamps fillAmount to 0..1; this stub stores any float.
        /// </summary>
        public float fillAmount = 1f;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
    }

    public class Slider : Selectable
    {
        public class SliderEvent : Events.UnityEvent<float>
        {
        }

        float current;

        public SliderEvent onValueChanged { get; } = new SliderEvent();

        // A changed value raises onValueChanged; setting the same value raises nothing.
        public float value
        {
            get { return current; }
            set
            {
                // Unity's Slider clamps the new value to minValue..maxValue (0 to 1 by default)
                // before this comparison, and this stub does not, so a value such as 7 arrives
                // unchanged.
                if (current == value)
                    return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene changes at the end of the current frame.
        public static void LoadScene(string sceneName)
        {
            Player.LoadSceneAtEndOfFrame(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return Player.LoadSceneAsync(sceneName);
        }
    }
}
