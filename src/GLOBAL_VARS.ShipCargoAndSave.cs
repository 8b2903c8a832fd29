using System;
using System.Globalization;
using UnityEngine;

public partial class GLOBAL_VARS : MonoBehaviour
{

/// <summary>
/// Recomputes the ship's values from DB_SHIP_*[SHIP_id] plus each installed Static module: Engine
/// adds max speed (special = fuel burn), Cargo adds capacity (special lowers the brakes), Fuel Tank
/// adds tank size (special lowers turn speed), Target adds lock range, Shield, Hull and Energy add
/// their points (Energy's special adds recharge). Current fuel, hull, shield and energy are left as
/// they are. Runs on every shop and garage pass, so it only walks the module list once.
/// </summary>
public static void updateShipStats()
	{
	SHIP_name = (string)DB_SHIP_name[SHIP_id];
	SHIP_slot = Convert.ToInt32(DB_SHIP_slot[SHIP_id]);
	SHIP_prefab_id = Convert.ToInt32(DB_SHIP_prefab_id[SHIP_id]);
	SHIP_price = Convert.ToSingle(DB_SHIP_price[SHIP_id]);
	SHIP_desc = (string)DB_SHIP_desc[SHIP_id];
	SHIP_turn_speed = Convert.ToSingle(DB_SHIP_turn_speed[SHIP_id]);
	SHIP_brakes = Convert.ToSingle(DB_SHIP_brakes[SHIP_id]);
	SHIP_speed_max = Convert.ToSingle(DB_SHIP_base_speed[SHIP_id]);
	SHIP_cargo_space_max = Convert.ToSingle(DB_SHIP_base_cargo[SHIP_id]);
	SHIP_lock_range = Convert.ToSingle(DB_SHIP_base_targeting[SHIP_id]);
	SHIP_shield_max = Convert.ToSingle(DB_SHIP_base_shield[SHIP_id]);
	SHIP_hull_max = Convert.ToSingle(DB_SHIP_base_hull[SHIP_id]);
	SHIP_energy_max = Convert.ToSingle(DB_SHIP_base_energy[SHIP_id]);
	// Without modules a ship still has a small tank, a slow burn and a slow recharge.
	SHIP_fuel_max = 100;
	SHIP_fuel_burn = 0.001f;
	SHIP_energy_recharge_rate = 0.01f;

	SHIP_engine_module = string.Empty; SHIP_engine_module_id = 0;
	SHIP_cargo_module = string.Empty; SHIP_cargo_module_id = 0;
	SHIP_fuel_module = string.Empty; SHIP_fuel_module_id = 0;
	SHIP_targeting_module = string.Empty; SHIP_targeting_module_id = 0;
	SHIP_shield_module = string.Empty; SHIP_shield_module_id = 0;
	SHIP_hull_module = string.Empty; SHIP_hull_module_id = 0;
	SHIP_energy_module = string.Empty; SHIP_energy_module_id = 0;

	for (var i = 0; i < MODULE_name.length; i++)
		{
		if (!object.Equals(MODULE_class[i], "Static") || !(bool)MODULE_installed[i]) continue;
		var type = (string)MODULE_type[i];
		var name = (string)MODULE_name[i];
		var id = catalogueId(i);
		var strength = Convert.ToSingle(MODULE_strength[i]);
		var special = Convert.ToSingle(MODULE_special[i]);
		if (type == "Engine") { SHIP_engine_module = name; SHIP_engine_module_id = id; SHIP_speed_max += strength; SHIP_fuel_burn = special; }
		if (type == "Cargo") { SHIP_cargo_module = name; SHIP_cargo_module_id = id; SHIP_cargo_space_max += strength; SHIP_brakes -= special; }
		if (type == "Fuel Tank") { SHIP_fuel_module = name; SHIP_fuel_module_id = id; SHIP_fuel_max += strength; SHIP_turn_speed -= special; }
		if (type == "Target") { SHIP_targeting_module = name; SHIP_targeting_module_id = id; SHIP_lock_range += strength; }
		if (type == "Shield") { SHIP_shield_module = name; SHIP_shield_module_id = id; SHIP_shield_max += strength; }
		if (type == "Hull") { SHIP_hull_module = name; SHIP_hull_module_id = id; SHIP_hull_max += strength; }
		if (type == "Energy") { SHIP_energy_module = name; SHIP_energy_module_id = id; SHIP_energy_max += strength; SHIP_energy_recharge_rate += special; }
		}

	// E and Q step the set speed by this much per frame: a hundredth of the top speed.
	SHIP_acceleration = SHIP_speed_max / 100;
	updateCargoSpace();
	}


//cargo used is one unit of space per unit held
static void updateCargoSpace()
	{
	SHIP_cargo_space_used = 0;
	for (var i = 0; i < CARGO_qty.length; i++) SHIP_cargo_space_used += Convert.ToSingle(CARGO_qty[i]);
	SHIP_cargo_space_free = SHIP_cargo_space_max - SHIP_cargo_space_used;
	}


/// <summary>
/// The catalogue id of owned module i: the first DB module with the same sprite, as loadGame
/// rebuilds MODULE_id (which misses a module whose sprite matches none, so it can't be indexed
/// with the other lists).
/// </summary>
static int catalogueId(int i)
	{
	for (var mid = 0; mid < DB_MODULE_sprite.length; mid++)
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(MODULE_sprite[i], DB_MODULE_sprite[mid])) return mid;
	return -1;
	}


//the CARGO row holding the named item, or -1
static int cargoRow(object name)
	{
	for (var i = 0; i < CARGO_name.length; i++) if (object.Equals(CARGO_name[i], name)) return i;
	return -1;
	}


/// <summary>
/// Writes the game into main_data_PLAYER_save_slot in the format loadGame and the title screen
/// read: ship ^ modules ^ cargo ^ stations ^ map ^ stats ^ options, numbers with '.' decimals.
/// </summary>
public static void saveGame()
	{
	var pos = PLAYER_ship ? PLAYER_ship.transform.position : SHIP_last_vector;
	var ship = join("~", GAME_time, PLAYER_name, PLAYER_credits, SHIP_id, join(":", pos.x, pos.y, pos.z), SHIP_fuel, SHIP_energy, SHIP_shield, SHIP_hull,
		PLAYER_map_id, PLAYER_plot, PLAYER_plot_if, PLAYER_plot_objective, PLAYER_tutorial);

	var modules = new string[MODULE_name.length];
	for (var i = 0; i < modules.Length; i++)
		modules[i] = join("~", MODULE_type[i], MODULE_class[i], MODULE_name[i], MODULE_sprite[i], MODULE_state[i], MODULE_installed[i], MODULE_prefab_is_live[i],
			MODULE_energy_use[i], MODULE_strength[i], MODULE_special[i], MODULE_price[i], MODULE_desc[i], MODULE_charge[i]);

	var cargo = new string[CARGO_name.length];
	for (var i = 0; i < cargo.Length; i++)
		cargo[i] = join("~", CARGO_class[i], CARGO_name[i], CARGO_type[i], CARGO_price[i], CARGO_qty[i], CARGO_desc[i], CARGO_sprite[i]);

	var stations = new string[DB_STATION_name.length];
	for (var i = 0; i < stations.Length; i++)
		stations[i] = join("~", DB_STATION_name[i], DB_STATION_price_modifier[i], DB_STATION_market[i], DB_STATION_shipyard[i], DB_STATION_prefab_id[i], DB_STATION_sprite[i], DB_STATION_desc[i]);

	var map = new string[GENERATOR.MAP_id.length];
	for (var i = 0; i < map.Length; i++)
		map[i] = join("~", GENERATOR.MAP_id[i], GENERATOR.MAP_name[i], GENERATOR.MAP_stations[i], GENERATOR.MAP_asteroids[i], GENERATOR.MAP_pirates[i], GENERATOR.MAP_special[i],
			GENERATOR.MAP_warpgate[i], GENERATOR.MAP_start[i], GENERATOR.MAP_colors[i], GENERATOR.MAP_galaxy_xyz[i]);

	var stats = join("|", STATS_Total_rocks_mined, STATS_Total_badges, STATS_Total_credits_earned, STATS_Highscore, STATS_Highest_boss_commander_destroyed,
		STATS_Total_pirates_killed, STATS_achievements, STATS_Total_missiles_fired, STATS_Total_laser_shots, STATS_Total_projectile_shots,
		STATS_Total_mining_shots, STATS_Total_commanders_destroyed, STATS_Total_jobs_completed);

	var options = join("|", GENERATOR.number_of_systems, GENERATOR.number_of_stations_per_map, GENERATOR.genopt_pirate_spawn_rate, GENERATOR.genopt_pirate_count,
		GENERATOR.genopt_pirate_strength, GENERATOR.genopt_pirate_speed, GENERATOR.genopt_pirate_respawn, GENERATOR.genopt_rocks_count, GENERATOR.genopt_rocks_size,
		GENERATOR.genopt_rocks_rarity, GENERATOR.genopt_stations_prices, GENERATOR.genopt_stations_ships, GENERATOR.genopt_stations_shop, GENERATOR.genopt_map_design,
		GENERATOR.genopt_map_gates, GENERATOR.genopt_map_color, GENERATOR.genopt_game_win, GENERATOR.genopt_game_win_a, GENERATOR.genopt_game_win_b,
		GENERATOR.genopt_game_price_speed, GENERATOR.genopt_game_job_speed);

	PlayerPrefs.SetString("main_data_" + PLAYER_save_slot, string.Join("^", ship, string.Join("|", modules), string.Join("|", cargo),
		string.Join("|", stations), string.Join("|", map), stats, options));
	}


//joins values with a separator, numbers with '.' decimals
static string join(string separator, params object[] values)
	{
	return string.Join(separator, Array.ConvertAll(values, v => Convert.ToString(v, CultureInfo.InvariantCulture)));
	}


//how many units of a catalogue item the cargo hold has
public static float hasCargo(int moduleId)
	{
	var row = cargoRow(DB_MODULE_name[moduleId]);
	return row < 0 ? 0 : Convert.ToSingle(CARGO_qty[row]);
	}


//how many copies of a catalogue module the player owns
public static int hasModule(int moduleId)
	{
	var count = 0;
	for (var i = 0; i < MODULE_name.length; i++) if (catalogueId(i) == moduleId) count++;
	return count;
	}


/// <summary>
/// Puts goods into the hold: a row of the same name gains the quantity, otherwise a new row is
/// pushed onto the seven CARGO lists. "random" (crates, the cheat panel) gives one unit of a random
/// trade good or utility item from the catalogue.
/// </summary>
public static void getCargoItem(string cargoClass, string cargoType, string name, float price, float qty, string desc, int sprite)
	{
	if (cargoClass == "random")
		{
		int id;
		do id = UnityEngine.Random.Range(0, DB_MODULE_name.length);
		while (!object.Equals(DB_MODULE_type[id], "Trade Good") && !object.Equals(DB_MODULE_type[id], "Utility"));
		var isGood = object.Equals(DB_MODULE_type[id], "Trade Good");
		getCargoItem(isGood ? "Cargo" : "Utility", isGood ? "Trade Good" : "Utility", (string)DB_MODULE_name[id], Convert.ToSingle(DB_MODULE_price[id]), 1,
			(string)DB_MODULE_desc[id], Convert.ToInt32(DB_MODULE_sprite[id]));
		return;
		}
	var row = cargoRow(name);
	if (row >= 0) CARGO_qty[row] = Convert.ToSingle(CARGO_qty[row]) + qty;
	else
		{
		CARGO_class.Push(cargoClass);
		CARGO_name.Push(name);
		CARGO_type.Push(cargoType);
		CARGO_price.Push(price);
		CARGO_qty.Push(qty);
		CARGO_desc.Push(desc);
		CARGO_sprite.Push(sprite);
		}
	updateCargoSpace();
	}


//takes amount units of a catalogue item out of the hold; an emptied row goes from all seven lists
public static void reduceCargo(int id, string kind, float amount)
	{
	var row = cargoRow(DB_MODULE_name[id]);
	if (row < 0) return;
	CARGO_qty[row] = Convert.ToSingle(CARGO_qty[row]) - amount;
	if (Convert.ToSingle(CARGO_qty[row]) <= 0) removeCargoRow(row);
	updateCargoSpace();
	}


static void removeCargoRow(int row)
	{
	CARGO_class.RemoveAt(row);
	CARGO_name.RemoveAt(row);
	CARGO_type.RemoveAt(row);
	CARGO_price.RemoveAt(row);
	CARGO_qty.RemoveAt(row);
	CARGO_desc.RemoveAt(row);
	CARGO_sprite.RemoveAt(row);
	}


//removes one owned copy of a catalogue module, an uninstalled one when there is one
public static void reduceModule(int moduleIndex)
	{
	var found = -1;
	for (var i = 0; i < MODULE_name.length; i++)
		if (catalogueId(i) == moduleIndex && (found < 0 || !(bool)MODULE_installed[i] && (bool)MODULE_installed[found])) found = i;
	if (found < 0) return;
	if (found < MODULE_id.length) MODULE_id.RemoveAt(found);
	MODULE_type.RemoveAt(found);
	MODULE_class.RemoveAt(found);
	MODULE_name.RemoveAt(found);
	MODULE_sprite.RemoveAt(found);
	MODULE_state.RemoveAt(found);
	MODULE_installed.RemoveAt(found);
	MODULE_prefab_is_live.RemoveAt(found);
	MODULE_energy_use.RemoveAt(found);
	MODULE_strength.RemoveAt(found);
	MODULE_special.RemoveAt(found);
	MODULE_price.RemoveAt(found);
	MODULE_desc.RemoveAt(found);
	MODULE_charge.RemoveAt(found);
	}


/// <summary>
/// Applies a utility item from cargo row cargoIndex: its catalogue strength (50 or 200) goes to
/// energy (Battery Charge), fuel (Fuel Cell), shield (Shield Charge) or hull (Repair Drone), up
/// to the maximum. The caller takes the unit out of the hold.
/// </summary>
public static void useUtility(int cargoIndex)
	{
	var name = (string)CARGO_name[cargoIndex];
	float amount = 0;
	for (var j = 0; j < DB_MODULE_name.length; j++) if (object.Equals(DB_MODULE_name[j], name)) { amount = Convert.ToSingle(DB_MODULE_strength[j]); break; }
	if (name.Contains("Battery")) SHIP_energy = Mathf.Clamp(SHIP_energy + amount, 0, SHIP_energy_max);
	if (name.Contains("Fuel")) SHIP_fuel = Mathf.Clamp(SHIP_fuel + amount, 0, SHIP_fuel_max);
	if (name.Contains("Shield")) SHIP_shield = Mathf.Clamp(SHIP_shield + amount, 0, SHIP_shield_max);
	if (name.Contains("Repair")) SHIP_hull = Mathf.Clamp(SHIP_hull + amount, 0, SHIP_hull_max);
	}


//true when another installed Static module already fills the slot of module index's type
public static bool isInstalledStaticModule(int index)
	{
	for (var i = 0; i < MODULE_name.length; i++)
		if (i != index && (bool)MODULE_installed[i] && object.Equals(MODULE_class[i], "Static") && object.Equals(MODULE_type[i], MODULE_type[index])) return true;
	return false;
	}


//true when an installed Active module is the catalogue module moduleId
public static bool isInstalledActiveModule(int moduleId)
	{
	for (var i = 0; i < MODULE_name.length; i++)
		if ((bool)MODULE_installed[i] && object.Equals(MODULE_class[i], "Active") && catalogueId(i) == moduleId) return true;
	return false;
	}


//how much ore id of the given cargo class the hold has
public static float checkCargo(int id, string cargoClass)
	{
	var row = cargoRow(DB_ASTEROID_name[id]);
	return row >= 0 && object.Equals(CARGO_class[row], cargoClass) ? Convert.ToSingle(CARGO_qty[row]) : 0;
	}


//a job is complete while docked at its station with enough of its goods in the hold
public static bool isJobComplete(object jobType, object value1, object value2, object value3)
	{
	var row = cargoRow(value1);
	return SHIP_docked && object.Equals(SHIP_docked_with_name, value3) && row >= 0 && Convert.ToSingle(CARGO_qty[row]) >= Convert.ToSingle(value2);
	}


/// <summary>
/// Pays job jobIndex, takes its goods out of the hold and removes it from the nine JOB lists.
/// </summary>
public static void completeJob(int jobIndex, object jobType)
	{
	var pay = Convert.ToInt32(JOB_price[jobIndex]);
	PLAYER_credits += pay;
	STATS_Total_credits_earned += pay;
	STATS_Total_jobs_completed++;
	var row = cargoRow(JOB_value_1[jobIndex]);
	CARGO_qty[row] = Convert.ToSingle(CARGO_qty[row]) - Convert.ToSingle(JOB_value_2[jobIndex]);
	if (Convert.ToSingle(CARGO_qty[row]) <= 0) removeCargoRow(row);
	updateCargoSpace();
	JOB_name.RemoveAt(jobIndex);
	JOB_type.RemoveAt(jobIndex);
	JOB_price.RemoveAt(jobIndex);
	JOB_sprite.RemoveAt(jobIndex);
	JOB_desc.RemoveAt(jobIndex);
	JOB_value_0.RemoveAt(jobIndex);
	JOB_value_1.RemoveAt(jobIndex);
	JOB_value_2.RemoveAt(jobIndex);
	JOB_value_3.RemoveAt(jobIndex);
	}

}
