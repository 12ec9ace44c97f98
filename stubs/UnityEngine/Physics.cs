// Stand-in for the Unity engine, not the engine: colliders are spheres round their object's position.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 1,
		FreezePositionY = 2,
		FreezePositionZ = 4,
		FreezeRotationX = 8,
		FreezeRotationY = 16,
		FreezeRotationZ = 32,
		FreezeRotation = FreezeRotationX | FreezeRotationY | FreezeRotationZ
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider that the unbounded ray enters; one that holds the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (Collider c in Host.Colliders())
			{
				Vector3 o = origin - c.transform.position;
				float b = Vector3.Dot(o, d), disc = b * b - Vector3.Dot(o, o) + c.radius * c.radius;
				if (o.magnitude <= c.radius || disc < 0)
					continue;
				float t = -b - MathF.Sqrt(disc);
				if (t < 0 || t >= nearest)
					continue;
				nearest = t;
				hitInfo.point = origin + d * t;
				hitInfo.normal = (hitInfo.point - c.transform.position).normalized;
				hitInfo.collider = c;
			}
			return hitInfo.collider is not null;
		}
	}
}
