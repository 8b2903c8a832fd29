/*
 * Runs the player's projectile gun for one module slot. Each frame it follows the player ship,
 * counts its charge timer while the slot is on, and destroys itself when the slot is off. Against
 * a Pirate target, fireGun runs once the timer passes rate_of_fire, energy suffices and the target
 * is in lock range. It spends energy and, if cargo item 63 is held, uses one unit to launch a
 * bullet carrying the target and damage.
 */
using UnityEngine;



[System.Serializable]
public class SCRIPT_projectile_0:MonoBehaviour{
public Vector3 gun_position;
public Vector3 target_position;
public bool gun_on;
public Vector3 projectile_gun_position;
public Vector3 gun_target_position;
public ParticleSystem gun_energy_balls;
public float gun_timer;
public float gun_fire_time;
public float gun_speed_control;

public int module;     

public GameObject sparks;

public GameObject bullet_0;

public float rate_of_fire;
public float damage;
public float energy_use;
//-----------------------------FOR PLAYER ONLY---------------
public void Start(){
gun_timer = 0;
gun_fire_time=.300f;
gun_speed_control=.015f;
gun_energy_balls.enableEmission = false;
}

public void LateUpdate (){
transform.position = GLOBAL_VARS.PLAYER_ship.transform.position;
	 	gun_on =(bool)(GLOBAL_VARS.MODULE_state[module]); 
	if(gun_on)
	{
		gun_timer += gun_speed_control;
		GLOBAL_VARS.MODULE_charge[module] = gun_timer;
	}
	else{wipeGun();}
	// Particle emission from the last shot stops after about 20 frames (0.3 / 0.015).
	if(gun_timer > gun_fire_time){gun_energy_balls.enableEmission =false;}							

		
   if (GLOBAL_VARS.PLAYER_alive) {      
         if (GLOBAL_VARS.TARGET != null && (GLOBAL_VARS.TARGET_type == "Pirate")) {   
		projectile_gun_position = GLOBAL_VARS.PLAYER_ship.transform.position;
		gun_target_position = GLOBAL_VARS.TARGET.transform.position;
		transform.LookAt(GLOBAL_VARS.TARGET.transform);
	if(gun_on){	
		 if (gun_timer > rate_of_fire){
		 if (energy_use<=GLOBAL_VARS.SHIP_energy) {	 
		 if (GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range) {
		 fireGun();
		 		}
		 	 } 
		   } 
		  }
		 if(!gun_on){wipeGun();}
       }
 }
}

/// <summary>
/// Energy is deducted and the timer reset before the ammo check, so a shot with no ammo still costs
/// energy and only plays the no-ammo sound.
/// </summary>
public void fireGun() {	
	gun_timer = 0;
	GLOBAL_VARS.SHIP_energy -= energy_use;
	if (GLOBAL_VARS.hasCargo(63) > 0 ) { 
		GLOBAL_VARS.reduceCargo(63, "Module", 1);
	SCRIPT_pirate_ship pirate_script = GLOBAL_VARS.TARGET.GetComponent<SCRIPT_pirate_ship>();

	GameObject bullet = Instantiate(bullet_0, transform.position, Quaternion.identity) as GameObject;
		 // The spawned bullet receives the target and damage; fireGun applies no damage itself.
		 bullet.GetComponent<SCRIPT_bullet_0>().target =GLOBAL_VARS.TARGET;
		 bullet.GetComponent<SCRIPT_bullet_0>().damage =damage;
		 gun_energy_balls.enableEmission = true;

GLOBAL_VARS.STATS_Total_projectile_shots += 1;
}else{
	//Ship no longer ammo
SCRIPT_ship ship_script = GLOBAL_VARS.PLAYER_ship.GetComponent<SCRIPT_ship>();
if(GLOBAL_MUSIC.sound_fx_state){ship_script.noammo_sound.Play();}
	
	
}

}

/// <summary>
/// Zeroes the slot's charge, clears its live flag, stops emission and queues this object for
/// destruction.
/// </summary>
public void wipeGun() 
{
	//gun wiped on disengage button press || no energy
	gun_timer = 0;
	GLOBAL_VARS.MODULE_charge[module] = gun_timer;
	GLOBAL_VARS.MODULE_prefab_is_live[module] = false;
	gun_energy_balls.enableEmission = false;
	Destroy(gameObject);

}


  public void Main () {}
  
}
