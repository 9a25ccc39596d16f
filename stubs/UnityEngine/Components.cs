// Stands in for the Unity engine: the components the scripts use, keeping the state a player would see or hear.
namespace UnityEngine
{
	public class GUIText : Component
	{
		public string text = string.Empty;
		public int fontSize;
	}

	public class AnimationClip : Object
	{
	}

	// Keeps the clip last played or cross-faded, as there is no renderer.
	public class Animation : Component
	{
		public string playing;

		public void Play(string clip) { playing = clip; }
		public void CrossFade(string clip) { playing = clip; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		float level = 1;

		// Kept between 0 and 1.
		public float volume
		{
			get { return level; }
			set { level = Mathf.Clamp01(value); }
		}

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}

	// A box of the given size around the object's position.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			Vector3 reach = (size + other.size) * 0.5f;
			return Mathf.Abs(d.x) < reach.x && Mathf.Abs(d.y) < reach.y && Mathf.Abs(d.z) < reach.z;
		}
	}

	// Stands on a floor at y = 0.
	public class CharacterController : Collider
	{
		public CharacterController()
		{
			size = new Vector3(1, 2, 1);
		}

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			if (p.y < size.y / 2) p.y = size.y / 2;
			transform.position = p;
		}
	}

	// Walks straight to its destination on x and z.
	public class NavMeshAgent : Component
	{
		public float speed = 3.5f;
		public Vector3 destination;
		internal bool going;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			going = true;
			return true;
		}

		internal void Step()
		{
			if (!going) return;
			Vector3 p = transform.position;
			Vector3 d = new Vector3(destination.x - p.x, 0, destination.z - p.z);
			float left = Vector3.Distance(d, Vector3.zero);
			float step = speed * Time.deltaTime;
			transform.position = left <= step ? new Vector3(destination.x, p.y, destination.z) : p + d * (step / left);
		}
	}
}
