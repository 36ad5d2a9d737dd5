// Stand-in for the Unity engine (not the real engine): objects, the active hierarchy and components,
// with only the members that src/ calls and the host example needs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) { activeSelf = value; }

		public bool activeInHierarchy =>
			activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		/// <summary>Itself, then its active descendants.</summary>
		public T GetComponentInChildren<T>() where T : Component => GetComponentsInChildren<T>().FirstOrDefault();

		public T[] GetComponentsInChildren<T>() where T : Component =>
			components.OfType<T>().Concat(transform.children.Where(c => c.gameObject.activeSelf)
				.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

		public GameObject gameObject => this;
		public GUIText guiText => GetComponent<GUIText>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		/// <summary>
		/// The first active object, in creation order: "/A/B" is a path from the roots, a name
		/// without a slash matches any object of that name. Null when none matches.
		/// </summary>
		public static GameObject Find(string name) =>
			Engine.objects.FirstOrDefault(o => o.activeInHierarchy &&
				(name.StartsWith("/") ? Engine.PathOf(o) == name : o.name == name));
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public bool CompareTag(string tag) => gameObject.tag == tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.StartCoroutine(routine); }
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>No parent composition: the same stored turn as rotation.</summary>
		public Quaternion localRotation { get => rotation; set => rotation = value; }

		public Vector3 up => rotation * Vector3.up;

		/// <summary>Turns forward (+z) toward the point: a turn about y, then a tilt about x.</summary>
		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			double yaw = System.Math.Atan2(d.x, d.z);
			double pitch = -System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z));
			rotation = new Quaternion(0, (float)System.Math.Sin(yaw / 2), 0, (float)System.Math.Cos(yaw / 2))
				* new Quaternion((float)System.Math.Sin(pitch / 2), 0, 0, (float)System.Math.Cos(pitch / 2));
		}
	}
}
