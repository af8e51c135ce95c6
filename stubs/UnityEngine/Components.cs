// Stand-in for the Unity engine (UnityEngine): cameras, renderers, audio, animation and assets. Nothing
// is drawn or played; they keep the state the scripts set.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public bool orthographic;
		public float orthographicSize = 1;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		Vector3 ViewDir(float vx, float vy)
		{
			float h = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3((2 * vx - 1) * h * aspect, (2 * vy - 1) * h, 1);
		}
		/// <summary>
		/// The perspective ray starts at the camera's position, while Unity's ScreenPointToRay
		/// starts it on the near clip plane, which this stub does not model.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float vx = position.x / Screen.width, vy = position.y / Screen.height;
			if (orthographic)
				return new Ray(transform.TransformPoint(new Vector3((2 * vx - 1) * orthographicSize * aspect, (2 * vy - 1) * orthographicSize, 0)), transform.forward);
			return new Ray(transform.position, transform.rotation * ViewDir(vx, vy));
		}
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			if (orthographic)
				return new Vector3(l.x / (orthographicSize * aspect) / 2 + 0.5f, l.y / orthographicSize / 2 + 0.5f, l.z);
			float h = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			if (System.Math.Abs(l.z) < 1e-6f) return new Vector3(0.5f, 0.5f, 0);
			return new Vector3(l.x / (l.z * h * aspect) / 2 + 0.5f, l.y / (l.z * h) / 2 + 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			if (orthographic)
				return transform.TransformPoint(new Vector3((2 * position.x - 1) * orthographicSize * aspect, (2 * position.y - 1) * orthographicSize, position.z));
			return transform.position + transform.rotation * (ViewDir(position.x, position.y) * position.z);
		}
	}

	public class Material : Object
	{
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
	}
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];
		public void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class ParticleSystem : Component
	{
		public float startLifetime = 5;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// It stays true until Stop, since there is no clip. Unity's AudioSource goes back to false
		/// by itself when its clip finishes.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		public string currentState;
		public void Play(string stateName) { currentState = stateName; }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

// Namespaces the scripts import without using a type from them.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Purchasing { }
namespace UnityEngine.Events { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.Advertisements { }
