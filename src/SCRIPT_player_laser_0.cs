/*
 * Drives the player's combat laser for one module slot. Each frame it moves to the player ship,
 * reads the slot's on/off flag from GLOBAL_VARS and counts a charge timer up by a fixed step.
 * Against a Pirate target, fireLaser runs once the timer passes rate_of_fire, energy covers
 * energy_use and the target is within lock range. It spends energy, rolls a hit based on distance
 * and damages the pirate. Just after a shot, a jittered four-point beam is drawn to the target,
 * and switching the slot off calls wipeLaser, which destroys this object.
 */
using UnityEngine;



[System.Serializable]
public class SCRIPT_player_laser_0:MonoBehaviour{
public Vector3 lasergun_position;
public Vector3 target_position;
public bool laser_on;
public Vector3 laser_gun_position;
public Vector3 laser_gun_position2;
public Vector3 laser_gun_position3;
public Vector3 laser_target_position;
public LineRenderer laser_line;
public ParticleSystem laser_energy_balls;
public float laser_timer;
public float laser_fire_time;
public float laser_speed_control;

/// <summary>
/// Index into the GLOBAL_VARS MODULE_* arrays; every global state, charge, name and live-flag
/// access here uses this slot.
/// </summary>
public int module;     

public GameObject sparks;

public float rate_of_fire;
public float damage;
public float energy_use;

/// <summary>
/// Random offsets that bend the two middle beam points; each frame they move by up to 0.02 and are
/// clamped to ±0.2, so Start's ±0.5 values get pulled in on the first frame.
/// </summary>
public float pos_x1;
public float pos_y1;
public float pos_z1;
public float pos_x2;
public float pos_y2;
public float pos_z2;
//-----------------------------FOR PLAYER ONLY---------------
public void Start(){
laser_timer = 0;
// The timer grows by laser_speed_control once per LateUpdate, not per second, so the beam stays
// visible for about 27 frames after a shot (0.4 / 0.015 ≈ 26.7).
laser_fire_time=.400f;
laser_speed_control=.015f;
laser_line.renderer.enabled = false;
pos_x1 = Random.Range(-0.5f,0.5f);
pos_y1 = Random.Range(-0.5f, 0.5f);
pos_z1 = Random.Range(-0.5f, 0.5f);
pos_x2 = Random.Range(-0.5f, 0.5f);
pos_y2= Random.Range(-0.5f,0.5f);
pos_z2= Random.Range(-0.5f, 0.5f);
}


public void LateUpdate (){


	// Set Laser_are to Module is on
transform.position = GLOBAL_VARS.PLAYER_ship.transform.position;

	 	// The element is unboxed with a cast, so a slot holding anything other than a bool throws
	 	// here.
	 	laser_on =(bool)(GLOBAL_VARS.MODULE_state[module]); 
	// When the slot is off, wipeLaser queues this object for destruction; Unity removes it after
	// the frame, so the rest of this method still runs once.
	if(laser_on)
	{
		laser_timer += laser_speed_control;
		GLOBAL_VARS.MODULE_charge[module] = laser_timer;
	}
	else{wipeLaser();}
	if(laser_timer > laser_fire_time){laser_line.renderer.enabled =false;}

	   if (GLOBAL_VARS.PLAYER_alive) {      
         if (GLOBAL_VARS.TARGET != null && (GLOBAL_VARS.TARGET_type == "Pirate")) {   	
		laser_gun_position = GLOBAL_VARS.PLAYER_ship.transform.position;
		if(laser_on){  
		 // Charge counts frames: with rate_of_fire 0.9 a shot needs about 60 frames (0.9 / 0.015)
		 // after the last one.
		 if (laser_timer > rate_of_fire){  
		  if (energy_use<=GLOBAL_VARS.SHIP_energy) {
		  if (GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range) {
		   fireLaser();
		 	 }
		    }
		  }
		}
		
        // The unary plus has no effect; the beam is reshaped only while the timer is below the
        // fire time, the same window in which it is visible.
        if (laser_timer < +laser_fire_time) {
			var offset =Time.time * -2; 
		
			laser_line.renderer.material.mainTextureOffset = new Vector2(offset, 0);
			 
			// The beam end lands up to 0.3 past the target's position on each axis, picked anew
			// every frame so it flickers.
			var target_x = GLOBAL_VARS.TARGET.transform.position.x + Random.Range(0f,0.3f); 
			var target_y = GLOBAL_VARS.TARGET.transform.position.y +Random.Range(0f,0.3f);  
			var target_z = GLOBAL_VARS.TARGET.transform.position.z +Random.Range(0f, 0.3f);   
			laser_target_position = new Vector3(target_x, target_y, target_z);	
			 
			 pos_x1 = pos_x1 + Random.Range(-.020f, .020f);
			 if (pos_x1 > .2f) {pos_x1 = .2f;}
			 if (pos_x1 < -.2f) {pos_x1 = -.2f;}
			 
			 pos_y1 = pos_y1 + Random.Range(-.020f, .020f);
			 if (pos_y1 > .2f) {pos_y1 = .2f;}
			 if (pos_y1 < -.2f) {pos_y1 = -.2f;}
			 
			 pos_z1 = pos_z1 + Random.Range(-.020f, .020f);
			 if (pos_z1 > .2f) {pos_z1 = .2f;}
			 if (pos_z1 < -.2f) {pos_z1 = -.2f;}
			 
			 pos_x2 = pos_x2 + Random.Range(-.020f, .020f);
			 if (pos_x2 > .2f) {pos_x2 = .2f;}
			 if (pos_x2 < -.2f) {pos_x2 = -.2f;}
			 
			 pos_y2 = pos_y2+ Random.Range(-.020f, .020f);
			 if (pos_y2 > .2f) {pos_y2 = .2f;}
			 if (pos_y2 < -.2f) {pos_y2 = -.2f;}
			 
			 pos_z2 = pos_z2 + Random.Range(-.020f, .020f);
			 if (pos_z2 > .2f) {pos_z2 = .2f;}
			 if (pos_z2 < -.2f) {pos_z2 = -.2f;}
			
			// The second vertex sits 80% of the way from the target back to the gun, plus jitter:
			// gun x 10 and target x 0 give 8 + pos_x1.
			var x = ((laser_gun_position.x - GLOBAL_VARS.TARGET.transform.position.x) * .80f) + GLOBAL_VARS.TARGET.transform.position.x + pos_x1; 
			var y = ((laser_gun_position.y - GLOBAL_VARS.TARGET.transform.position.y) * .80f) + GLOBAL_VARS.TARGET.transform.position.y + pos_y1;
			var z = ((laser_gun_position.z -GLOBAL_VARS.TARGET.transform.position.z) * .80f) + GLOBAL_VARS.TARGET.transform.position.z + pos_z1;
			laser_gun_position2 = new Vector3(x, y, z);



			// The third vertex is halfway from the second vertex to the target: continuing the
			// example, 8 becomes 4 + pos_x2, giving a bent line gun, ~8, ~4, target.
			var xx = (( laser_gun_position2.x - GLOBAL_VARS.TARGET.transform.position.x ) * .50f) + GLOBAL_VARS.TARGET.transform.position.x + pos_x2;
			var yy = (( laser_gun_position2.y -GLOBAL_VARS.TARGET.transform.position.y ) * .50f) + GLOBAL_VARS.TARGET.transform.position.y + pos_y2;
			var zz = (( laser_gun_position2.z -GLOBAL_VARS.TARGET.transform.position.z ) * .50f) + GLOBAL_VARS.TARGET.transform.position.z + pos_z2;
			laser_gun_position3 =new Vector3(xx, yy, zz);
			

			transform.LookAt(GLOBAL_VARS.TARGET.transform);
			laser_line.SetPosition(0, laser_gun_position);
			laser_line.SetPosition(1, laser_gun_position2);
			laser_line.SetPosition(2, laser_gun_position3);
			laser_line.SetPosition(3, laser_target_position);
			 
		} 
		if(!laser_on){wipeLaser();}   }
      }
}

/// <summary>
/// Resets the charge, takes energy_use and shows the beam before the hit roll; the shot counter
/// rises on hit and miss alike.
/// </summary>
public void fireLaser() {	

	laser_timer = 0;
	GLOBAL_VARS.SHIP_energy -= energy_use;	
	laser_line.renderer.enabled =true;

SCRIPT_ship ship_script = GLOBAL_VARS.PLAYER_ship.GetComponent<SCRIPT_ship>();
SCRIPT_pirate_ship pirate_script = GLOBAL_VARS.TARGET.GetComponent<SCRIPT_pirate_ship>();

if(GLOBAL_MUSIC.sound_fx_state){ship_script.laser_sound.Play();}

	// The int overload returns 0–99 and the miss threshold equals the target distance. At distance
	// 30, rolls of 30–99 hit (70%); at 100 or more nothing hits; at 0 or less everything does.
	float hits = Random.Range(0,100);
	float miss = (GLOBAL_VARS.SHIP_target_distance/100) * 100; 
	float dmg = Random.Range(1f,damage);

	if (hits >= miss) {
		
	// The sparks spawn at the ship script's laser_target_position, not this script's, and are
	// turned toward this object's parent.
	GameObject dmg_sparks = Instantiate(sparks, ship_script.laser_target_position, Quaternion.identity) as GameObject;
		
			// The Hit animation
			
		GLOBAL_VARS.SHIP_status= "The "+GLOBAL_VARS.MODULE_name[module]+" strikes the "+pirate_script.SHIP_name +" for "+(GLOBAL_GUI.roundDecimal(dmg))+" damage."; 
		// The status fade restarts only on a hit.
		GLOBAL_VARS.SHIP_status_fade = 1;
		dmg_sparks.transform.LookAt(transform.parent);

		pirate_script.takeDamage(dmg);

	}
else	
{
GLOBAL_VARS.SHIP_status= "The "+GLOBAL_VARS.MODULE_name[module]+" misses the "+pirate_script.SHIP_name+"."; 
		}	
GLOBAL_VARS.STATS_Total_laser_shots += 1;
}




/// <summary>
/// Clears the slot's charge and live flag, hides the beam and queues this object for destruction;
/// when the slot is off it can run twice in one frame.
/// </summary>
public void wipeLaser() 
{
	//laser wiped on disengage button press || no energy
	laser_timer = 0;
	GLOBAL_VARS.MODULE_charge[module] = laser_timer;
	GLOBAL_VARS.MODULE_prefab_is_live[module] = false;
	laser_line.renderer.enabled =false;
	Destroy(gameObject);

}


  public void Main () {}
  
}
