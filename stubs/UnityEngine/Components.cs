// Stand-in for the Unity engine (not the real engine): the components that src/ uses. No rendering,
// physics or audio output; each keeps the state that its callers set.
namespace UnityEngine
{
	public class Camera : Behaviour { }

	public class Light : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public int plays;
		public void Play() { plays++; }
	}

	public class Animation : Behaviour
	{
		public void Rewind() { }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = Color.white;
		/// <summary>In screen pixels.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public RigidbodyConstraints constraints;
		/// <summary>The forces added this frame; the engine sets it to zero as each frame starts.</summary>
		public Vector3 force;
		public void AddForceAtPosition(Vector3 force, Vector3 position) { this.force = this.force + force; }
	}
}
