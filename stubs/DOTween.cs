// Stand-in for DOTween, which no registry serves: a small working replacement. The stand-in
// engine has no animation clock, so Play carries the steps out in order at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal Action adim;
    }

    public class Sequence : Tween
    {
        readonly List<Action> adimlar = new List<Action>();

        public Sequence Append(Tween t)
        {
            adimlar.Add(t.adim);
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            adimlar.Add(() => callback());
            return this;
        }

        public Sequence Play()
        {
            adimlar.ForEach(a => a());
            return this;
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration, bool snapping)
        {
            return new Tween { adim = () => target.position = endValue };
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tween { adim = () => target.localScale = endValue };
        }
    }
}
