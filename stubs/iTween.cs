/*
 * Replacement for iTween, the tweening library the scripts call: FadeTo takes an object's
 * SpriteRenderer alpha, and MoveTo its position, from where it is to the target over the given
 * seconds, one step a frame, and at once when the time is 0. A newer tween of the same kind on an
 * object replaces the older one. The running tweens sit on the object as this component.
 */
using System;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// One running tween: apply takes the share of the way done, from 0 to 1.
    /// </summary>
    class Tween
    {
        public float time;
        public float elapsed;
        public Action<float> apply;
    }

    Tween fade;
    Tween move;

    public static void FadeTo(GameObject target, float alpha, float time)
    {
        var renderer = target.GetComponent<SpriteRenderer>();
        if (renderer == null)
        {
            return;
        }
        float from = renderer.color.a;
        Launch(target, time, true, done =>
        {
            Color c = renderer.color;
            c.a = from + (alpha - from) * done;
            renderer.color = c;
        });
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Vector3 from = target.transform.position;
        Launch(target, time, false, done => target.transform.position = from + (position - from) * done);
    }

    static void Launch(GameObject target, float time, bool isFade, Action<float> apply)
    {
        var tweens = target.GetComponent<iTween>();
        if (tweens == null && time > 0)
        {
            tweens = target.AddComponent<iTween>();
        }
        var tween = time > 0 ? new Tween { time = time, apply = apply } : null;
        if (tweens != null)
        {
            if (isFade)
            {
                tweens.fade = tween;
            }
            else
            {
                tweens.move = tween;
            }
        }
        if (tween == null)
        {
            apply(1);
        }
    }

    void Update()
    {
        fade = Step(fade);
        move = Step(move);
    }

    static Tween Step(Tween tween)
    {
        if (tween == null)
        {
            return null;
        }
        tween.elapsed += Engine.DeltaTime;
        tween.apply(Math.Min(1, tween.elapsed / tween.time));
        return tween.elapsed < tween.time ? tween : null;
    }
}
