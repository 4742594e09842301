// Stand-in for DOTween (DG.Tweening): the transform tweens the scripts use. Tweens advance with
// the player loop on simulated time, a zero-duration tween lands at once, and OnComplete runs when
// a tween ends.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Plugins.Options { }

namespace DG.Tweening
{
    public enum Ease { Linear, OutQuad, InBack, OutBack, OutSine }

    public delegate void TweenCallback();

    public class Tweener
    {
        internal Func<float> get;
        internal Action<float> set;
        internal float end, duration, delay, elapsed, start;
        internal bool started;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal Transform target;

        internal bool Step(float dt)
        {
            if (!target) return true;
            elapsed += dt;
            if (elapsed < delay) return false;
            if (!started)
            {
                started = true;
                start = get();
            }
            float t = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
            set(start + (end - start) * Evaluate(t));
            if (t < 1) return false;
            onComplete?.Invoke();
            return true;
        }

        float Evaluate(float t)
        {
            const float c1 = 1.70158f, c3 = c1 + 1;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InBack: return c3 * t * t * t - c1 * t * t;
                case Ease.OutBack: return 1 + c3 * (t - 1) * (t - 1) * (t - 1) + c1 * (t - 1) * (t - 1);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public static class DOTween
    {
        static readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener To(Transform target, Func<float> get, Action<float> set, float end, float duration)
        {
            var tween = new Tweener { target = target, get = get, set = set, end = end, duration = duration };
            if (duration <= 0) set(end);
            tweens.Add(tween);
            return tween;
        }

        internal static void Step(float dt)
        {
            foreach (var tween in tweens.ToArray())
                if (tween.Step(dt)) tweens.Remove(tween);
        }

        internal static void Clear() => tweens.Clear();
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here; in DOTween, true rounds the tweened value to
        /// whole numbers.
        /// </summary>
        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false) =>
            DOTween.To(t, () => t.position.y, v => t.position = new Vector3(t.position.x, v, t.position.z), endValue, duration);

        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false) =>
            DOTween.To(t, () => t.localPosition.x, v => t.localPosition.x = v, endValue, duration);

        /// <summary>
        /// Starts from localScale.x and writes all three axes, so y and z jump to x's value;
        /// DOTween tweens each axis from its own starting value.
        /// </summary>
        public static Tweener DOScale(this Transform t, float endValue, float duration) =>
            DOTween.To(t, () => t.localScale.x, v => t.localScale = new Vector3(v, v, v), endValue, duration);
    }

    public static class TweenSettingsExtensions
    {
        public static Tweener SetEase(this Tweener t, Ease ease) { t.ease = ease; return t; }
        public static Tweener SetDelay(this Tweener t, float delay) { t.delay = delay; return t; }
        public static Tweener OnComplete(this Tweener t, TweenCallback action) { t.onComplete = action; return t; }
    }
}
