// A plain stand-in for the engine's UnityEngine API, not the engine: only what src/ calls and the host sets.
// Input, Screen, Time and GUI hold what the host (example/Program.cs) sets for the frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {

	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Touch {
		public Vector2 position, deltaPosition;
	}

	public static class Input {
		public static DeviceOrientation deviceOrientation;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen {
		/// <summary>
		/// These are settable here, while Unity's are read-only.
		/// </summary>
		public static int width, height;
		public static ScreenOrientation orientation;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class GUI {
		// Where the pointer is held this frame, or null.
		public static Vector2? pointer;

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) {
			if (pointer is Vector2 p && p.x >= position.x && p.x <= position.x + position.width && p.y >= position.y && p.y <= position.y + position.height)
				return leftValue + (p.x - position.x) / position.width * (rightValue - leftValue);
			return value;
		}
	}

	public class AnimationClip {
		public string name;
		public float length;
	}

	public class AnimationState {
		public bool enabled;
		public float weight, speed, time, length;
	}

	public class Animation {
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>
		/// A name with no state throws here, while Unity returns null.
		/// </summary>
		public AnimationState this[string name] { get { return states[name]; } }
		/// <summary>
		/// New states start at speed 0 here, while Unity's default is 1, and this stub never
		/// advances time.
		/// </summary>
		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { length = clip.length }; }
	}

	public class Component {
		private Transform own;
		public Animation animation;
		public Transform transform { get { return this as Transform ?? (own = own ?? new Transform()); } }

		// Calls this script's method of that name, whatever its access, as the engine calls Start, Update and OnGUI.
		public void SendMessage(string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Transform parent;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Always world up here, unlike Unity, where it follows the rotation.
		/// </summary>
		public Vector3 up { get { return new Vector3(0, 1, 0); } }

		/// <summary>
		/// Moves only the position, while Unity also turns the rotation.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			var p = new N.Vector3(point.x, point.y, point.z);
			var turn = N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(new N.Vector3(axis.x, axis.y, axis.z)), angle * MathF.PI / 180);
			var r = p + N.Vector3.Transform(new N.Vector3(position.x, position.y, position.z) - p, turn);
			position = new Vector3(r.X, r.Y, r.Z);
		}
	}
}
