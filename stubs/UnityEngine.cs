// Stand-in for the Unity engine: only what src/ and the example host call; its math hands on to System.Numerics.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Only null gives false here; in Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool(Component c) { return c is not null; }
	}

	public class GameObject
	{
		public List<Component> components = new();
		public Transform transform;
		public GameObject() { transform = AddComponent<Transform>(); }
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class ParticleEmitter : Component
	{
		public float minEmission, maxEmission;
		public bool emit;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public float magnitude { get { return new N.Vector2(x, y).Length(); } }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero, one = new(1, 1, 1);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return N.Vector3.Add(a, b); }
		public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public override string ToString() { return $"({x:0.##} {y:0.##} {z:0.##})"; }
	}

	public struct Quaternion
	{
		public N.Quaternion q;
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(float.DegreesToRadians(y), float.DegreesToRadians(x), float.DegreesToRadians(z)) }; }
		/// <summary>
		/// Opposite vectors give a zero quaternion and so NaN after normalizing, unlike Unity,
		/// which returns a half turn.
		/// </summary>
		public static Quaternion FromToRotation(Vector3 from, Vector3 to) { N.Vector3 a = from, b = to; return new Quaternion { q = N.Quaternion.Normalize(new N.Quaternion(N.Vector3.Cross(a, b), a.Length() * b.Length() + N.Vector3.Dot(a, b))) }; }
		public static Vector3 operator *(Quaternion r, Vector3 v) { return N.Vector3.Transform(v, r.q); }
	}

	public struct Matrix4x4
	{
		public N.Matrix4x4 m;
		public static Matrix4x4 TRS(Vector3 p, Quaternion r, Vector3 s) { return new Matrix4x4 { m = N.Matrix4x4.CreateScale(s) * N.Matrix4x4.CreateFromQuaternion(r.q) * N.Matrix4x4.CreateTranslation(p) }; }
		public Matrix4x4 inverse { get { N.Matrix4x4.Invert(m, out var i); return new Matrix4x4 { m = i }; } }
		public Vector3 MultiplyVector(Vector3 v) { return N.Vector3.TransformNormal(v, m); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Mathf
	{
		public static float Sign(float f) { return MathF.Sign(f); }
		public static float Clamp(float v, float min, float max) { return Math.Clamp(v, min, max); }
	}

	public static class Time
	{
		/// <summary>
		/// Stays zero unless the host sets it; Unity sets it each frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = { };
		public static Dictionary<string, float> axes = new();
		public static Vector3 acceleration;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }
		/// <summary>
		/// Returns only values the host put in axes, unlike Unity, which reads live input.
		/// </summary>
		public static float GetAxis(string name) { return axes[name]; }
	}
}
