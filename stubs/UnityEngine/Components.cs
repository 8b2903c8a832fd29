// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the game uses.
// Rendering, sound, lights and particles hold their data only; Rigidbody velocity moves objects;
// Camera projects with a real perspective; AudioSource plays for its clip's length.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		private bool isEnabled = true;
		private Material ownMaterial;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}

		public Material material
		{
			get { return ownMaterial ?? (ownMaterial = new Material(name)); }
			set { ownMaterial = value; }
		}
	}

	public sealed class LineRenderer : Renderer
	{
		internal Vector3[] positions = new Vector3[2];
		internal Color startColor = Color.white, endColor = Color.white;
		internal float startWidth = 1, endWidth = 1;

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}

		public void SetPosition(int index, Vector3 position)
		{
			if (index >= positions.Length)
			{
				System.Array.Resize(ref positions, index + 1);
			}
			positions[index] = position;
		}

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}
	}

	public sealed class TrailRenderer : Renderer
	{
		public float startWidth { get; set; }

		public float time { get; set; }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public bool freezeRotation { get; set; }

		public bool IsSleeping()
		{
			return false;
		}

		public void WakeUp()
		{
		}
	}

	/// <summary>A sphere of the given radius (scaled with the object) for the trigger checks.</summary>
	public class Collider : Component
	{
		/// <summary>Host setting: the sphere's radius before scaling.</summary>
		public float radius = 1;
	}

	public sealed class ParticleSystem : Component
	{
		public float emissionRate { get; set; }

		public bool enableEmission { get; set; }

		public Color startColor { get; set; }
	}

	public sealed class Light : Behaviour
	{
		public Color color { get; set; }

		public float intensity { get; set; }
	}

	public sealed class LensFlare : Behaviour
	{
		public float brightness { get; set; }
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>Host setting: the vertical field of view in degrees.</summary>
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
				{
					if (go.tag == "MainCamera" && !go.IsDestroyed && go.GetComponent<Camera>() != null)
					{
						return go.GetComponent<Camera>();
					}
				}
				return null;
			}
		}

		public float pixelWidth
		{
			get { return Screen.width; }
		}

		public float pixelHeight
		{
			get { return Screen.height; }
		}

		/// <summary>Screen pixels from the bottom-left corner; z is the depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.rotation.Inverse() * (position - transform.position);
			float depth = Math.Abs(local.z) < 1e-5f ? 1e-5f : local.z;
			float focal = (float)(Screen.height / 2.0 / Math.Tan(fieldOfView * Math.PI / 360.0));
			return new Vector3(Screen.width / 2f + local.x * focal / depth, Screen.height / 2f + local.y * focal / depth, local.z);
		}
	}

	public sealed class AudioSource : Behaviour
	{
		private float playingUntil = -1;

		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public float pitch { get; set; }

		public bool playOnAwake { get; set; }

		public float volume { get; set; }

		public bool isPlaying
		{
			get { return Time.time < playingUntil; }
		}

		public void Play()
		{
			playingUntil = clip == null ? -1 : Time.time + clip.length;
		}

		public void Stop()
		{
			playingUntil = -1;
		}
	}

	public sealed class AudioClip : Object
	{
		internal readonly float length;

		/// <summary>Host call: a placeholder clip of the given length in seconds.</summary>
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class Material : Object
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		/// <summary>Host call: a placeholder material.</summary>
		public Material(string name)
		{
			this.name = name;
			color = Color.white;
		}

		public Color color { get; set; }

		public Vector2 mainTextureOffset { get; set; }

		public void SetColor(string propertyName, Color color)
		{
			properties[propertyName] = color;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			properties[propertyName + ".offset"] = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			properties[propertyName + ".scale"] = scale;
		}
	}

	public class Texture : Object
	{
	}

	public sealed class Texture2D : Texture
	{
		/// <summary>Host call: a blank placeholder texture.</summary>
		public Texture2D(string name)
		{
			this.name = name;
		}
	}

	public sealed class RenderSettings : Object
	{
		internal static Material currentSkybox;

		public static Material skybox
		{
			set { currentSkybox = value; }
		}
	}
}
