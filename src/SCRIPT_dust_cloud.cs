/*
 * Marks its game object to survive scene loads and has no other behaviour.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_dust_cloud : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	}
	public virtual void Awake ()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	public virtual void Main ()
	{
	}
}
