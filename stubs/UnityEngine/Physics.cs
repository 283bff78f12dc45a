// Stands in for the Unity engine's physics and rendering: ray casts over colliders, a character controller that lands on them, cameras and materials.
using System.Linq;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	/// <summary>A plain collider has no shape and is never hit.</summary>
	public class Collider : Behaviour
	{
		public virtual bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance);

		/// <summary>The nearest hit over the active, enabled colliders.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			bool found = false;
			foreach (var collider in GameObject.Enabled<Collider>())
				if (collider.Raycast(origin, direction.normalized, out var hit, maxDistance))
				{
					hitInfo = hit;
					maxDistance = hit.distance;
					found = true;
				}
			return found;
		}
	}

	/// <summary>A body of the given height about its position: a move down stops on the first collider under it.</summary>
	public class CharacterController : Collider
	{
		public float height = 2;
		public bool isGrounded;

		public void Move(Vector3 motion)
		{
			if (!enabled)
				return;
			var feet = transform.position + Vector3.down * (height / 2);
			RaycastHit hit = default;
			isGrounded = motion.y < 0 && Physics.Raycast(feet, Vector3.down, out hit, -motion.y);
			if (isGrounded)
				motion.y = hit.point.y - feet.y;
			transform.position += motion;
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.Enabled<Camera>().FirstOrDefault();
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public Material material;
	}
}
