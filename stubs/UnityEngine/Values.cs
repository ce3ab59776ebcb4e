// Stand-in for the Unity engine (UnityEngine): its value types, maths and enums, as far as the game's scripts use them.
using System;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;

	public Vector2(float x, float y) {
		this.x = x;
		this.y = y;
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 down { get { return new Vector3(0, -1, 0); } }
	public static Vector3 right { get { return new Vector3(1, 0, 0); } }

	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
		Vector3 way = target - current;
		float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
		return distance <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / distance);
	}
}

// Turns about z only, the one axis this game turns on; the angle is in degrees.
public struct Quaternion {
	internal float angle;

	internal Quaternion(float angle) {
		this.angle = angle;
	}

	public static Quaternion identity { get { return new Quaternion(0); } }

	public static Vector3 operator *(Quaternion rotation, Vector3 point) {
		double radians = rotation.angle * Math.PI / 180;
		float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
		return new Vector3(point.x * cos - point.y * sin, point.x * sin + point.y * cos, point.z);
	}
}

public static class Mathf {
	public const float Rad2Deg = (float)(180 / Math.PI);

	public static float Atan2(float y, float x) {
		return (float)Math.Atan2(y, x);
	}

	public static int CeilToInt(float f) {
		return (int)Math.Ceiling(f);
	}
}

public static class Random {
	internal static System.Random generator = new System.Random();

	// The max is excluded; where it is not above the min, the min comes back.
	public static int Range(int min, int max) {
		return max <= min ? min : generator.Next(min, max);
	}
}

public struct Ray {
	public Vector3 origin;

	public Ray(Vector3 origin) {
		this.origin = origin;
	}
}

public struct RaycastHit {
	public Transform transform;
}

public enum Space { World, Self }

/// <summary>
/// Escape is 1 here, where Unity gives it 27.
/// </summary>
public enum KeyCode { None, Escape }

public enum RuntimePlatform { WindowsPlayer, Android }

}
