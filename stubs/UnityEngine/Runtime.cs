// Stands in for the Unity engine, which can't be had here: its physics, input, time, randomness, screen and GUI renderer.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
			{
				N.Vector3 origin = ray.origin, direction = ray.direction, centre = c.transform.position, half = c.transform.lossyScale / 2;
				N.Vector3 a = (centre - half - origin) / direction, b = (centre + half - origin) / direction;
				N.Vector3 low = N.Vector3.Min(a, b), high = N.Vector3.Max(a, b);
				float near = MathF.Max(low.X, MathF.Max(low.Y, low.Z)), far = MathF.Min(high.X, MathF.Min(high.Y, high.Z));
				if (c.enabled && near >= 0 && near <= far && near < hit.distance)
					hit = new RaycastHit { distance = near, collider = c };
			}
			return hit.collider != null;
		}
	}

	public enum KeyCode
	{
		W, A, S, D, Space, LeftShift
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static float mouseX, mouseY;
		public static bool mouseUp;

		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);

		/// <summary>
		/// Keyboard axes jump straight to -1, 0 or 1, unlike Unity's default axes, which ease in
		/// and out.
		/// </summary>
		public static float GetAxis(string axisName) => axisName switch
		{
			"Horizontal" => Axis(KeyCode.D, KeyCode.A),
			"Vertical" => Axis(KeyCode.W, KeyCode.S),
			"Mouse X" => mouseX,
			"Mouse Y" => mouseY,
			_ => throw new ArgumentException("Input Axis " + axisName + " is not setup")
		};
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 every frame, unlike Unity, where deltaTime is the measured frame time.
		/// </summary>
		public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Screen
	{
		public const int width = 800, height = 600;
		public static bool lockCursor, showCursor;
	}

	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add($"{image.name} at ({position.x}, {position.y}, {position.width}, {position.height})");
	}
}
