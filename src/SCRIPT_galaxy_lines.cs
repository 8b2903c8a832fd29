/*
 * Persists across scene loads. Its renderer is shown only while the camera distance exceeds 1000,
 * and its material alpha is then set to 1 - 1000/distance, so it fades in as the camera pulls
 * back.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_galaxy_lines : MonoBehaviour
{
	public virtual void Awake ()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		if(SCRIPT_camera.distance > 1000) renderer.enabled = true; else renderer.enabled = false;

		//**** Map Distance Alpha **************
		if(SCRIPT_camera.distance > 1000)
		{
			var temp_a = 1 - (1000 / SCRIPT_camera.distance);
			var temp_color = renderer.material.color;
			temp_color.a = temp_a;
			renderer.material.color = temp_color;
		}
	}
	public virtual void Main ()
	{
	}
}
