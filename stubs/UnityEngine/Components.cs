// Stand-in for the Unity 4 engine (UnityEngine), which does not run here: the built-in components
// and assets the scripts use. Nothing is drawn and no sound is played; the state is kept.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;

		public Material() { }
		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		internal Material assigned;
		internal bool instanced;

		/// <summary>
		/// Reading gives this renderer its own copy of the material assigned, as Unity does.
		/// </summary>
		public Material material
		{
			get
			{
				if (!instanced && assigned != null)
				{
					assigned = new Material(assigned);
					instanced = true;
				}
				return assigned;
			}
			set { assigned = value; instanced = false; }
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// Whether the screen point lies on the texture's screen rectangle, pixelInset.
		/// </summary>
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.Live())
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && go.tag == "MainCamera") return c;
				}
				return null;
			}
		}

		/// <summary>
		/// An orthographic view looking along +z from the camera's position.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			float x = (position.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect;
			float y = (position.y / Screen.height - 0.5f) * 2f * orthographicSize;
			return new Ray(transform.position + new Vector3(x, y, 0f), Vector3.forward);
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1f;
		bool playing;

		public bool isPlaying { get { return playing && clip != null; } }

		public void Play() { playing = true; }

		/// <summary>
		/// Nothing is heard; a null clip is harmless, as in Unity.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public class AudioListener : Behaviour { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Impulse || mode == ForceMode.VelocityChange) velocity += force;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class Collision
	{
		public Collider collider;
		public Transform transform;
		public Rigidbody rigidbody;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform;
		public Vector3 point;
		public float distance;
	}

	public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		/// <summary>
		/// Against every active collider, each a box of its transform's scale; the nearest wins.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Host.Colliders())
			{
				Vector3 center = c.transform.position, half = Host.HalfSize(c);
				float near = 0f, far = float.PositiveInfinity;
				if (!Slab(ray.origin.x, ray.direction.x, center.x, half.x, ref near, ref far)) continue;
				if (!Slab(ray.origin.y, ray.direction.y, center.y, half.y, ref near, ref far)) continue;
				if (!Slab(ray.origin.z, ray.direction.z, center.z, half.z, ref near, ref far)) continue;
				if (near < best)
				{
					best = near;
					hitInfo.collider = c;
					hitInfo.transform = c.transform;
					hitInfo.distance = near;
					hitInfo.point = ray.origin + ray.direction * near;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float origin, float direction, float center, float half, ref float near, ref float far)
		{
			float min = center - half, max = center + half;
			if (Math.Abs(direction) < 1e-8f) return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
