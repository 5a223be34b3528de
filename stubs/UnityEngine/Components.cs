// Stand-in for Unity's built-in components that src/ uses: Camera, AudioSource, ParticleSystem,
// Renderer and the 2D physics parts. Colliders are axis-aligned boxes and circles; UnityHost
// reports their overlaps as collision and trigger messages.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect (0, 0, 1, 1);

		public static Camera main {
			get {
				foreach (GameObject gameObject in UnityHost.LiveObjects ()) {
					Camera camera = gameObject.GetComponent<Camera> ();
					if (camera != null && camera.enabled && gameObject.activeInHierarchy && gameObject.tag == "MainCamera") {
						return camera;
					}
				}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			float pixelWidth = rect.width * Screen.width;
			float pixelHeight = rect.height * Screen.height;
			float halfHeight = orthographicSize;
			float halfWidth = halfHeight * pixelWidth / pixelHeight;
			Vector3 relative = position - transform.position;
			return new Vector3 (rect.x * Screen.width + (relative.x / halfWidth + 1) / 2 * pixelWidth,
				rect.y * Screen.height + (relative.y / halfHeight + 1) / 2 * pixelHeight, relative.z);
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Play and Pause only set isPlaying; no clip plays, so isPlaying never drops at a clip's
		/// end as it does in Unity.
		/// </summary>
		public void Play ()
		{
			isPlaying = true;
		}

		public void Pause ()
		{
			isPlaying = false;
		}
	}

	public sealed class ParticleSystem : Component
	{
	}

	public class Renderer : Component
	{
		/// <summary>
		/// Bounds here are the transform's position and world scale, not the drawn mesh as in
		/// Unity.
		/// </summary>
		public Bounds bounds {
			get { return new Bounds (transform.position, transform.lossyScale); }
		}
	}

	public sealed class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public sealed class PointEffector2D : Behaviour
	{
	}

	public sealed class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}
}
