// A small working replacement for the EZ GUI add-on: the tweens and controls these scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EZAnimation {
	public enum ANIM_MODE { FromTo }
	public static float linear(float t) => t;
	public static float sinusOut(float t) => MathF.Sin(t * MathF.PI / 2);
	public static float sinusInOut(float t) => (1 - MathF.Cos(t * MathF.PI)) / 2;

	public bool pingPong;

	// apply(0) sets begin, apply(1) dest. A negative duration loops, |duration| a pass.
	internal static EZAnimation Do(Action<float> apply, Func<float, float> interpolator, float duration, float delay, Action<EZAnimation> startDelegate, Action<EZAnimation> finishedDelegate) {
		var anim = new EZAnimation();
		EZAnimator.Add(Run());
		return anim;

		IEnumerator Run() {
			float time = Time.deltaTime - delay;
			for (; time < 0; time += Time.deltaTime) yield return null;
			startDelegate?.Invoke(anim);
			for (; duration < 0 || time < duration; time += Time.deltaTime) {
				float t = time / Math.Abs(duration) % 2;
				apply(interpolator(t <= 1 ? t : anim.pingPong ? 2 - t : t - 1));
				yield return null;
			}
			apply(1);
			finishedDelegate?.Invoke(anim);
		}
	}
}

public class EZAnimator : MonoBehaviour {
	static EZAnimator instance;
	readonly List<IEnumerator> running = [];

	internal static void Add(IEnumerator tween) {
		instance ??= new GameObject().AddComponent<EZAnimator>();
		instance.running.Add(tween);
	}

	public void Update() {
		foreach (var tween in running.ToArray())
			if (!tween.MoveNext()) running.Remove(tween);
	}
}

public static class AnimateScale {
	/// <summary>
	/// This stub ignores mode and always tweens from begin to dest, so each call acts as EZ GUI's
	/// FromTo mode whatever mode is passed.
	/// </summary>
	public static EZAnimation Do(GameObject sub, EZAnimation.ANIM_MODE mode, Vector3 begin, Vector3 dest, Func<float, float> interpolator, float duration, float delay, Action<EZAnimation> startDelegate, Action<EZAnimation> finishedDelegate)
		=> EZAnimation.Do(p => sub.transform.localScale = Vector3.Lerp(begin, dest, p), interpolator, duration, delay, startDelegate, finishedDelegate);
}

public static class AnimatePosition {
	public static EZAnimation Do(GameObject sub, EZAnimation.ANIM_MODE mode, Vector3 begin, Vector3 dest, Func<float, float> interpolator, float duration, float delay, Action<EZAnimation> startDelegate, Action<EZAnimation> finishedDelegate)
		=> EZAnimation.Do(p => sub.transform.localPosition = Vector3.Lerp(begin, dest, p), interpolator, duration, delay, startDelegate, finishedDelegate);
}

public static class AnimateRotation {
	public static EZAnimation Do(GameObject sub, EZAnimation.ANIM_MODE mode, Vector3 begin, Vector3 dest, Func<float, float> interpolator, float duration, float delay, Action<EZAnimation> startDelegate, Action<EZAnimation> finishedDelegate)
		=> EZAnimation.Do(p => sub.transform.rotation.eulerAngles = Vector3.Lerp(begin, dest, p), interpolator, duration, delay, startDelegate, finishedDelegate);
}

public static class FadeMaterial {
	public static EZAnimation Do(Material sub, EZAnimation.ANIM_MODE mode, Color begin, Color dest, Func<float, float> interpolator, float duration, float delay, Action<EZAnimation> startDelegate, Action<EZAnimation> finishedDelegate)
		=> EZAnimation.Do(p => sub.color = Color.Lerp(begin, dest, p), interpolator, duration, delay, startDelegate, finishedDelegate);
}

public class SpriteText : MonoBehaviour { public string Text; }

public class UIProgressBar : MonoBehaviour { public float Value; }
