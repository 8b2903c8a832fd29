/*
 * Drives a homing-style shot that flies toward a target and, on touching the opposing side,
 * applies random damage. Awake arms a two-second self-destruct, Start faces the target and sets
 * speed, and Update keeps pushing the rigidbody forward until the target vanishes. The pirate flag
 * decides which tag counts as a hit and whether damage goes to a pirate ship or the player's ship.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class SCRIPT_bullet_0 : MonoBehaviour
{
	public GameObject bullet_sparks;
	public GameObject target;
	public float damage;
	public bool pirate;
	private float target_distance;
	private float bullet_speed;
	private float bullet_lifespan;
	private float distance;
	public AudioClip sound_launch;

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	public virtual void  Start()
	{
		audio.clip = sound_launch;
		if (GLOBAL_MUSIC.sound_fx_state)
		{
			audio.Play();
		}
		// Aims once at launch; Update moves along this facing without turning, so the shot travels
		// in a straight line.
		transform.LookAt(target.transform);
		bullet_speed = 60;
	}

	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	public virtual void  Update()
	{
		// If the target has been destroyed, the bullet removes itself at once instead of flying
		// on.
		if ((UnityEngine.Object)target)
		{
			rigidbody.velocity = transform.forward * bullet_speed;
            distance = Vector3.Distance(transform.position, target.transform.position);
		}
		else
		{
			DestroyNow();
		}
	}

	/// <summary>
	/// Awake is called when the script instance is being loaded.
	/// </summary>
	public virtual void  Awake()
	{
		bullet_lifespan = 2;
		// Guarantees removal after two seconds even if nothing is hit.
		Invoke("DestroyNow", bullet_lifespan);
	}

	public virtual void  DestroyNow()
	{
		UnityEngine.Object.DestroyObject(gameObject);
	}

	public virtual void  OnTriggerEnter(Collider collide_object)
	{
		// A player bullet only reacts to PIRATE-tagged objects and a pirate bullet only to
		// SHIP-tagged ones, so each ignores its own side.
		if (!pirate && collide_object.gameObject.tag == "PIRATE")
		{
			bulletHits();
		}
		if (pirate && collide_object.gameObject.tag == "SHIP")
		{
			bulletHits();
		}
	}

	public virtual void  bulletHits()
	{
		GameObject _bullet_sparks;
		_bullet_sparks = (GameObject)UnityEngine.Object.Instantiate(bullet_sparks, gameObject.transform.position, Quaternion.identity);
		// Stopped and shrunk to near invisibility rather than destroyed; the object stays until
		// the lifespan timer or a lost target removes it.
		bullet_speed = 0;
		transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		float _damage;
		// Damage is drawn between 1 and the bullet's damage value.
		_damage = Random.Range(1, damage);
		if (!pirate)
		{
			SCRIPT_pirate_ship pirate_ship_script = (SCRIPT_pirate_ship)target.GetComponent(typeof(SCRIPT_pirate_ship));
			GLOBAL_VARS.SHIP_status = "A bullet strikes the " + pirate_ship_script.SHIP_name + " for " + GLOBAL_GUI.roundDecimal(_damage) + " damage.";
			pirate_ship_script.takeDamage(_damage);
		}
		else
		{
			SCRIPT_ship ship_script = (SCRIPT_ship)target.GetComponent(typeof(SCRIPT_ship));
			GLOBAL_VARS.SHIP_status = "<color='#FF0000ff'>A bullet strikes the your ship for " + GLOBAL_GUI.roundDecimal(_damage) + " damage.</color>";
			// The player's ship takes damage through a coroutine, started here on the bullet.
			StartCoroutine_Auto(ship_script.takeDamage(_damage));
		}
	}

	public virtual void  Main()
	{
	}
}
