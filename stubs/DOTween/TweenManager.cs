// Stand-in for DOTween's tween manager: holds the tweens that play on their own and steps them
// once a frame from a hidden component on the player loop.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal static class TweenManager
    {
        private static readonly List<Tween> activeTweens = new List<Tween>();
        private static DOTweenComponent driver;

        internal static void Add(Tween tween)
        {
            activeTweens.Add(tween);
            EnsureDriver();
        }

        internal static void Remove(Tween tween)
        {
            activeTweens.Remove(tween);
        }

        internal static void EnsureDriver()
        {
            if (driver != null) return;
            GameObject go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            driver = go.AddComponent<DOTweenComponent>();
        }

        // Steps every tween that is not part of a sequence by one frame.
        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            if (activeTweens.Count == 0) return;
            Tween[] tweens = activeTweens.ToArray();
            for (int i = 0; i < tweens.Length; i++)
            {
                Tween tween = tweens[i];
                if (tween.isKilled || tween.sequenceParent != null) continue;
                if (IsTargetDestroyed(tween.target))
                {
                    // A tween whose target is gone stops without callbacks.
                    tween.isKilled = true;
                    tween.isPlaying = false;
                    Remove(tween);
                    continue;
                }
                tween.Tick(tween.isIndependentUpdate ? unscaledDeltaTime : deltaTime);
            }
        }

        private static bool IsTargetDestroyed(object target)
        {
            UnityEngine.Object unityObject = target as UnityEngine.Object;
            return (object)unityObject != null && unityObject == null;
        }

        // Drops every tween without callbacks: the driver is gone (the player is quitting or was reset).
        internal static void Clear()
        {
            Tween[] tweens = activeTweens.ToArray();
            activeTweens.Clear();
            for (int i = 0; i < tweens.Length; i++)
            {
                tweens[i].isKilled = true;
                tweens[i].isPlaying = false;
            }
        }

        // Kills the tweens that play on their own whose target is the given object.
        internal static int KillByTarget(object targetOrId, bool complete)
        {
            if (targetOrId == null) return 0;
            int count = 0;
            Tween[] tweens = activeTweens.ToArray();
            for (int i = 0; i < tweens.Length; i++)
            {
                Tween tween = tweens[i];
                if (tween.isKilled || !ReferenceEquals(tween.target, targetOrId)) continue;
                tween.DoKill(complete);
                count++;
            }
            return count;
        }
    }

    // The hidden component whose Update drives every tween.
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            TweenManager.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        private void OnDestroy()
        {
            TweenManager.Clear();
        }
    }
}
