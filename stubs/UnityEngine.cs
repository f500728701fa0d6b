// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members that src/ calls,
// and Engine.Frame, which plays one frame as Unity's player loop does. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static int frame;

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			frame++;
			behaviours.RemoveAll(behaviour => behaviour.gameObject.destroyAt <= Time.time);
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started) continue;
				behaviour.started = true;
				if (behaviour.Send("Start") is IEnumerator routine) behaviour.StartCoroutine(routine);
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				// FixedUpdate runs exactly once a frame, with the frame's deltaTime, unlike Unity,
				// which runs it on a fixed timestep zero or more times a frame.
				behaviour.Send("FixedUpdate");
				behaviour.Send("Update");
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				for (int i = 0; i < behaviour.routines.Count; i++)
				{
					if (behaviour.routines[i].Due()) behaviour.routines[i].Step();
				}
				behaviour.routines.RemoveAll(routine => routine.done);
			}
			GUI.drawn = null;
			foreach (MonoBehaviour behaviour in behaviours) behaviour.Send("OnGUI");
		}
	}

	public class Object
	{
		internal float destroyAt = float.MaxValue;

		public static void Destroy(Object obj, float t) { obj.destroyAt = Time.time + t; }
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			Engine.behaviours.Add(component);
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		internal bool started;
		internal readonly List<Coroutine> routines = new List<Coroutine>();

		public Transform transform => gameObject.transform;

		/// <summary>
		/// GetMethod finds only public methods, so a private Start or Update is never called here,
		/// unlike Unity.
		/// </summary>
		internal object Send(string message) => GetType().GetMethod(message)?.Invoke(this, null);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			coroutine.Step();
			if (!coroutine.done) routines.Add(coroutine);
			return coroutine;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal bool done;
		int frame;
		float resumeAt;

		internal bool Due() => frame < Engine.frame && (routine.Current is WaitForSeconds ? Time.time >= resumeAt : !(routine.Current is Coroutine other) || other.done);

		internal void Step()
		{
			frame = Engine.frame;
			done = !routine.MoveNext();
			if (routine.Current is WaitForSeconds wait) resumeAt = Time.time + wait.seconds;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform
	{
		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			// Adds each angle to the stored Euler angles and wraps the sum to 0 to 360, unlike
			// Unity, which composes the rotations as quaternions.
			localEulerAngles = new Vector3(Wrap(localEulerAngles.x + xAngle), Wrap(localEulerAngles.y + yAngle), Wrap(localEulerAngles.z + zAngle));
		}

		static float Wrap(float angle) => (angle % 360 + 360) % 360;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";

		// A critically damped spring towards target, solved exactly over one Time.deltaTime.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			return new Vector3(Damp(current.x, target.x, ref currentVelocity.x, smoothTime), Damp(current.y, target.y, ref currentVelocity.y, smoothTime), Damp(current.z, target.z, ref currentVelocity.z, smoothTime));
		}

		static float Damp(float current, float target, ref float velocity, float smoothTime)
		{
			float omega = 2 / smoothTime, offset = current - target, slope = velocity + omega * offset;
			float decay = (float)Math.Exp(-omega * Time.deltaTime), left = offset + slope * Time.deltaTime;
			velocity = (slope - omega * left) * decay;
			return target + left * decay;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp(Color a, Color b, float t) => new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
	}

	// Where GUI.DrawTexture would draw; nothing is rendered, so nothing reads it.
	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { }
	}

	public class Texture : Object { }

	public class GUITexture
	{
		public Color color;
	}

	public static class GUI
	{
		public static int depth;
		public static Color color;
		// The colour drawn in this frame, or null: the start prints it in place of a screen.
		public static Color? drawn;

		public static void DrawTexture(Rect position, Texture image) { drawn = color; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, unlike Unity, which reports the window's.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Input
	{
		// The axis values that the start sets; an axis nobody set reads 0.
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}

	public static class Application
	{
		public static int loadedLevel;

		/// <summary>
		/// Only records the index; unlike Unity, no scene loads and no objects go, which Host.Build
		/// does here.
		/// </summary>
		public static void LoadLevel(int index) { loadedLevel = index; }
	}
}
