/*
 * Homing missile. Awake schedules DestroyNow after missile_lifespan seconds, 10 by default. While
 * a target exists, the missile speeds up each frame and steers toward the target. Within 0.6 units
 * it deals random damage to a pirate or to the player ship, then explodes. DestroyNow always
 * leaves a small explosion at the missile's position, on a hit or on timeout.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_missile_0 : MonoBehaviour
{
	public GameObject small_explosion_1;
	public GameObject target;
	public float target_distance;
	public float missile_speed;
	public float missile_speed_max;
	public float damage;
	public float damage_ammount;
	public float missile_turn_speed;
	public float missile_lifespan;
	public AudioClip sound_launch;

	public SCRIPT_missile_0 ()
	{
		missile_lifespan = 10f;
	}
	public virtual void Start ()
	{
		audio.clip = sound_launch;
		if(GLOBAL_MUSIC.sound_fx_state) audio.Play();
		missile_turn_speed = 4;
		missile_speed_max = 12;
		// The missile starts at 6, half of the maximum speed of 12. At 0.005 per frame, it reaches
		// the cap after 1200 frames.
		missile_speed = missile_speed_max / 2;
	}
	public virtual void Update ()
	{
		if(target)
		{
			missile_speed += 0.005f;
			if(missile_speed > missile_speed_max)
			{
				missile_speed = missile_speed_max;
			}
			// Velocity follows the current facing before the turn, so the missile flies where it
			// points and curves in over later frames.
			rigidbody.velocity = transform.forward * missile_speed;
			var temp_rotation = Quaternion.LookRotation(target.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, temp_rotation, Time.deltaTime * missile_turn_speed);
			target_distance = Vector3.Distance(transform.position,target.transform.position);
			if(target_distance < 0.6f)
			{
				// With damage 25, a hit deals between 12.5 and 25.
				damage_ammount = UnityEngine.Random.Range(damage/2,damage);
				// The tag picks the receiver; any target not tagged PIRATE is treated as the
				// player ship.
				if(target.tag == "PIRATE")
				{
					var temp_npc = (SCRIPT_pirate_ship) target.GetComponent(typeof(SCRIPT_pirate_ship));
					temp_npc.takeDamage(damage_ammount);
					GLOBAL_VARS.SHIP_status = "The Missile strikes the " + temp_npc.SHIP_name + " for " + GLOBAL_GUI.roundDecimal(damage_ammount) + " damage.";
				}
				else
				{
					var temp_player = (SCRIPT_ship) target.GetComponent(typeof(SCRIPT_ship));
					// The player's takeDamage runs as a coroutine.
					StartCoroutine(temp_player.takeDamage(damage_ammount));
					GLOBAL_VARS.SHIP_status = "<color='#FF0000ff'>The Missile strikes you for " + GLOBAL_GUI.roundDecimal(damage_ammount) + " damage.</color>";
				}
				DestroyNow();
			}

		}
		else
		{
			// Without a target, only the speed field drops; velocity is not reassigned here, so
			// the body keeps its last velocity.
			missile_speed -= 0.01f;
		}
	}
	public virtual void Awake ()
	{
		Invoke("DestroyNow", missile_lifespan);
	}
	public virtual void DestroyNow ()
	{
		var temp_explosion_small = (GameObject) UnityEngine.Object.Instantiate(small_explosion_1, gameObject.transform.position, Quaternion.identity);
		UnityEngine.Object.DestroyObject(gameObject);
	}
	public virtual void Main ()
	{
	}
}
