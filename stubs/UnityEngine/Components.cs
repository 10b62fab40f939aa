// Stand-in for the Unity engine: the components that the game's scripts use. Textures and
// materials are plain named holders; sounds print their names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Its rectangle is its position's x and y as fractions of the screen plus its pixelInset.
	public class GUITexture : Component
	{
		public Color color = Color.white;
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return active && GetScreenRect().Contains(screenPosition);
		}
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	// Plays in real time: isPlaying stays true for the sound's length.
	public class AudioSource : Component
	{
		public string clip;
		public float length;
		double end = -1;

		public bool isPlaying { get { return Time.realTime < end; } }

		public void Play()
		{
			end = Time.realTime + length;
			Console.WriteLine("sound: " + clip);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		// Adds to the velocity, along the line from the centre to the body, force × (1 − distance /
		// radius) × deltaTime / mass; nothing beyond the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			var away = position - explosionPosition;
			float distance = away.magnitude;
			if (distance <= explosionRadius)
				velocity = velocity + away.normalized * (explosionForce * (1 - distance / explosionRadius) * Time.deltaTime / mass);
		}
	}

	// A box of the given size centred on its object.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody;
	}

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
	}

	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out var state) ? state : null; }
		}

		public void AddClip(string name)
		{
			states[name] = new AnimationState();
		}

		public void CrossFade(string animation)
		{
			if (states.ContainsKey(animation))
				playing = animation;
		}
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	// Looks straight down on the pitch: screen x runs over world x −20..20, screen y over world
	// z −13.5..13.5.
	public class Camera
	{
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position)
		{
			var above = new Vector3(position.x / Screen.width * 40 - 20, 20, position.y / Screen.height * 27 - 13.5f);
			return new Ray(above, new Vector3(0, -1, 0));
		}
	}
}
