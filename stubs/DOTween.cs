// Stand-in for DOTween (DG.Tweening), which can't be had here: the one tween the game calls.
using System.Collections;
using UnityEngine;

namespace DG.Tweening;

public static class ShortcutExtensions {
    // moves alpha to endValue over duration seconds of game time
    public static void DOFade(this CanvasGroup target, float endValue, float duration) => Host.startRoutine(target, fade(target, target.alpha, endValue, duration));

    static IEnumerator fade(CanvasGroup target, float from, float endValue, float duration) {
        for (float t = 0; t < duration; target.alpha = Mathf.Lerp(from, endValue, t / duration)) {
            yield return null;
            t += Time.deltaTime;
        }
    }
}
