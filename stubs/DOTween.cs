// Stand-in for the DOTween tweening plug-in (DG.Tweening): each tween moves its transform over
// its duration on the player's frame loop and ends exactly on its end value.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset, Linear, InQuad, OutQuad, InOutQuad
    }

    public enum PathType
    {
        Linear, CatmullRom
    }

    public enum PathMode
    {
        Ignore, Full3D, TopDown2D, Sidescroller2D
    }

    public class Tween
    {
        internal Transform target;
        internal float duration;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal Action<float> apply;
    }

    public class Tweener : Tween
    {
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        public static void Init()
        {
        }

        internal static Tweener Add(Transform target, float duration, Action<float> apply)
        {
            Tweener tween = new Tweener { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        internal static void KillAll()
        {
            tweens.Clear();
        }

        internal static void Tick(float deltaTime)
        {
            foreach (Tween tween in tweens.ToList())
            {
                if (tween.target == null)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += deltaTime;
                float t = tween.duration <= 0f ? 1f : Math.Min(1f, tween.elapsed / tween.duration);
                tween.apply(t >= 1f ? 1f : Eased(tween.ease, t));
                if (t >= 1f)
                    tweens.Remove(tween);
            }
        }

        static float Eased(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InQuad:
                    return t * t;
                case Ease.InOutQuad:
                    return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                default:
                    return t * (2f - t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return DOTween.Add(target, duration, t => target.position = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return DOTween.Add(target, duration, t => target.localScale = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            float start = target.localScale.y;
            return DOTween.Add(target, duration, t =>
            {
                Vector3 scale = target.localScale;
                target.localScale = new Vector3(scale.x, start + (endValue - start) * t, scale.z);
            });
        }

        // Goes through the waypoints one after another, in straight lines, ending on the last.
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            Vector3[] points = new[] { target.position }.Concat(path).ToArray();
            return DOTween.Add(target, duration, t =>
            {
                float along = t * (points.Length - 1);
                int index = Math.Min((int)along, points.Length - 2);
                // pathType, pathMode and resolution are ignored, so a CatmullRom path still runs
                // in straight lines between waypoints, where DOTween curves through them.
                target.position = Vector3.Lerp(points[index], points[index + 1], along - index);
            });
        }

        // Shakes around where the camera stands and puts it back there when done.
        public static Tweener DOShakePosition(this Camera target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            Transform transform = target.transform;
            Vector3 start = transform.position;
            return DOTween.Add(transform, duration, t =>
            {
                float power = t >= 1f ? 0f : (fadeOut ? 1f - t : 1f);
                // randomness is ignored: the shake is a sine along strength, always in one
                // direction, where DOTween shakes in random directions.
                float swing = (float)Math.Sin(t * vibrato * Math.PI * 2) * power;
                transform.position = start + new Vector3(strength.x * swing, strength.y * swing, strength.z * swing);
            }).SetEase(Ease.Linear);
        }
    }
}
