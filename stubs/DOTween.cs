// A plain stand-in for DOTween: with no frames here, a sequence plays at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening;

public enum Ease { Linear }

public class Tween(Action apply)
{
    internal Action apply = apply;

    public Tween SetEase(Ease ease) => this;
}

public class Sequence
{
    List<Tween> tweens = new();
    Action complete;

    public void Append(Tween tween) => tweens.Add(tween);

    public void OnComplete(Action action) => complete = action;

    /// <summary>
    /// The delay is ignored, unlike DOTween, where SetDelay holds the sequence back before it
    /// starts.
    /// </summary>
    public void SetDelay(float delay) { }

    public void Play()
    {
        tweens.ForEach(tween => tween.apply());
        complete();
    }
}

public static class DOTween
{
    public static Sequence Sequence() => new();

    public static Tween DOBlendableScaleBy(this Transform transform, Vector3 by, float duration) => new(() => transform.localScale += by);

    public static Tween DOBlendableMoveBy(this Transform transform, Vector3 by, float duration) => new(() => transform.localPosition += by);

    public static Tween DOFade(this CanvasGroup group, float to, float duration) => new(() => group.alpha = to);
}
