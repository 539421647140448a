// A plain stand-in for the Unity engine, not the engine itself: only the members that the cube
// scripts in src/ call, so that they build and run outside Unity. The rotation arithmetic is handed
// on to System.Numerics; only the read-back to Euler angles is written here.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	/// <summary>The base class of a script; the host makes it and calls its Start and Update.</summary>
	public class MonoBehaviour
	{
	}

	public class GameObject
	{
		public Transform transform { get; } = new Transform();
	}

	public class Transform
	{
		public Vector3 position { get; set; } = new Vector3(0, 0, 0);
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>
		/// Turns in the object's own frame: z degrees about Z, then x about X, then y about Y.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			var turn = Numerics.Quaternion.CreateFromYawPitchRoll(Radians(eulers.y), Radians(eulers.x), Radians(eulers.z));
			rotation = new Quaternion(rotation.value * turn);
		}

		/// <summary>
		/// The rotation read back in the same Z-X-Y order, as degrees in [0, 360). Where x stands at
		/// 90 or 270, y and z turn about one axis: z reads 0 and y takes the whole turn.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				var q = rotation.value;
				float sinX = 2 * (q.W * q.X - q.Y * q.Z);
				if (MathF.Abs(sinX) >= 1 - 1e-6f)
				{
					float y = MathF.Atan2(2 * (q.W * q.Y - q.X * q.Z), 1 - 2 * (q.Y * q.Y + q.Z * q.Z));
					return new Vector3(Degrees(MathF.CopySign(MathF.PI / 2, sinX)), Degrees(y), 0);
				}
				return new Vector3(
					Degrees(MathF.Asin(sinX)),
					Degrees(MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
					Degrees(MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
			}
		}

		static float Radians(float degrees) => degrees * (MathF.PI / 180);

		static float Degrees(float radians)
		{
			float degrees = radians * (180 / MathF.PI) % 360;
			if (degrees < 0)
				degrees += 360;
			return degrees >= 360 ? 0 : degrees;
		}
	}

	public struct Quaternion
	{
		internal readonly Numerics.Quaternion value;

		internal Quaternion(Numerics.Quaternion value)
		{
			this.value = value;
		}

		public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
			new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static class Time
	{
		/// <summary>The seconds since the last frame; the host sets it.</summary>
		public static float deltaTime { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
