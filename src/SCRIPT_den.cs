/*
 * Component whose lifecycle methods are all empty, so it adds no behaviour to its object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_den : MonoBehaviour
{

	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	}
	public virtual void Main ()
	{
	}
}
