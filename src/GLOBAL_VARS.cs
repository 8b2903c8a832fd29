/*
 * Restores a saved game from PlayerPrefs into this class's shared static state. It also clears
 * scene objects, builds target lists, pays bounties and starts docking or warping. loadGame splits
 * the slot's string on '^' into sections, each section on '|' into records, and each record on '~'
 * into fields. It appends the results to parallel lists, such as the MODULE_, CARGO_, DB_STATION_
 * and GENERATOR.MAP_ lists, then has GENERATOR build the ship and current map. wipeAllObjects
 * clears those same lists. dockShip and warpShip only set GLOBAL_GUI fade and gomode values,
 * leaving the scene change to the GUI.
 */
using UnityEngine;
using static UnityScript.Lang.UnityBuiltins;

public partial class GLOBAL_VARS : MonoBehaviour
{

public static void loadGame()
	{
 		string main_data = null;
 		
			// TITLE_SCREEN.save_slot is expected to be 1, 2 or 3. Each value reads its own
			// PlayerPrefs key and sets PLAYER_save_slot to match.
			if (TITLE_SCREEN.save_slot == 1) {
				PLAYER_save_slot = 1;
				main_data = PlayerPrefs.GetString ("main_data_1");
			}
			if (TITLE_SCREEN.save_slot == 2) {
				PLAYER_save_slot = 2;
				main_data = PlayerPrefs.GetString ("main_data_2");
			}
			if (TITLE_SCREEN.save_slot == 3) {
				PLAYER_save_slot = 3;
				main_data = PlayerPrefs.GetString ("main_data_3");
			}
		
		// Indexing "^"[0] yields the char '^', so Split gets a single-char separator. The same
		// idiom is used for every separator below.
		var data = main_data.Split("^"[0]);
		
	    //parse the data back into variables	
	    var ship = data[0];
	    var modules = data[1];
	    var cargo = data[2];
	    var station = data[3];
	    var map = data[4];
	    var stats = data[5];
	    // A save with only six sections has no options section. options then stays empty and the
	    // GENERATOR options block below is skipped, leaving GENERATOR's current values in place.
	    var options = string.Empty; if(data.Length == 7) options = data[6];
	
		//////LOAD SHIP MOUNTED MODULES
		var mo = modules.Split("|"[0]);
		
		//////LOAD: Module Data
	    for(var mc=0;mc<mo.Length;mc++) 
		    if (!string.IsNullOrEmpty(mo[mc]))
		    {
		    // The empty check skips blank records, such as the empty last element a trailing '|'
		    // produces. Fields 4 and 6 are never read here.
		    var mod = mo[mc].Split("~"[0]);
		    
			MODULE_type.Push(mod[0]);
			MODULE_class.Push(mod[1]);
			MODULE_name.Push(mod[2]);
			MODULE_sprite.Push(parseInt(mod[3]));
			// State and prefab_is_live always start false, whatever the save holds.
			MODULE_state.Push(false);
			
			// Only the exact text "True" counts as installed, which is how a C# bool prints.
			if (mod[5] == "True") MODULE_installed.Push(true);
			else MODULE_installed.Push(false);
			
			MODULE_prefab_is_live.Push(false);

			MODULE_energy_use.Push(parseFloat(mod[7]));
			MODULE_strength.Push(parseFloat(mod[8]));
			MODULE_special.Push(parseFloat(mod[9]));
			MODULE_price.Push(parseFloat(mod[10]));
			MODULE_desc.Push(mod[11]);
			MODULE_charge.Push(parseFloat(mod[12]));
				
					// The module's id is the index of the first DB_MODULE_sprite entry equal to
					// its sprite number. With no match, nothing is pushed to MODULE_id for this
					// module.
					for(var mid=0;mid<(DB_MODULE_sprite.length);mid++)
					 if(Boo.Lang.Runtime.RuntimeServices.EqualityOperator(parseInt(mod[3]), DB_MODULE_sprite[mid]))
					 {
						MODULE_id.Push(mid);
						break;
					 }

		    }

          //////LOAD SHIP CARGO
		var ca = cargo.Split("|"[0]);
		
		   //////LOAD: Cargo Data
	    for(var cc=0;cc<ca.Length;cc++)
	    if (!string.IsNullOrEmpty(ca[cc]))
		    {
		    var car = ca[cc].Split("~"[0]);
		    
			CARGO_class.Push(car[0]);
			CARGO_name.Push(car[1]);
			CARGO_type.Push(car[2]);
			CARGO_price.Push(parseFloat(car[3]));
			CARGO_qty.Push(parseFloat(car[4]));
			CARGO_desc.Push(car[5]);
			CARGO_sprite.Push(parseInt(car[6]));
		    }

      
	    //////LOAD SHIP STATS
	    var shi = ship.Split("~"[0]);
	    //token 0: GAME TIME
	    //token 1: PLAYER name
	    //token 2: PLAYER CREDITS
	    //token 3: SHIP TYPE (ID)
	    //token 4: SHIP POSITION
	    //token 5: SHIP FUEL
	    //token 6: SHIP ENERGY
	    //token 7: SHIP SHIELD
	    //token 8: SHIP HULL
	    //token 9: CURRENT MAP ID
	    //token 10: QUEST PLOT
	    //token 11: QUEST PLOT_IF
 	    //token 12: QUEST OBJECTIVE
 	    //token 13: QUEST TUTORIAL
 	    
     SHIP_id = parseInt(shi[3]);
     // Only the ship type (token 3) is applied here. The other ship tokens are applied after the
     // station, map, stats and options sections.
     updateShipStats();

	//////LOAD: Station Data
		var st = station.Split("|"[0]);
		for(var sc=0;sc<st.Length;sc++) if (!string.IsNullOrEmpty(st[sc])) 
		    {
		    // A station record holds seven fields: name, price modifier, market, shipyard, prefab
		    // id, sprite and description.
		    var stat = st[sc].Split("~"[0]);
		    
		    DB_STATION_name.Push(stat[0]);
			DB_STATION_price_modifier.Push(parseFloat(stat[1]));
			DB_STATION_market.Push(stat[2]);
			DB_STATION_shipyard.Push(stat[3]);
			DB_STATION_prefab_id.Push(parseInt(stat[4]));
			DB_STATION_sprite.Push(parseInt(stat[5]));
			DB_STATION_desc.Push(stat[6]);
		    }

     //////LOAD: Map Data
		var ma = map.Split("|"[0]);
		for(var mac=0;mac<ma.Length;mac++) if (!string.IsNullOrEmpty(ma[mac])) 
		    {
		    // A map record holds ten fields. Only the id is parsed to a number; the other nine are
		    // kept as raw strings.
		    var maps = ma[mac].Split("~"[0]);
		    
		    GENERATOR.MAP_id.Push(parseInt(maps[0]));
			GENERATOR.MAP_name.Push(maps[1]);
			GENERATOR.MAP_stations.Push(maps[2]);
			GENERATOR.MAP_asteroids.Push(maps[3]);
			GENERATOR.MAP_pirates.Push(maps[4]);
			GENERATOR.MAP_special.Push(maps[5]);
			GENERATOR.MAP_warpgate.Push(maps[6]);
			GENERATOR.MAP_start.Push(maps[7]);
			GENERATOR.MAP_colors.Push(maps[8]);
			GENERATOR.MAP_galaxy_xyz.Push(maps[9]);
		    }
		    
     //////LOAD: Stats Data
		var sta = stats.Split("|"[0]);
	    // Stats are '|'-separated at thirteen fixed positions, unlike the '~' used inside other
	    // records. The achievements at position 6 stay a string.
	    STATS_Total_rocks_mined = parseInt(sta[0]);
	    STATS_Total_badges = parseInt(sta[1]);
		STATS_Total_credits_earned = parseInt(sta[2]);
		STATS_Highscore = parseInt(sta[3]);
		STATS_Highest_boss_commander_destroyed = parseInt(sta[4]);
		STATS_Total_pirates_killed = parseInt(sta[5]);
		STATS_achievements = sta[6];    
        STATS_Total_missiles_fired = parseInt(sta[7]);
		STATS_Total_laser_shots = parseInt(sta[8]);
		STATS_Total_projectile_shots = parseInt(sta[9]);
		STATS_Total_mining_shots = parseInt(sta[10]);
		STATS_Total_commanders_destroyed = parseInt(sta[11]);
		STATS_Total_jobs_completed = parseInt(sta[12]);

	    //////LOAD: Custom Options
	    if (!string.IsNullOrEmpty(options))
	    {
		// Options sit at twenty-one fixed positions. Positions 13 to 16 and 18 stay strings; the
		// rest are parsed as integers.
		var opts = options.Split("|"[0]);
	    GENERATOR.number_of_systems = parseInt(opts[0]);
	    GENERATOR.number_of_stations_per_map = parseInt(opts[1]);
		GENERATOR.genopt_pirate_spawn_rate = parseInt(opts[2]);
		GENERATOR.genopt_pirate_count = parseInt(opts[3]);
		GENERATOR.genopt_pirate_strength = parseInt(opts[4]);
		GENERATOR.genopt_pirate_speed = parseInt(opts[5]);
		GENERATOR.genopt_pirate_respawn = parseInt(opts[6]);
		GENERATOR.genopt_rocks_count = parseInt(opts[7]);
		GENERATOR.genopt_rocks_size = parseInt(opts[8]);
		GENERATOR.genopt_rocks_rarity = parseInt(opts[9]);
		GENERATOR.genopt_stations_prices = parseInt(opts[10]);
		GENERATOR.genopt_stations_ships = parseInt(opts[11]);
		GENERATOR.genopt_stations_shop = parseInt(opts[12]);
		GENERATOR.genopt_map_design = opts[13];
		GENERATOR.genopt_map_gates = opts[14];
		GENERATOR.genopt_map_color = opts[15];
		GENERATOR.genopt_game_win = opts[16];
		GENERATOR.genopt_game_win_a = parseInt(opts[17]);
		GENERATOR.genopt_game_win_b = opts[18];
		GENERATOR.genopt_game_price_speed = parseInt(opts[19]);
		GENERATOR.genopt_game_job_speed = parseInt(opts[20]);
		}
	
		//////LOAD: Player and Game Preferences
	    GAME_time = parseFloat(shi[0]);
	    GAME_pirates_on_map = 0;
	    GAME_boss_on_map = false;
	    PLAYER_name = shi[1];
	    PLAYER_credits = parseFloat(shi[2]);
 	    PLAYER_alive = true;
	    PLAYER_tutorial = false;
	    PLAYER_pilot_mode = false;
	    PLAYER_peace = false;
	    SHIP_docked = false;
	    // The position token is "x:y:z". For example, "12.5:-3:0" becomes Vector3(12.5, -3, 0).
	    var vec = shi[4].Split(":"[0]);
	    SHIP_last_vector = new Vector3(parseFloat(vec[0]),parseFloat(vec[1]),parseFloat(vec[2]));
	    SHIP_fuel = parseFloat(shi[5]);
	    SHIP_energy = parseFloat(shi[6]);
	    SHIP_shield = parseFloat(shi[7]);
	    SHIP_hull = parseFloat(shi[8]);
	    PLAYER_map_id = parseInt(shi[9]);
	    PLAYER_plot =parseInt(shi[10]);
	    PLAYER_plot_if = parseInt(shi[11]);
	    PLAYER_plot_objective = shi[12];
	    
	    //CLEAR POPUPBOX VARS    
	    PU_pop_up_box_title.Clear();
	    PU_pop_up_box_desc.Clear();
	    PU_pop_up_box_sprite.Clear();
	    
	    // PLAYER_tutorial was set false above, so only this line decides its loaded value.
	    if (shi[13] == "True") PLAYER_tutorial = true;
 	    else PLAYER_tutorial = false;
	    SHIP_autorange = true; //initialize when loading a game
	     
	    //Finish LOADING
	    GENERATOR.makeShip(string.Empty,0,0,0);
	    GENERATOR.makeMap(PLAYER_map_id);
	    SHIP_status = "Game Loaded";
	}


/// <summary>
/// Both lists are cleared and then filled in step, so ALL_TARGETS[i] and ALL_TARGETS_name[i]
/// describe the same object. Each name is "name,type,id,sprite" joined by commas. A type string
/// that matches none of the five branches leaves both lists empty.
/// </summary>
public static void targetAll(string type)
	{
	ALL_TARGETS.Clear();
	ALL_TARGETS_name.Clear();
	
		if (type == "Crates")
		{
		var allObjects = GameObject.FindGameObjectsWithTag("CRATE");
		for(var i=0;i<allObjects.Length;i++)
			{
            // Each branch reads a script component from every object with its tag. This assumes
            // every such object carries that component.
            var CRATE_STATS =allObjects[i].GetComponent<SCRIPT_crate>();
 		    ALL_TARGETS.push(allObjects[i]);
		    ALL_TARGETS_name.push(CRATE_STATS.CRATE_name + "," + CRATE_STATS.CRATE_type + "," + CRATE_STATS.CRATE_id + "," + CRATE_STATS.CRATE_sprite);
			}
		}
		
		if (type == "Stations")
		{
		var allObjects = GameObject.FindGameObjectsWithTag("STATION");
		for(var i=0;i<allObjects.Length;i++)
			{
            var STATION_STATS =allObjects[i].GetComponent<SCRIPT_station>();
 		    ALL_TARGETS.push(allObjects[i]);
		    ALL_TARGETS_name.push(STATION_STATS.STATION_name + "," + STATION_STATS.STATION_type + "," + STATION_STATS.STATION_id + "," + STATION_STATS.STATION_sprite);
			}
		}

 		if (type == "Pirates")
		{
		var allObjects = GameObject.FindGameObjectsWithTag("PIRATE");
		for(var i=0;i<allObjects.Length;i++)
			{
            var PIRATE_STATS =allObjects[i].GetComponent<SCRIPT_pirate_ship>();
 		    ALL_TARGETS.push(allObjects[i]);
		    ALL_TARGETS_name.push(PIRATE_STATS.SHIP_name + "," + PIRATE_STATS.SHIP_type + "," + PIRATE_STATS.SHIP_id + "," + PIRATE_STATS.SHIP_sprite);
			}
		}

 		if (type == "Asteroids")
		{
		var allObjects = GameObject.FindGameObjectsWithTag("ASTEROID");
		for(var i=0;i<allObjects.Length;i++)
			{
            var ASTER_STATS =allObjects[i].GetComponent<SCRIPT_asteroid>();
 		    ALL_TARGETS.push(allObjects[i]);
		    ALL_TARGETS_name.push(ASTER_STATS.ASTEROID_name + "," + ASTER_STATS.ASTEROID_type + "," + ASTER_STATS.ASTEROID_id + "," + ASTER_STATS.ASTEROID_sprite);
			}
		}

		//warp gate name/desc
		if (type == "Warp Gate")
		{
		var allObjects = GameObject.FindGameObjectsWithTag("WARPGATE");
		for(var i=0;i<allObjects.Length;i++)
			{
            var WARP_STATS =allObjects[i].GetComponent<SCRIPT_warpgate>();
 		    ALL_TARGETS.push(allObjects[i]);
		    ALL_TARGETS_name.push(WARP_STATS.WARPGATE_name + "," + WARP_STATS.WARPGATE_type + "," + WARP_STATS.WARPGATE_id + "," + WARP_STATS.WARPGATE_sprite);
			}
		}
		
	}


//SHIP HAS SUCCESSFULLY DESTROYED A ENEMY UNIT
public static void getBounty(float shipid, int bonus) {
	// Random.Range with int arguments excludes the maximum, so the base is 50 to 59. That base is
	// multiplied by bonus+1; for example, bonus 2 gives 150 to 177.
	var BOUNTY = Random.Range(50,60) * (bonus+1);
    PLAYER_credits += BOUNTY;
    // The credit balance is rounded to one decimal after each bounty.
    PLAYER_credits = roundDecimal(PLAYER_credits);
    // shipid is cast to int to index DB_SHIP_pirate_name.
    SHIP_status = "You Recieved " + roundDecimal(BOUNTY) +" in bounty for destorying the Pirate " + DB_SHIP_pirate_name[(int)shipid] + ".";
    
    // Only the bounty amount is added to the lifetime earnings stat, not the rounded balance.
    STATS_Total_credits_earned += parseInt(BOUNTY);
}


//code to round a float to 1 decimal place
public static float roundDecimal (float number) {
// Rounds to one decimal place. For example, 3.14159 becomes 31.4159, which rounds to 31, giving
// 3.1. Mathf.Round sends exact halves to the even number, so 0.25 becomes 2.5, then 2, giving 0.2.
return Mathf.Round(number * 10) / 10;
}


////WIPE all OBJECTS function
public static void wipeAllObjects()
	{
	// Unity's Destroy takes effect at the end of the frame, so these objects can still be found
	// with FindGameObjectsWithTag until then.
	var allObjects = GameObject.FindGameObjectsWithTag("SHIP");
    foreach(var ua in allObjects) Destroy(ua);

	allObjects = GameObject.FindGameObjectsWithTag("CRATE");
    foreach(var ub in allObjects) Destroy(ub);
    
	allObjects = GameObject.FindGameObjectsWithTag("PIRATE");
    foreach(var uc in allObjects) Destroy(uc);

	allObjects = GameObject.FindGameObjectsWithTag("ASTEROID");
    foreach(var ud in allObjects) Destroy(ud);

	allObjects = GameObject.FindGameObjectsWithTag("STATION");
    foreach(var ue in allObjects) Destroy(ue);

	allObjects = GameObject.FindGameObjectsWithTag("WARPGATE");
    foreach(var uf in allObjects) Destroy(uf);

    allObjects = GameObject.FindGameObjectsWithTag("MAP"); //BACKGROUND STATIC/MOVING SPRITES
    foreach(var ug in allObjects) Destroy(ug);

	allObjects = GameObject.FindGameObjectsWithTag("SPECIAL"); //SPECIAL BACKGROUND (PLANETS/CLOUDS/ECT)
    foreach(var uh in allObjects) Destroy(uh);

	allObjects = GameObject.FindGameObjectsWithTag("NPC");
    foreach(var ui in allObjects) Destroy(ui);

     //WIPE STATIC VARIABLES

    PLAYER_name = string.Empty;
	// Stats, GAME_time, fuel, energy, shield, hull and plot values are not reset here. loadGame
	// overwrites each of them.
	PLAYER_credits = 0;

	SHIP_id = 0;
	SHIP_name = string.Empty;
	SHIP_desc = string.Empty;
	SHIP_price = 0;
	SHIP_slot = 0;
    SHIP_turn_speed = 0;
	SHIP_prefab_id = 0;
	SHIP_speed = 0;
	SHIP_set_speed = 0;

	TARGET = null;
	TARGET_id = 0;
	TARGET_name = string.Empty;
	TARGET_type = string.Empty;
	TARGET_desc = string.Empty;
	TARGET_gui_position = Vector3.zero;
	TARGET_orbit_speed = 0;

	// These are the lists loadGame appends to. Clearing them keeps a following load from adding to
	// entries left from an earlier game.
	MODULE_id.Clear();
	MODULE_type.Clear();
	MODULE_class.Clear();
   	MODULE_name.Clear();
	MODULE_sprite.Clear();
	MODULE_state.Clear();
	MODULE_installed.Clear();
	MODULE_prefab_is_live.Clear();
	MODULE_energy_use.Clear();
	MODULE_strength.Clear();
	MODULE_special.Clear();
	MODULE_price.Clear();
	MODULE_desc.Clear();
	MODULE_charge.Clear();
 
	CARGO_class.Clear();
   	CARGO_name.Clear();
	CARGO_type.Clear();
   	CARGO_price.Clear();
   	CARGO_qty.Clear();
   	CARGO_desc.Clear();
   	CARGO_sprite.Clear();

  	DB_STATION_name.Clear();
  	DB_STATION_price_modifier.Clear();
   	DB_STATION_prefab_id.Clear();
    DB_STATION_sprite.Clear(); 
    DB_STATION_desc.Clear();
	DB_STATION_market.Clear();
	DB_STATION_shipyard.Clear();

	GENERATOR.MAP_id.Clear();
	GENERATOR.MAP_name.Clear();
	GENERATOR.MAP_stations.Clear();
	GENERATOR.MAP_asteroids.Clear();
	GENERATOR.MAP_pirates.Clear();
	GENERATOR.MAP_special.Clear();
	GENERATOR.MAP_warpgate.Clear();
	GENERATOR.MAP_start.Clear();
	GENERATOR.MAP_colors.Clear();
	GENERATOR.MAP_galaxy_xyz.Clear();
	
	// The pop-up box lists are cleared as in loadGame.
	PU_pop_up_box_title.Clear();
	PU_pop_up_box_desc.Clear();
	PU_pop_up_box_sprite.Clear();
	}





//function used to dock the ship with stations
 public static void dockShip() {
 
 // Docking copies the target's id, name and description before the scene changes. TARGET_name and
 // TARGET_id must still hold the station being docked with.
 GLOBAL_GUI.closeAllWindows();
if (GLOBAL_MUSIC.sound_fx_state) GLOBAL_GUI.beep_click_sound.Play();
SHIP_status = "Docking with " + TARGET_name;
SHIP_docked_with_id = TARGET_id;	
SHIP_docked_with_name = TARGET_name;
SHIP_docked_with_desc = TARGET_desc;
// The ship's current position is kept in SHIP_last_vector, the same field loadGame fills from the
// save.
SHIP_last_vector = PLAYER_ship.transform.position;

// The fader starts from alpha 0 and gomode is set to "Load Station". The switch to the station
// happens wherever GLOBAL_GUI acts on these values, not in this method.
GLOBAL_GUI.fader = true;
GLOBAL_GUI.alphaFadeValue = 0;
GLOBAL_GUI.gomode = "Load Station";
}



 public static void warpShip() {

 //change the player files to the new map location
if (GLOBAL_MUSIC.sound_fx_state) GLOBAL_GUI.beep_click_sound.Play();
// TARGET must be a warp gate object carrying SCRIPT_warpgate. Its destination map id and dxyz
// value are copied before the fade begins.
PLAYER_warpgate_to = TARGET.GetComponent<SCRIPT_warpgate>().WARPGATE_map_id;
PLAYER_warpgate_dxyz = TARGET.GetComponent<SCRIPT_warpgate>().WARPGATE_dxyz;

GLOBAL_GUI.closeAllWindows();	
GLOBAL_GUI.fader = true;
GLOBAL_GUI.alphaFadeValue = 0;
// As with docking, only gomode "Load Warp" and the fader are set here; the map switch itself is
// left to GLOBAL_GUI.
GLOBAL_GUI.gomode = "Load Warp";
}


 /// <summary>
 /// Unlike wipeAllObjects, this keeps SHIP-tagged objects and every player, module, cargo, station
 /// and map list. It resets only speed, target and boss state.
 /// </summary>
 public static void wipeMap() {
	 
	var allObjects = GameObject.FindGameObjectsWithTag("CRATE");
    foreach(var ua in allObjects) Destroy(ua);

	allObjects = GameObject.FindGameObjectsWithTag("PIRATE");
    foreach(var ub in allObjects) Destroy(ub);

	allObjects = GameObject.FindGameObjectsWithTag("ASTEROID");
    foreach(var uc in allObjects) Destroy(uc);

	allObjects = GameObject.FindGameObjectsWithTag("STATION");
    foreach(var ud in allObjects) Destroy(ud);

	allObjects = GameObject.FindGameObjectsWithTag("WARPGATE");
    foreach(var ue in allObjects) Destroy(ue);

    allObjects = GameObject.FindGameObjectsWithTag("MAP"); //BACKGROUND SPRITES
    foreach(var uf in allObjects) Destroy(uf);

    allObjects = GameObject.FindGameObjectsWithTag("SPECIAL"); //SPECIAL BACKGROUND (PLANETS/CLOUDS/ECT)
    foreach(var ug in allObjects) Destroy(ug);

	allObjects = GameObject.FindGameObjectsWithTag("NPC");
    foreach(var uh in allObjects) Destroy(uh);

  //WIPE STATIC VARIABLES
	SHIP_speed = 0;
	SHIP_set_speed = 0;

	// Clearing TARGET means no reference to a destroyed object is kept across the map change.
	TARGET = null;
	TARGET_id = 0;
	TARGET_name = string.Empty;
	TARGET_type = string.Empty;
	TARGET_desc = string.Empty;
	TARGET_gui_position = Vector3.zero;
	TARGET_orbit_speed = 0;
	 
	// The boss flag is cleared along with the map's objects, as loadGame also does.
	GAME_boss_on_map = false;
	
}

}
