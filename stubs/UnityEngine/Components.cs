// Stand-in for the Unity engine's built-in components that the scripts use. There is no renderer,
// sound or physics here: what a person would see or hear is printed (see Player.cs).
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public int sortingOrder { get; set; }

		/// <summary>A unit square around the object's position, scaled by its localScale.</summary>
		public Bounds bounds
		{
			get
			{
				var scale = transform.localScale;
				var extents = new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)) * 0.5f;
				return new Bounds { min = transform.position - extents, max = transform.position + extents };
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class BoxCollider2D : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Console.WriteLine("sound " + name);
		}

		/// <summary>Nothing sounds here, so there is nothing to silence.</summary>
		public void Stop()
		{
		}
	}

	/// <summary>Nothing is drawn here, so Play and Stop have nothing to do.</summary>
	public class ParticleSystem : Component
	{
		public void Play()
		{
		}

		public void Stop()
		{
		}
	}

	/// <summary>A plain camera: a screen point is a world point.</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}
