// Stand-in for DOTween (DG.Tweening, DG.Tweening.Core): the tween shortcuts src calls on
// Transform, SetDelay/SetId/OnComplete and DOTween.Kill. A hidden MonoBehaviour steps every
// tween each frame by game time (Time.deltaTime) with the default OutQuad ease; a tween reads its
// start value when its delay ends and calls OnComplete when it reaches its end value.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        internal UnityEngine.Object target;
        internal Action capture;
        internal Action<float> apply;
        internal float duration, delay, elapsed;
        internal bool started;
        internal object id;
        internal TweenCallback onComplete;

        public Tweener SetDelay(float delay) { this.delay = delay; return this; }

        public Tweener SetId(object id) { this.id = id; return this; }

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        /// <summary>Moves the tween on by dt seconds; true once it has ended (or its target is destroyed).</summary>
        internal bool Step(float dt)
        {
            if (target == null) return true;
            elapsed += dt;
            if (elapsed < delay) return false;
            if (!started) { started = true; capture(); }
            float t = duration <= 0f ? 1f : Math.Min(1f, (elapsed - delay) / duration);
            apply(t * (2f - t));
            return t >= 1f;
        }
    }

    public static class DOTween
    {
        /// <summary>Removes every running tween whose id or target is the given one, without completing it.</summary>
        public static void Kill(object targetOrId)
        {
            DOTweenComponent.Tweens.RemoveAll(t => Equals(t.id, targetOrId) || Equals(t.target, targetOrId));
        }
    }

    public static class ShortcutExtensions
    {
        static Tweener To(UnityEngine.Object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            Vector3 start = default;
            return DOTweenComponent.Add(new Tweener { target = target, duration = duration,
                capture = () => start = get(), apply = f => set(start + (end - start) * f) });
        }

        static Tweener To(UnityEngine.Object target, Func<float> get, Action<float> set, float end, float duration)
        {
            float start = 0f;
            return DOTweenComponent.Add(new Tweener { target = target, duration = duration,
                capture = () => start = get(), apply = f => set(start + (end - start) * f) });
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => To(target, () => target.position, v => target.position = v, endValue, duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
            => To(target, () => target.position.y, y => { var p = target.position; p.y = y; target.position = p; }, endValue, duration);

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
            => To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
            => To(target, () => target.localPosition.y, y => { var p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => To(target, () => target.localScale, v => target.localScale = v, endValue, duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration)
            => target.DOScale(new Vector3(endValue, endValue, endValue), duration);
    }
}

namespace DG.Tweening.Core
{
    /// <summary>The hidden object that steps all tweens once per frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        internal static readonly System.Collections.Generic.List<Tweener> Tweens = new System.Collections.Generic.List<Tweener>();
        static DOTweenComponent instance;

        internal static Tweener Add(Tweener tween)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            Tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (var tween in Tweens.ToArray())
            {
                if (!tween.Step(Time.deltaTime)) continue;
                Tweens.Remove(tween);
                if (tween.started && tween.target != null) tween.onComplete?.Invoke();
            }
        }
    }
}
