// Stand-in for the Unity engine: sphere colliders, the character controller, ray casts and cameras.
using System;

namespace UnityEngine
{
	/// <summary>A sphere about its object's position.</summary>
	public class Collider : Behaviour
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class MeshCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		public void Move (Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class Collision
	{
		internal Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled collider that the ray enters; one that the ray starts inside is skipped.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Host.Colliders ())
			{
				Vector3 to = c.transform.position - ray.origin;
				float along = Vector3.Dot (to, ray.direction), r2 = c.radius * c.radius;
				float aside2 = Vector3.Dot (to, to) - along * along;
				if (Vector3.Dot (to, to) <= r2 || along <= 0 || aside2 > r2)
				{
					continue;
				}
				float distance = along - (float)Math.Sqrt (r2 - aside2);
				if (distance < hitInfo.distance)
				{
					hitInfo.collider = c;
					hitInfo.distance = distance;
				}
			}
			return !(hitInfo.collider is null);
		}
	}

	/// <summary>A 60 degree view; the ray through the screen centre goes along the camera's forward.</summary>
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay (Vector3 position)
		{
			float half = (float)Math.Tan (Math.PI / 6) / (Screen.height / 2f);
			Vector3 local = new Vector3 ((position.x - Screen.width / 2f) * half, (position.y - Screen.height / 2f) * half, 1);
			return new Ray (transform.position, transform.rotation * local);
		}
	}
}
