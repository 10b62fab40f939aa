// Stand-in for the Unity engine: vectors, rotations, planes, rays, colours and rectangles. The
// maths is handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z)
		{
		}

		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return n.Length(); } }

		public Vector3 normalized
		{
			get { return magnitude > 1e-5f ? new Vector3(N.Vector3.Normalize(n)) : new Vector3(); }
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(N.Vector3.Lerp(a.n, b.n, Math.Clamp(t, 0, 1)));
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var toward = target - current;
			float distance = toward.magnitude;
			return distance <= maxDistanceDelta ? target : current + toward * (maxDistanceDelta / distance);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return N.Vector3.Distance(a.n, b.n);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.n + b.n); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.n - b.n); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.n); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.n * d); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.n * d); }

		public override string ToString()
		{
			// Prints up to two decimals with trailing zeros dropped, unlike Unity, which prints a
			// fixed number of decimals.
			return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// Turns the z axis to forward, keeping the y axis up; a zero vector gives identity.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude < 1e-5f)
				return identity;
			var f = N.Vector3.Normalize(forward.n);
			var up = Math.Abs(f.Y) > 0.9999f ? -N.Vector3.UnitZ * Math.Sign(f.Y) : N.Vector3.UnitY;
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -f, up)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return new Vector3(N.Vector3.Transform(point.n, rotation.q));
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint(float distance)
		{
			return origin + direction * distance;
		}
	}

	/// <summary>
	/// Has no members in this stub, unlike Unity's, which carries the hit point, normal, distance
	/// and collider.
	/// </summary>
	public struct RaycastHit
	{
	}

	public struct Plane
	{
		N.Plane p;

		public Plane(Vector3 inNormal, Vector3 inPoint)
		{
			var normal = N.Vector3.Normalize(inNormal.n);
			p = new N.Plane(normal, -N.Vector3.Dot(normal, inPoint.n));
		}

		// True when the ray meets the plane ahead of its origin; enter is the distance along it.
		public bool Raycast(Ray ray, out float enter)
		{
			float along = N.Plane.DotNormal(p, ray.direction.n);
			enter = Math.Abs(along) < 1e-6f ? 0 : -N.Plane.DotCoordinate(p, ray.origin.n) / along;
			return enter > 0;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public override string ToString()
		{
			// Prints plain numbers in brackets, unlike Unity's RGBA(...) with fixed decimals.
			return FormattableString.Invariant($"({r}, {g}, {b}, {a})");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0}, {y:0}, {width:0} x {height:0})");
		}
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}
	}
}
