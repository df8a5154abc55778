/*
 * Coroutine-based timer component that activates its GameObject to run and deactivates it when
 * stopped or finished. The parameterless StartTimer counts up without end and reports the total
 * through Elapsed. The delay/step overload counts down, reporting the time left at each step, then
 * raises Finished. TimersHelper adds Transform reset extensions and null-checked event raising.
 */
using System;
using System.Collections;
using UnityEngine;

namespace ValviLix.UnityTimers
{
    public sealed class MonoBehaviourTimer : MonoBehaviour
    {
        /// <summary> on completed event </summary>
        public event Action Finished = () => { };

        /// <summary> on started event with TimeSpent argument</summary>
        public event Action<float> Elapsed = (_) => { };

        /// <summary> Time left from the beginning </summary>
        public float TimeLeft
        {
            get { return timeLeft; }
        }
        private float timeLeft;

        /// <summary> Time that has passed after started </summary>
        public float TimeSpent
        {
            get { return timeSpent; }
        }
        private float timeSpent;


        public void StartTimer()
        {
            gameObject.SetActive(true);
            StartCoroutine(Step());
        }

        public void StartTimer(float delay, float step)
        {
            gameObject.SetActive(true);
            StartCoroutine(Step(delay, step));
        }

        /// <summary> Forced timer stop </summary>
        public void StopTimer()
        {
            // Stops either counting loop and zeroes both readings without raising Finished.
            StopAllCoroutines();
            timeLeft = 0;
            timeSpent = 0;

            gameObject.SetActive(false);
        }


        private IEnumerator Step()
        {
            timeSpent = 0;
            while (true)
            {
                // Adds the frame delta after each wait and never ends by itself; only StopTimer or
                // deactivation stops it.
                yield return new WaitForSeconds(Time.deltaTime);
                timeSpent += Time.deltaTime;
                TimersHelper.SendEvent(Elapsed, timeSpent);
            }
        }

        private IEnumerator Step(float delay, float step)
        {
            timeLeft = delay;
            TimersHelper.SendEvent(Elapsed, timeLeft);

            while (true)
            {
                // With delay 3 and step 1, Elapsed gets 3, 2 and 1 a second apart, then 0 and
                // Finished after the third second.
                yield return new WaitForSeconds(step);

                timeLeft -= step;
                if (timeLeft > 0)
                {
                    TimersHelper.SendEvent(Elapsed, timeLeft);
                }
                else
                {
                    break;
                }
            }

            // Clamped to 0 because the last step can overshoot: delay 2.5 with step 1 ends at
            // -0.5.
            timeLeft = 0;
            TimersHelper.SendEvent(Elapsed, timeLeft);
            TimersHelper.SendEvent(Finished);

            gameObject.SetActive(false);
        }
    }

    public static class TimersHelper
    {
        public static void ResetLocal(this Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.Euler(Vector3.zero);
            transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Sets world position and rotation but local scale, since Transform exposes no settable
        /// world scale.
        /// </summary>
        public static void ResetGlobal(this Transform transform)
        {
            transform.position = Vector3.zero;
            transform.rotation = Quaternion.Euler(Vector3.zero);
            transform.localScale = Vector3.one;
        }

        public static void SendEvent(Action action)
        {
            if (action != null) action();
        }

        public static void SendEvent<T1>(Action<T1> action, T1 p1)
        {
            if (action != null) action(p1);
        }
    }
}
