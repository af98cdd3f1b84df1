// A plain stand-in of the Unity engine (not the engine): cameras, physics bodies and contacts,
// sound, lines, sprites and the art assets, which are blank.
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class SpriteRenderer : Component
	{
		public int sortingOrder;
	}

	public class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[0];

		public Material material;
		public int positionCount { get { return positions.Length; } }

		[System.Obsolete("use positionCount")]
		public void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	/// <summary>A plain orthographic projection about the camera's world position and rotation, a tenth of the screen's height a unit.</summary>
	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		static float PixelsPerUnit { get { return Screen.height / 10f; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(Screen.width / 2f + local.x * PixelsPerUnit, Screen.height / 2f + local.y * PixelsPerUnit, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return transform.position + transform.rotation * new Vector3((s.x - Screen.width / 2f) / PixelsPerUnit, (s.y - Screen.height / 2f) / PixelsPerUnit, s.z);
		}

		public Ray ScreenPointToRay(Vector3 s)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), transform.forward);
		}
	}

	public class Collider : Component { }

	/// <summary>The other side of a contact.</summary>
	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
			rigidbody = other.GetComponent<Rigidbody>();
		}

		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get; }
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		/// <summary>A force over one physics step, on a body of unit mass.</summary>
		public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime; }

		/// <summary>Away from the point, fading to none at the radius.</summary>
		public void AddExplosionForce(float force, Vector3 position, float radius)
		{
			Vector3 away = transform.position - position;
			if (away.magnitude >= radius) return;
			AddForce(away.normalized * force * (1 - away.magnitude / radius));
		}

		internal void Move(float dt)
		{
			if (constraints == RigidbodyConstraints.FreezeAll) return;
			if (useGravity) velocity += Physics.gravity * dt;
			transform.position += velocity * dt;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest collider whose object lies within half a unit of the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
			{
				Vector3 v = c.transform.position - ray.origin;
				float along = Vector3.Dot(v, ray.direction);
				if (along < 0 || along > maxDistance || along >= hit.distance) continue;
				if ((v - ray.direction * along).magnitude <= 0.5f) hit = new RaycastHit { collider = c, distance = along };
			}
			if (hit.collider == null) hit.distance = 0;
			return hit.collider != null;
		}
	}
}
