/*
 * Keeps one music player alive across scene loads and plays the song clips in a cycle whenever
 * playback ends, stopping audio while the static music_state flag is false.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GLOBAL_MUSIC : MonoBehaviour
{
	public AudioClip[] song;

	[System.NonSerialized]
	public static bool music_state = true;

	[System.NonSerialized]
	public static bool sound_fx_state = true;

	[System.NonSerialized]
	public static int sid;

	public int total_songs;

	[System.NonSerialized]
	public static bool music_obj;

	public GLOBAL_MUSIC()
	{
		total_songs = 3;
	}

	public virtual void Awake()
	{
		// The static music_obj flag records that a player already exists, so any later instance
		// destroys its own GameObject.
		Object.DontDestroyOnLoad(((Component)((Component)this).transform).gameObject);
		if (!music_obj)
		{
			music_obj = true;
		}
		else
		{
			Object.Destroy(((Component)this).gameObject);
		}
	}

	public virtual void Start()
	{
		// Random.Range with int bounds excludes the maximum, so sid starts at 0, 1 or 2.
		sid = Random.Range(0, 3);
	}

	public virtual void Update()
	{
		jukebox();
	}

	public virtual void jukebox()
	{
		if (music_state)
		{
			if (!((Component)this).audio.isPlaying)
			{
				// sid advances before each song plays, so a starting pick of 2 makes song[0] the
				// first clip heard. After the last index it wraps back to 0.
				if (sid < total_songs - 1)
				{
					sid++;
				}
				else
				{
					sid = 0;
				}
				((Component)this).audio.clip = song[sid];
				((Component)this).audio.volume = 0.5f;
				((Component)this).audio.Play();
			}
		}
		else
		{
			((Component)this).audio.Stop();
		}
	}

	public virtual void Main()
	{
	}
}
