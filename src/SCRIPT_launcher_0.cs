/*
 * A missile launcher module that follows the player ship in LateUpdate. While its MODULE_state
 * entry is on, it adds 0.015 per frame to its timer and writes that charge to MODULE_charge. Once
 * the module is off, it wipes itself. When the player is alive and targeting a Pirate, it aims at
 * the target and fires a volley once the charge exceeds rate_of_fire, ship energy is at least
 * energy_use, and the target is within lock range. Each volley costs energy once, and each missile
 * in it also needs one unit of cargo 64.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_launcher_0 : MonoBehaviour
{
	public Vector3 gun_position;
	public Vector3 target_position;
	public bool gun_on;
	public Vector3 projectile_gun_position;
	public Vector3 gun_target_position;
	public float gun_timer;
	public float gun_fire_time;
	public float gun_speed_control;
	public int module;
	public GameObject missile_0;
	public float rate_of_fire;
	public float damage;
	public float num_missiles;
	public float energy_use;

	public virtual void Start ()
	{
		gun_timer = 0;
		gun_fire_time = 0.3f;
		gun_speed_control = 0.015f;
		damage = 25;
	}
	public virtual void LateUpdate ()
	{
		transform.position = GLOBAL_VARS.PLAYER_ship.transform.position;
		// MODULE_state entries are unboxed to bool, so each slot must hold a bool.
		gun_on = ((bool) GLOBAL_VARS.MODULE_state[module]);

		//**** gun warmup timing ************
		if(gun_on)
		{
			// Charge grows per frame, not per second; at 0.015 per frame, a rate_of_fire of 1.5 is
			// passed after about 100 frames.
			gun_timer += gun_speed_control;
			GLOBAL_VARS.MODULE_charge[module] = gun_timer;
		}
		else wipeLauncher();

		//**** If player is alive and there is a target, then look at target and check fire conditions
		if(GLOBAL_VARS.PLAYER_alive){
			if(GLOBAL_VARS.TARGET)
			{
				// Only targets of type "Pirate" are tracked and fired upon.
				if(GLOBAL_VARS.TARGET_type == "Pirate")
				{
					projectile_gun_position = (Vector3) GLOBAL_VARS.PLAYER_ship.transform.position;
					gun_target_position = (Vector3) GLOBAL_VARS.TARGET.transform.position;
					//** Look at target ******************
					transform.LookAt(GLOBAL_VARS.TARGET.transform);

					//***** Fire conditions Check *****
					//gun on, gun timer is elapsed, enough energy is avail, target in range
					if(gun_on && !(gun_timer <= rate_of_fire) && !(energy_use > GLOBAL_VARS.SHIP_energy) && !(GLOBAL_VARS.SHIP_target_distance > GLOBAL_VARS.SHIP_lock_range))
					{
						//***** lets fire the missile *********
						launchMissile((int)num_missiles);
					}
				}
			}
		}
	}
	public virtual void launchMissile ( int num_missiles )
	{
		// Resetting the timer makes the next volley wait for a full recharge. Energy is paid once
		// per volley, even if no missile has ammo.
		gun_timer = 0;
		GLOBAL_VARS.SHIP_energy -= energy_use;
		var temp_player = (SCRIPT_ship) GLOBAL_VARS.PLAYER_ship.GetComponent(typeof(SCRIPT_ship));
		for(int _i = 0; _i < num_missiles; _i++)
		{
			// Each missile uses one unit of cargo 64. When none is left, the no-ammo sound plays
			// for each missile that could not launch.
			if(GLOBAL_VARS.hasCargo(64) > 0)
			{
				GLOBAL_VARS.reduceCargo(64,"Module",1);
				var temp_target = (SCRIPT_pirate_ship) GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_pirate_ship));
				GLOBAL_VARS.SHIP_status = "The " + GLOBAL_VARS.MODULE_name[module] + " launches missiles at " + temp_target.SHIP_name;
				// Spawn points are scattered 0.5 to 3 units along each axis from the launcher.
				var temp_init = new Vector3(transform.position.x + UnityEngine.Random.Range(0.5f, 3f),transform.position.y + UnityEngine.Random.Range(0.5f,3f), transform.position.z + UnityEngine.Random.Range(0.5f,3f));
				// The spawned missile takes this launcher's damage and the current target.
				var temp_missile_shot = (GameObject) UnityEngine.Object.Instantiate(missile_0, temp_init, Quaternion.identity);
				((SCRIPT_missile_0)temp_missile_shot.GetComponent(typeof(SCRIPT_missile_0))).damage = damage;
				((SCRIPT_missile_0)temp_missile_shot.GetComponent(typeof(SCRIPT_missile_0))).target = GLOBAL_VARS.TARGET;
				GLOBAL_VARS.STATS_Total_missiles_fired++;
			}
			else
			{
				if(GLOBAL_MUSIC.sound_fx_state) temp_player.noammo_sound.Play();
			}
		}
	}
	public virtual void wipeLauncher ()
	{
		// Clears this slot's shared charge and live flag before destroying the launcher, so
		// nothing else reads a stale charge.
		gun_timer = 0;
		GLOBAL_VARS.MODULE_charge[module] = gun_timer;
		GLOBAL_VARS.MODULE_prefab_is_live[module] = false;
		UnityEngine.Object.Destroy(gameObject);
	}
	public virtual void Main ()
	{
	}
}
