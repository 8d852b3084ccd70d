// Stand-in for the Unity engine: the components the scripts use. Nothing is drawn and sounds are printed.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 3.6f;
		float? aspectSet;

		public static Camera main => Engine.objects.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy)?.GetComponent<Camera>();

		public float aspect
		{
			get { return aspectSet ?? (float)Screen.width / Screen.height; }
			set { aspectSet = value; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3((position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect + transform.position.x, (position.y / Screen.height - 0.5f) * 2 * orthographicSize + transform.position.y, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(((position.x - transform.position.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((position.y - transform.position.y) / (2 * orthographicSize) + 0.5f) * Screen.height, position.z);
		}
	}

	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
		public bool enabled = true;

		internal Bounds bounds => new Bounds(transform.position, size);
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Engine.Colliders().Where(c => c.bounds.Contains(point)).OrderBy(c => c.transform.position.z).FirstOrDefault();
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1, gravityScale = 1;

		public void AddForce(Vector2 force)
		{
			velocity.x += force.x / mass * 0.02f;
			velocity.y += force.y / mass * 0.02f;
		}

		/// <summary>
		/// This stub moves by gravity and velocity and only lands a falling body on top of a solid
		/// collider; it never pushes bodies apart sideways or from below, as Unity's physics does.
		/// </summary>
		internal void Move(List<Collider2D> colliders)
		{
			velocity.y -= 9.81f * gravityScale * Time.deltaTime;
			var own = GetComponent<Collider2D>();
			float bottom = own == null ? 0 : own.bounds.center.y - own.size.y / 2;
			var p = transform.position;
			transform.position = new Vector3(p.x + velocity.x * Time.deltaTime, p.y + velocity.y * Time.deltaTime, p.z);
			if (own == null || own.isTrigger || !colliders.Contains(own) || velocity.y > 0)
				return;
			foreach (var c in colliders)
			{
				float top = c.bounds.center.y + c.size.y / 2;
				if (c != own && !c.isTrigger && c.bounds.Intersects(own.bounds) && bottom >= top - 0.01f)
				{
					p = transform.position;
					transform.position = new Vector3(p.x, top + own.size.y / 2, p.z);
					velocity.y = 0;
				}
			}
		}
	}

	public class Renderer : Component
	{
		public Vector2 size = new Vector2(1, 1);

		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class SpriteRenderer : Renderer
	{
		public Color color;
	}

	public class AnimationClip
	{
		public float length;
		public bool loop;
		public (float time, string method)[] events;

		public AnimationClip(float length, bool loop, params (float, string)[] events)
		{
			this.length = length;
			this.loop = loop;
			this.events = events;
		}
	}

	public class Animator : Component
	{
		public float speed = 1;
		public AnimationClip clip;
		float time;
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;

		internal override void OnActivate()
		{
			time = 0;
		}

		internal void Advance()
		{
			if (clip == null || speed <= 0 || time > clip.length)
				return;
			float from = time, to = time + Time.deltaTime * speed;
			time = to < clip.length ? to : clip.loop ? 0 : float.MaxValue;
			foreach (var e in clip.events)
				if (e.time >= from && (e.time < to || to >= clip.length && e.time <= clip.length) && gameObject.activeInHierarchy)
					gameObject.SendMessage(e.method);
		}
	}

	public class AudioSource : Component
	{
		public bool playOnAwake;

		public void Play() => Engine.Out.WriteLine("play " + gameObject.name);

		/// <summary>
		/// Stop does nothing in this stub, while Unity's AudioSource.Stop halts playback.
		/// </summary>
		public void Stop()
		{
		}

		internal override void OnActivate()
		{
			if (playOnAwake)
				Play();
		}
	}

	public class GUIText : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
