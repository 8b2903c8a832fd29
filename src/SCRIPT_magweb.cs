/*
 * Sets its size to ten times its starting x scale, then shrinks it by 0.02 each frame and destroys
 * the object once the size drops below zero.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_magweb : MonoBehaviour
{
	public float damage;
	public float ball_size;

	public virtual void Start ()
	{
		ball_size = transform.localScale.x * 10;
	}
	public virtual void Update ()
	{
		ball_size -= 0.02f;
		transform.localScale = new Vector3(ball_size,ball_size,ball_size);
		if(ball_size < 0)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
	public virtual void Awake ()
	{
	}
	public virtual void Main ()
	{
	}
}
