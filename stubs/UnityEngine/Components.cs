// Unity engine stand-in: the built-in components src/ uses (sound, particles, renderer, box collider, rigidbody).
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	/// <summary>Its world box is the object's position with size times the object's world scale.</summary>
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Contains(Vector3 p)
		{
			Vector3 c = transform.position, s = Vector3.Scale(size, transform.lossyScale);
			return System.Math.Abs(p.x - c.x) <= System.Math.Abs(s.x) / 2 && System.Math.Abs(p.y - c.y) <= System.Math.Abs(s.y) / 2;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
		public Vector3 force;
		public void AddForce(Vector3 f) => force += f;
	}
}
