// A small working replacement for the HOTween tween library (Holoville.HOTween): HOTween.To moves a
// Vector3 property of its target (position, localPosition) from its value now to the given one over
// game time with the named ease, stepped each frame by the engine stand-in, and calls back at the end.
using System;
using System.Reflection;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace Holoville.HOTween
{
    public enum EaseType { EaseOutSine, EaseOutCubic, EaseInQuint, EaseOutBounce }

    public enum CallbackType { OnComplete }

    public class TweenParms
    {
        internal string property;
        internal Vector3 endValue;
        internal EaseType easeType;

        public TweenParms Prop(string propertyName, Vector3 endValue)
        {
            property = propertyName;
            this.endValue = endValue;
            return this;
        }

        public TweenParms Ease(EaseType easeType)
        {
            this.easeType = easeType;
            return this;
        }
    }

    public static class HOTween
    {
        public static Tweener To(object target, float duration, TweenParms parms)
        {
            PropertyInfo property = target.GetType().GetProperty(parms.property);
            Vector3 start = (Vector3)property.GetValue(target);
            Tweener tweener = new Tweener();
            float elapsed = 0;
            Engine.tickers.Add(() =>
            {
                elapsed += Time.deltaTime;
                float done = elapsed + 0.0001f >= duration ? 1 : elapsed / duration;
                property.SetValue(target, start + (parms.endValue - start) * EaseCurves.Apply(parms.easeType, done));
                if (done < 1) return true;
                tweener.onComplete?.Invoke();
                return false;
            });
            return tweener;
        }
    }
}

namespace Holoville.HOTween.Core
{
    public class Tweener
    {
        internal Action onComplete;

        public Tweener ApplyCallback(CallbackType callbackType, Action callback)
        {
            onComplete = callback;
            return this;
        }
    }
}

namespace Holoville.HOTween.Plugins
{
    /// <summary>The standard ease curves: the share of the way done at a share of the time.</summary>
    public static class EaseCurves
    {
        public static float Apply(EaseType easeType, float t)
        {
            switch (easeType)
            {
                case EaseType.EaseOutSine:
                    return (float)Math.Sin(t * Math.PI / 2);
                case EaseType.EaseOutCubic:
                    return (t - 1) * (t - 1) * (t - 1) + 1;
                case EaseType.EaseInQuint:
                    return t * t * t * t * t;
                default:
                    return Bounce(t);
            }
        }

        static float Bounce(float t)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
            if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
            return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
        }
    }
}
