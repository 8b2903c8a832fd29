/*
 * Runs the player's mining laser for one module slot. While the player is alive it destroys itself
 * when the target is missing, is not an Asteroid, or the slot is switched off. Each frame it
 * follows the player ship, redraws a jittered four-point beam to the asteroid, and fires once the
 * frame-counted timer passes rate_of_fire. Firing also needs enough energy and the target within
 * lock range. fireLaser moves ore from the asteroid into the GLOBAL_VARS cargo lists, capped by
 * free cargo space, and destroys the asteroid once its remaining value falls to 0.025 or less.
 */
using UnityEngine;

[System.Serializable]
public class SCRIPT_player_mining_laser_0:MonoBehaviour{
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
/// Slot index for every GLOBAL_VARS MODULE_* lookup, including fire time, mining strength and
/// energy cost.
/// </summary>
public int module_id;

public GameObject sparks;
public GameObject asteroid;
public float rate_of_fire;
public float damage;
public float energy_use;
public float pos_x1;
public float pos_y1;
public float pos_z1;
public float pos_x2;
public float pos_y2;
public float pos_z2;
//-----------------------------FOR PLAYER ONLY---------------
public void Start(){
laser_timer = 0;
// The beam display time comes from the slot's MODULE_special value; Convert.ToSingle throws if
// that value cannot be read as a number.
laser_fire_time=System.Convert.ToSingle(GLOBAL_VARS.MODULE_special[module_id]);  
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
transform.position = GLOBAL_VARS.PLAYER_ship.transform.position;
 if (GLOBAL_VARS.PLAYER_alive) {      
         if (GLOBAL_VARS.TARGET != null && (GLOBAL_VARS.TARGET_type == "Asteroid")) {   
   	 		laser_on =(bool)(GLOBAL_VARS.MODULE_state[module_id]);
laser_gun_position = GLOBAL_VARS.PLAYER_ship.transform.position;
			var target_x = GLOBAL_VARS.TARGET.transform.position.x + Random.Range(0f,0.3f); 
			var target_y = GLOBAL_VARS.TARGET.transform.position.y +Random.Range(0f,0.3f);  
			var target_z = GLOBAL_VARS.TARGET.transform.position.z +Random.Range(0f, 0.3f);   
			laser_target_position = new Vector3(target_x, target_y, target_z);	
			
			 // The jitter is wider than the combat laser's: steps of up to ±0.05, clamped to ±0.5,
			 // the same range Start draws from.
			 pos_x1 = pos_x1 + Random.Range(-.050f, .050f);
			 if (pos_x1 > .5f) {pos_x1 = .5f;}
			 if (pos_x1 < -.5f) {pos_x1 = -.5f;}
			 
			 pos_y1 = pos_y1 + Random.Range(-.050f, .050f);
			 if (pos_y1 > .5f) {pos_y1 = .5f;}
			 if (pos_y1 < -.5f) {pos_y1 = -.5f;}
			 
			 pos_z1 = pos_z1 + Random.Range(-.050f, .050f);
			 if (pos_z1 > .5f) {pos_z1 = .5f;}
			 if (pos_z1 < -.5f) {pos_z1 = -.5f;}
			 
			 pos_x2 = pos_x2 + Random.Range(-.050f, .050f);
			 if (pos_x2 > .5f) {pos_x2 = .5f;}
			 if (pos_x2 < -.5f) {pos_x2 = -.5f;}
			 
			 pos_y2 = pos_y2+ Random.Range(-.050f, .050f);
			 if (pos_y2 > .5f) {pos_y2 = .5f;}
			 if (pos_y2 < -.5f) {pos_y2 = -.5f;}
			 
			 pos_z2 = pos_z2 + Random.Range(-.050f, .050f);
			 if (pos_z2 > .5f) {pos_z2 = .5f;}
			 if (pos_z2 < -.5f) {pos_z2 = -.5f;}
			
	// Same bend as the combat laser: the second vertex sits 80% of the way from target back to
	// gun, and the third halfway from that vertex to the target.
	var x = ((laser_gun_position.x - GLOBAL_VARS.TARGET.transform.position.x) * .80f) + GLOBAL_VARS.TARGET.transform.position.x + pos_x1; 
			var y = ((laser_gun_position.y - GLOBAL_VARS.TARGET.transform.position.y) * .80f) + GLOBAL_VARS.TARGET.transform.position.y + pos_y1;
			var z = ((laser_gun_position.z -GLOBAL_VARS.TARGET.transform.position.z) * .80f) + GLOBAL_VARS.TARGET.transform.position.z + pos_z1;
			laser_gun_position2 = new Vector3(x, y, z);



			var xx = (( laser_gun_position2.x - GLOBAL_VARS.TARGET.transform.position.x ) * .50f) + GLOBAL_VARS.TARGET.transform.position.x + pos_x2;
			var yy = (( laser_gun_position2.y -GLOBAL_VARS.TARGET.transform.position.y ) * .50f) + GLOBAL_VARS.TARGET.transform.position.y + pos_y2;
			var zz = (( laser_gun_position2.z -GLOBAL_VARS.TARGET.transform.position.z ) * .50f) + GLOBAL_VARS.TARGET.transform.position.z + pos_z2;
			laser_gun_position3 =new Vector3(xx, yy, zz);
			
			transform.LookAt(GLOBAL_VARS.TARGET.transform);
			laser_line.SetPosition(0, laser_gun_position);
			laser_line.SetPosition(1, laser_gun_position2);
			laser_line.SetPosition(2, laser_gun_position3);
			laser_line.SetPosition(3, laser_target_position);
           
if(laser_on){
	// The affordability check uses this script's energy_use, while fireLaser deducts the slot's
	// MODULE_energy_use.
	if (laser_timer > rate_of_fire){
	if (energy_use<=GLOBAL_VARS.SHIP_energy){ 
	 if (GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range) {
	 // The sound flag is raised before the shot; fireLaser clears it again if cargo is full or the
	 // asteroid breaks.
	 GLOBAL_VARS.SHIP_mining_laser_sound = true;
		fireLaser();
	 	 }
	    }
	  }
	}

	// After the fire time the beam is hidden; until then its texture scrolls with a positive
	// offset, the opposite direction to the combat laser.
	if (laser_timer > laser_fire_time) {
		laser_line.renderer.enabled =false;
		}
	else {
		//Increase start value for more start effect
		var start =Time.time * 2; 	
		laser_line.renderer.material.mainTextureOffset = new Vector2(start, 0);
		}
	
	// The timer advances after the fire check, so right after a shot it already reads one step
	// (0.015).
	laser_timer += laser_speed_control;
	GLOBAL_VARS.MODULE_charge[module_id] = laser_timer;


	// Slot switched off: destroy this object. The else below does the same when there is no
	// asteroid target.
	if(!laser_on){wipeLaser();}		
		}
		else{wipeLaser();} 
	}
}

public void fireLaser() {	

	laser_timer = 0;	
	// Negative energy is reset to zero here, before this shot's cost is taken.
	if(GLOBAL_VARS.SHIP_energy < 0){GLOBAL_VARS.SHIP_energy = 0;}
	laser_line.renderer.enabled =true;
	float mined = 0;
SCRIPT_ship ship_script = GLOBAL_VARS.PLAYER_ship.GetComponent<SCRIPT_ship>();
SCRIPT_asteroid asteroid_script = GLOBAL_VARS.TARGET.GetComponent<SCRIPT_asteroid>();

// Yield is strength divided by price: strength 2 at price 4 mines 0.5, cut to the free space when
// less is left (0.3 free gives 0.3).
float mod_minit =System.Convert.ToSingle(GLOBAL_VARS.MODULE_strength[module_id]);
	mined = (mod_minit/ asteroid_script.ASTEROID_price); 

	if (GLOBAL_VARS.SHIP_cargo_space_free < mined) {mined = GLOBAL_VARS.SHIP_cargo_space_free;}
// With no free space nothing is mined or charged; the slot is switched off and this object
// destroyed.
if (GLOBAL_VARS.SHIP_cargo_space_free > 0) {

GLOBAL_VARS.STATS_Total_mining_shots += 1;

	float mod_e =System.Convert.ToSingle(GLOBAL_VARS.MODULE_energy_use[module_id]);
GLOBAL_VARS.SHIP_energy -= mod_e;	
GLOBAL_VARS.SHIP_status= "The "+GLOBAL_VARS.MODULE_name[module_id]+" harvests "+mined+" "+asteroid_script.ASTEROID_name;

	asteroid_script.ASTEROID_RUvalue -= mined;
	var newcargo_found=false;	

	// The CARGO_* lists are parallel and share index n; an entry with the same name gets the mined
	// amount added to its quantity.
	for(int n=0; n<GLOBAL_VARS.CARGO_name.length; n++){	
		if (object.Equals(asteroid_script.ASTEROID_name, GLOBAL_VARS.CARGO_name[n])) {
		   float qty = System.Convert.ToSingle(GLOBAL_VARS.CARGO_qty[n]);
		   GLOBAL_VARS.CARGO_qty[n] = qty + mined;
			newcargo_found=true;
		   break;
		}
	}
	
	// New cargo pushes one value onto each of the seven lists so their indices stay aligned.
	if (!newcargo_found) {
			GLOBAL_VARS.CARGO_class.Push("Asteroid");
			GLOBAL_VARS.CARGO_name.Push(asteroid_script.ASTEROID_name);
			GLOBAL_VARS.CARGO_type.Push(asteroid_script.ASTEROID_type);
			GLOBAL_VARS.CARGO_price.Push(asteroid_script.ASTEROID_price);
			GLOBAL_VARS.CARGO_qty.Push(mined);
			GLOBAL_VARS.CARGO_desc.Push(asteroid_script.ASTEROID_desc);
			GLOBAL_VARS.CARGO_sprite.Push(asteroid_script.ASTEROID_sprite);
					}

GLOBAL_VARS.SHIP_cargo_space_used += mined;
// Free space is recomputed as max minus used rather than decremented.
GLOBAL_VARS.SHIP_cargo_space_free = GLOBAL_VARS.SHIP_cargo_space_max - GLOBAL_VARS.SHIP_cargo_space_used;		
 
}else{
GLOBAL_VARS.SHIP_status= "No room in cargo";
GLOBAL_VARS.SHIP_mining_laser_sound =false;
GLOBAL_VARS.MODULE_state[module_id] = false;

	wipeLaser();
} 
	
	// This check runs after both branches, so an asteroid at or below 0.025 is destroyed even when
	// cargo is full, and the ship's set speed is zeroed.
	if(asteroid_script.ASTEROID_RUvalue <= .025f){

		asteroid = GLOBAL_VARS.TARGET;
		Destroy (asteroid);
		GLOBAL_VARS.SHIP_status= "Asteroid Destroyed";
		GLOBAL_VARS.SHIP_set_speed=0;
		GLOBAL_VARS.SHIP_mining_laser_sound=false;
		GLOBAL_VARS.STATS_Total_rocks_mined += 1;
				}		

}




/// <summary>
/// Zeroes the slot's charge, clears its live flag, hides the beam and queues this object for
/// destruction.
/// </summary>
public void wipeLaser() 
{
	//laser wiped on disengage button press || no energy
	laser_timer = 0;
	GLOBAL_VARS.MODULE_charge[module_id] = laser_timer;
	GLOBAL_VARS.MODULE_prefab_is_live[module_id] = false;
	laser_line.renderer.enabled =false;

	Destroy(gameObject);

}


  public void Main () {}
  
}
