// Stand-in for DOTween: anchored-position tweens, moved on only by DOTween.ManualUpdate.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
    }

    public delegate void TweenCallback();

    public class Tweener
    {
        internal RectTransform target;
        internal Vector2 from, to;
        internal float duration, elapsed;
        internal TweenCallback onComplete;
        /// <summary>
        /// Ease is ignored here, so tweens stay linear; in DOTween it sets the easing curve.
        /// </summary>
        public Tweener SetEase(Ease ease) => this;

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class DOTween
    {
        static readonly List<Tweener> playing = new List<Tweener>();

        /// <summary>
        /// The tween moves only on ManualUpdate, unlike DOTween's default of updating every frame.
        /// </summary>
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            var tween = new Tweener { target = target, from = target.anchoredPosition, to = endValue, duration = duration };
            playing.Add(tween);
            return tween;
        }

        // Moves each playing tween on by deltaTime, linearly, and completes those that arrive.
        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            foreach (var t in playing.ToArray())
            {
                t.elapsed = Math.Min(t.elapsed + deltaTime, t.duration);
                var k = t.elapsed / t.duration;
                t.target.anchoredPosition = new Vector2(t.from.x + (t.to.x - t.from.x) * k, t.from.y + (t.to.y - t.from.y) * k);
                if (k >= 1)
                {
                    playing.Remove(t);
                    t.onComplete?.Invoke();
                }
            }
        }
    }
}
