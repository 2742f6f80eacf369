// A plain stand-in for the Unity engine: what these scripts call, and Engine.Frame, the host's frame.
global using Vector3 = System.Numerics.Vector3;
global using Color = System.Numerics.Vector4;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Quaternion {
	/// <summary>
	/// Unity's Quaternion holds x, y, z and w and gives eulerAngles back normalized to 0 to 360,
	/// while this stub keeps the angles as written, so a rotation set to -20 reads back as -20.
	/// </summary>
	public Vector3 eulerAngles;
	public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
}

public static class Time { public static float deltaTime, realtimeSinceStartup; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class WaitForSeconds(float seconds) { public readonly float seconds = seconds; }

public class Transform {
	public Vector3 localScale = Vector3.One, localPosition;
	public Quaternion rotation;
}

public class Material { public Color color = Color.One; }

public class GameObject {
	public Transform transform = new();
	public bool destroyed;
	internal List<Component> components = [];
	public GameObject() { Engine.scene.Add(this); }
	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		Engine.Call(component, "Awake");
		return component;
	}
}

public class Component { public GameObject gameObject; }

public class Renderer : Component { public Material material = new(); }

public class MonoBehaviour : Component {
	public bool enabled = true;
	internal bool started;
	public void Invoke(string methodName, float seconds) => Engine.At(seconds, () => Engine.Call(this, methodName));
	public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);
	public static void Destroy(Material material) { } // no renderer here, so nothing to free
}

public static class Engine {
	internal static List<GameObject> scene = [], doomed = [];
	static readonly List<(float at, Action run)> pending = [];

	// Awake, Start, Update and OnDestroy are called by name, as Unity calls them.
	internal static object Call(object target, string method) => target.GetType().GetMethod(method)?.Invoke(target, null);
	internal static void At(float seconds, Action run) => pending.Add((Time.realtimeSinceStartup + seconds, run));

	static void Resume(IEnumerator routine) {
		if (routine.MoveNext()) At((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(routine));
	}

	public static void Frame(float seconds) {
		Time.deltaTime = seconds;
		Time.realtimeSinceStartup += seconds;
		var behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		foreach (var b in behaviours.Where(b => !b.started)) {
			b.started = true;
			if (Call(b, "Start") is IEnumerator routine) Resume(routine);
		}
		foreach (var b in behaviours.Where(b => b.enabled)) Call(b, "Update");
		var due = pending.FindAll(p => p.at <= Time.realtimeSinceStartup);
		pending.RemoveAll(due.Contains);
		due.ForEach(p => p.run());
		foreach (var obj in doomed) {
			scene.Remove(obj);
			obj.components.ForEach(c => Call(c, "OnDestroy"));
			obj.destroyed = true;
		}
		doomed.Clear();
	}
}
