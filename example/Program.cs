// The host's part: puts each script on its object, runs frames and prints what each shows.
using System;
using System.Linq;
using UnityEngine;

var popUp = new GameObject().AddComponent<ShowUp50x>();
var text = popUp.showText = popUp.gameObject;
// The material is kept as a reference before any frame runs, so reading its color later shows
// whatever the fade tween wrote into it.
var fade = (popUp.showTextRenerer = text.AddComponent<Renderer>()).material;
var pulse = new GameObject().AddComponent<bubble>().gameObject.transform;
var eye = new GameObject().AddComponent<eyeBlink>().gameObject.transform;
var counter = new GameObject().AddComponent<fps>();
counter.fpsText = new GameObject().AddComponent<SpriteText>();
var shine = new GameObject().AddComponent<shinyshiny>();
var bar = shine.progress = new GameObject().AddComponent<UIProgressBar>();
shine.timeWait = shine.time = 1;

var seconds = args.Length > 0 ? decimal.Parse(args[0]) : 3;
var frames = args.Skip(1).Select(decimal.Parse).DefaultIfEmpty(0.02m).ToArray();
// Decimal keeps the sum exact, so 3 s of 0.02 s frames stops after exactly 150 frames.
decimal time = 0;
for (int i = 0; time < seconds; i++) {
	var frame = frames[i % frames.Length];
	time += frame;
	Engine.Frame((float)frame);
	Console.WriteLine($"{Time.realtimeSinceStartup:F2}s 50x scale {text.transform.localScale.X:F2} height {text.transform.localPosition.Y:F2} alpha {fade.color.W:F2} gone {text.destroyed}"
		+ $" | bubble {pulse.localScale.X:F2} | eye {eye.rotation.eulerAngles.X:F0} | fps {counter.fpsText.Text} avg {counter.averageFps:F1} | bar {bar.Value:F2} turn {bar.gameObject.transform.rotation.eulerAngles.Z:F0}");
}
