// Stand-in for the Unity engine's math (UnityEngine), which cannot run on this machine: the members
// that the scripts call, in Unity's conventions (y up, z forward; Euler angles in degrees, applied
// Z, then X, then Y), computed with System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return Numerics.Length(); } }

		internal N.Vector3 Numerics { get { return new N.Vector3(x, y, z); } }

		internal static Vector3 From (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return From(a.Numerics + b.Numerics); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return From(a.Numerics - b.Numerics); }
		public static Vector3 operator * (Vector3 a, float d) { return From(a.Numerics * d); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		/// <summary>
		/// Turns current toward target by at most maxRadiansDelta, and moves its length toward
		/// target's by at most maxMagnitudeDelta.
		/// </summary>
		public static Vector3 RotateTowards (Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta) {
			N.Vector3 from = N.Vector3.Normalize(current.Numerics);
			N.Vector3 to = N.Vector3.Normalize(target.Numerics);
			float cos = N.Vector3.Dot(from, to);
			float angle = System.MathF.Acos(System.Math.Clamp(cos, -1f, 1f));
			if (angle > maxRadiansDelta) {
				to = from * System.MathF.Cos(maxRadiansDelta) + N.Vector3.Normalize(to - from * cos) * System.MathF.Sin(maxRadiansDelta);
			}
			float length = current.magnitude + System.Math.Clamp(target.magnitude - current.magnitude, -maxMagnitudeDelta, maxMagnitudeDelta);
			return From(to * length);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		internal static readonly Quaternion identity = From(N.Quaternion.Identity);

		internal N.Quaternion Numerics { get { return new N.Quaternion(x, y, z, w); } }

		internal static Quaternion From (N.Quaternion q) { return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W }; }

		internal static Quaternion Euler (float x, float y, float z) {
			return From(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}

		internal Quaternion normalized { get { return From(N.Quaternion.Normalize(Numerics)); } }

		internal Quaternion inverse { get { return From(N.Quaternion.Inverse(Numerics)); } }

		/// <summary>The rotation that turns z forward onto forward, keeping y up; a zero vector gives none.</summary>
		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.magnitude < 1e-6f) {
				return identity;
			}
			N.Vector3 f = N.Vector3.Normalize(forward.Numerics);
			return Euler(-System.MathF.Asin(f.Y) * Mathf.Rad2Deg, System.MathF.Atan2(f.X, f.Z) * Mathf.Rad2Deg, 0f);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return From(N.Quaternion.Slerp(a.Numerics, b.Numerics, System.Math.Clamp(t, 0f, 1f)));
		}

		/// <summary>Degrees from 0 to 360 about X, Y and Z, read back from the turned axes.</summary>
		public Vector3 eulerAngles {
			get {
				Vector3 forward = this * new Vector3(0f, 0f, 1f);
				Vector3 up = this * new Vector3(0f, 1f, 0f);
				Vector3 right = this * new Vector3(1f, 0f, 0f);
				return new Vector3(Degrees(System.MathF.Asin(System.Math.Clamp(-forward.y, -1f, 1f))), Degrees(System.MathF.Atan2(forward.x, forward.z)), Degrees(System.MathF.Atan2(right.y, up.y)));
			}
		}

		static float Degrees (float radians) {
			float degrees = radians * Mathf.Rad2Deg % 360f;
			return degrees < 0f ? degrees + 360f : degrees;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return From(a.Numerics * b.Numerics); }

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			return Vector3.From(N.Vector3.Transform(point.Numerics, rotation.Numerics));
		}
	}

	public static class Mathf
	{
		internal const float Deg2Rad = System.MathF.PI / 180f;
		internal const float Rad2Deg = 180f / System.MathF.PI;

		public static float Floor (float f) { return System.MathF.Floor(f); }

		public static float Lerp (float a, float b, float t) { return a + (b - a) * System.Math.Clamp(t, 0f, 1f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) { return random.Next(min, max); }
	}
}
