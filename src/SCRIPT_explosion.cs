/*
 * Plays its explosion clip when sound effects are on. It destroys its own object timeOut seconds
 * after Awake, and can detach its children first so they outlive it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_explosion : MonoBehaviour
{
	public float timeOut;
	public bool detachChildren;
	public AudioClip sound_explode;

	public SCRIPT_explosion ()
	{
		timeOut = 1f;
	}
	public virtual void Start ()
	{
		audio.clip = sound_explode;
		if(GLOBAL_MUSIC.sound_fx_state) audio.Play();
	}
	public virtual void Awake ()
	{
		Invoke("DestroyNow", timeOut);
	}
	public virtual void DestroyNow ()
	{
		if(detachChildren)
		{
			transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(gameObject);
	}
	public virtual void Main ()
	{
	}
}
