using System;
using UnityEngine;

namespace ValviLix.UnityTimers
{
    /// <summary>
    /// Runs a MonoBehaviourTimer on a GameObject of its own, made at the first Start and reused
    /// after, and hands on its Elapsed (the time left) and Finished.
    /// </summary>
    public sealed class Timer
    {
        /// <summary> on completed event </summary>
        public event Action Finished = () => { };

        /// <summary> on step event with TimeLeft argument </summary>
        public event Action<float> Elapsed = (_) => { };

        private MonoBehaviourTimer timer;

        /// <summary> Counts down time in steps of one second </summary>
        public void Start(float time, Transform parent)
        {
            Start(time, 1f, parent);
        }

        /// <summary> Counts down time in steps of step; a null parent puts the timer at the scene root </summary>
        public void Start(float time, float step, Transform parent)
        {
            if (timer == null)
            {
                GameObject timer_obj = new GameObject("Timer");
                timer_obj.transform.SetParent(parent, false);
                timer_obj.transform.ResetLocal();
                timer = timer_obj.AddComponent<MonoBehaviourTimer>();
                timer.Elapsed += (timeLeft) => TimersHelper.SendEvent(Elapsed, timeLeft);
                timer.Finished += () => TimersHelper.SendEvent(Finished);
            }
            timer.StartTimer(time, step);
        }
    }
}
