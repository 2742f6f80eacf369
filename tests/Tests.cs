/*
 * Drives the five scripts through the stub engine under xUnit: each test wires objects as the
 * example host does, advances the shared clock with Engine.Frame, and asserts scale, position,
 * alpha, rotation, text or destruction at set times.
 */
using UnityEngine;
using Xunit;

// The engine's scene and clock are shared: one class runs the jobs one at a time.
public class Tests {
	static void Run(float seconds, float frame = 0.02f, float nextFrame = 0.02f) {
		// Frames alternate between the frame and nextFrame lengths; subtracting a half makes float
		// error round to the nearest count, so 0.84 s at 0.02 gives a bound of 41.5 and 42 frames,
		// and 0.96 s at 0.02 and 0.04 gives 31.5 and 32 frames.
		for (int i = 0; i < seconds * 2 / (frame + nextFrame) - 0.5f; i++) Engine.Frame(i % 2 == 0 ? frame : nextFrame);
	}

	[Fact]
	public void PopUpGrowsRisesFadesThenGoes() {
		var popUp = new GameObject().AddComponent<ShowUp50x>();
		var text = popUp.showText = popUp.gameObject;
		popUp.showTextRenerer = text.AddComponent<Renderer>();
		Run(0.84f);
		Assert.Equal(1.2f, text.transform.localScale.X, 3);
		Assert.Equal(0, popUp.showTextRenerer.material.color.W, 3);
		Assert.False(text.destroyed);
		Run(0.2f);
		Assert.Equal(0.5f, text.transform.localPosition.Y, 3);
		Assert.True(text.destroyed);
	}

	[Fact]
	public void BubblePulsesAndStartsOver() {
		var pulse = new GameObject().AddComponent<bubble>();
		var scale = pulse.gameObject.transform;
		Run(1);
		Assert.Equal(1, scale.localScale.X, 2);
		Run(0.4f);
		Assert.InRange(scale.localScale.X, 1.08f, 1.1f);
		pulse.Bubble();
		Run(0.5f);
		Assert.Equal(1.1f, scale.localScale.X, 2);
		Run(0.5f);
		Assert.Equal(1, scale.localScale.X, 2);
	}

	[Fact]
	public void EyeBlinksTwiceEveryTwoSecondsUntilDestroyed() {
		var eye = new GameObject().AddComponent<eyeBlink>().gameObject;
		int Closings(float seconds) {
			int closings = 0;
			for (int i = 0; i < seconds / 0.02f; i++) {
				Engine.Frame(0.02f);
				// Counts the frames that end with the eye at exactly 90 degrees, checked after
				// each 0.02 s step.
				if (eye.transform.rotation.eulerAngles.X == 90) closings++;
			}
			return closings;
		}
		Assert.Equal(0, Closings(1.9f));
		Assert.Equal(2, Closings(0.5f));
		Assert.Equal(0, Closings(1.7f));
		// Steps one frame at a time until a closing is seen, so the destroy lands on a frame where
		// the eye is at 90.
		while (Closings(0.02f) == 0) { }
		MonoBehaviour.Destroy(eye);
		Assert.Equal(0, Closings(3));
	}

	[Fact]
	public void FpsShowsMeanOfFrameRatesAfterOneSecond() {
		var counter = new GameObject().AddComponent<fps>();
		var text = counter.fpsText = new GameObject().AddComponent<SpriteText>();
		Run(0.96f, 0.02f, 0.04f);
		Assert.Null(text.Text);
		Run(0.66f, 0.02f, 0.04f);
		// Frames alternate between 50 and 25 fps, whose mean is 37.5, so either rounding is
		// accepted.
		Assert.Contains(text.Text, new[] { "37", "38" });
		Assert.InRange(counter.averageFps, 36, 39);
	}

	[Fact]
	public void ShineWaitsThenSweepsBackAndForth() {
		var shine = new GameObject().AddComponent<shinyshiny>();
		var bar = shine.progress = new GameObject().AddComponent<UIProgressBar>();
		shine.timeWait = shine.time = 1;
		Run(1.3f);
		Assert.Equal(-20, bar.gameObject.transform.rotation.eulerAngles.Z);
		Assert.InRange(bar.Value, 0.4f, 0.7f);
		Run(0.5f);
		Assert.Equal(160, bar.gameObject.transform.rotation.eulerAngles.Z);
		Assert.InRange(bar.Value, 0.3f, 0.6f);
		Run(1.4f);
		Assert.Equal(-20, bar.gameObject.transform.rotation.eulerAngles.Z);
	}
}
