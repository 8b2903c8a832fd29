/*
 * Declares the GLOBAL_VARS fields as statics: there is one copy per process, and code reaches each
 * one through the class name rather than through an instance. The tables and lists are UnityScript
 * arrays, created empty once when the class loads; string scalars start as string.Empty and every
 * other scalar starts at its type's default. Scenes.BuildGame adds a fresh GLOBAL_VARS component
 * each time the game scene is built, but these initialisers do not run again, so a scene load
 * leaves every value as it was. Scenes.Add fills only instance fields, so none of these fields
 * gets placeholder art. The System import supplies the NonSerialized attribute each field carries.
 */
using System;

/// <summary>
/// The state every script reads: the catalogue tables filled by Main, the player's lists (modules,
/// cargo, jobs, news, pop-ups, targets) and the scalar player, ship, target and window values.
/// Parallel lists share one index, so a row is pushed to or removed from all of a group together.
/// </summary>
public partial class GLOBAL_VARS : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Columns hold untyped objects, so each read needs a cast, and the compiler never checks that
	/// a column keeps one element type.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array DB_ASTEROID_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_ASTEROID_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_ASTEROID_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_ASTEROID_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_ASTEROID_texture = new UnityScript.Lang.Array();

	/// <summary>
	/// The five job catalogue column names recur in the JOB_ list below, which adds JOB_value_0 to
	/// JOB_value_3.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array DB_JOB_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_JOB_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_JOB_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_JOB_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_JOB_type = new UnityScript.Lang.Array();

	/// <summary>
	/// Nine columns; the MODULE_ list repeats these nine names and adds charge, id, installed,
	/// prefab_is_live and state.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_class = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_energy_use = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_special = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_strength = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_MODULE_type = new UnityScript.Lang.Array();

	/// <summary>
	/// The npc and pirate tables use the same ten column names in a different declaration order;
	/// that order has no effect, and only the shared row index ties the columns together.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_prefab_id = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_range = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_speed = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_health = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_brakes = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_damage = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_missiles = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_npc_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_brakes = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_damage = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_health = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_missiles = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_prefab_id = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_range = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_speed = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_pirate_sprite = new UnityScript.Lang.Array();

	/// <summary>
	/// The DB_SHIP_ columns without npc or pirate in their names form a third set of fourteen, six
	/// of them base_ values.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_base_cargo = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_base_energy = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_base_hull = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_base_shield = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_base_speed = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_base_targeting = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_brakes = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_prefab_id = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_slot = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_SHIP_turn_speed = new UnityScript.Lang.Array();

	/// <summary>
	/// Seven columns; market, price_modifier and shipyard appear in no other table.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_market = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_prefab_id = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_price_modifier = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_shipyard = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array DB_STATION_sprite = new UnityScript.Lang.Array();

	/// <summary>
	/// Fourteen columns that must change as one: removing a row from only some of them shifts every
	/// later row out of step, so row 3's name would then sit beside row 4's price.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_charge = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_class = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_energy_use = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_id = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_installed = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_prefab_is_live = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_special = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_state = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_strength = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array MODULE_type = new UnityScript.Lang.Array();

	/// <summary>
	/// Seven columns; qty is the one cargo column whose name appears in no DB_ table.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_class = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_qty = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array CARGO_type = new UnityScript.Lang.Array();

	/// <summary>
	/// Nine columns: the five catalogue names plus four value slots, untyped like every other
	/// column.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array JOB_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_name = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_price = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_type = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_value_0 = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_value_1 = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_value_2 = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array JOB_value_3 = new UnityScript.Lang.Array();

	/// <summary>
	/// News rows pair a title with a desc; the pop-up rows below add a sprite to those two.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array NEWS_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array NEWS_title = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array PU_pop_up_box_desc = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array PU_pop_up_box_sprite = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array PU_pop_up_box_title = new UnityScript.Lang.Array();

	/// <summary>
	/// A two-column pair: the object at index i and its name at index i.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array ALL_TARGETS = new UnityScript.Lang.Array();

	[NonSerialized]
	public static UnityScript.Lang.Array ALL_TARGETS_name = new UnityScript.Lang.Array();

	/// <summary>
	/// Value-type scalars start at their defaults: Vector3 at (0, 0, 0), bools false, ints and
	/// floats 0.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Vector3 CAM_position;

	[NonSerialized]
	public static bool GAME_auto_refuel;

	[NonSerialized]
	public static bool GAME_auto_repair;

	[NonSerialized]
	public static bool GAME_boss_on_map;

	/// <summary>
	/// An int count next to the bool GAME_boss_on_map; they start at 0 and false and change only
	/// when written.
	/// </summary>
	[NonSerialized]
	public static int GAME_pirates_on_map;

	/// <summary>
	/// A float; at 16,777,216 the gap to the next float is 2, so any increment under 1 is lost at
	/// that size.
	/// </summary>
	[NonSerialized]
	public static float GAME_time;

	/// <summary>
	/// MO_TARGET, PLAYER_ship and TARGET are the only object references among the scalars; they
	/// start null, and because statics outlive scenes, one set in an earlier scene keeps pointing
	/// at that object after a load until code overwrites it.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.GameObject MO_TARGET;

	[NonSerialized]
	public static UnityEngine.Vector3 MO_TARGET_gui_position;

	/// <summary>
	/// Starts as string.Empty, as every string scalar here does, so Length and comparisons work
	/// before the first assignment.
	/// </summary>
	[NonSerialized]
	public static string MO_TARGET_name = string.Empty;

	/// <summary>
	/// Starts false, so the player reads as not alive until some code sets it.
	/// </summary>
	[NonSerialized]
	public static bool PLAYER_alive;

	/// <summary>
	/// A float: above 16,777,216 not every whole number fits, so adding 1 to 16,777,216 leaves it
	/// at 16,777,216.
	/// </summary>
	[NonSerialized]
	public static float PLAYER_credits;

	/// <summary>
	/// The map is stored both as an id and as a name, two fields that each change only when
	/// written.
	/// </summary>
	[NonSerialized]
	public static int PLAYER_map_id;

	[NonSerialized]
	public static string PLAYER_map_name = string.Empty;

	[NonSerialized]
	public static string PLAYER_name = string.Empty;

	[NonSerialized]
	public static bool PLAYER_peace;

	[NonSerialized]
	public static bool PLAYER_pilot_mode;

	/// <summary>
	/// PLAYER_plot, PLAYER_plot_if and PLAYER_plot_objective are stored separately and start at 0,
	/// 0 and empty.
	/// </summary>
	[NonSerialized]
	public static int PLAYER_plot;

	[NonSerialized]
	public static int PLAYER_plot_if;

	[NonSerialized]
	public static string PLAYER_plot_objective = string.Empty;

	[NonSerialized]
	public static int PLAYER_save_slot;

	[NonSerialized]
	public static UnityEngine.GameObject PLAYER_ship;

	[NonSerialized]
	public static bool PLAYER_tutorial;

	/// <summary>
	/// A Vector3 starting at (0, 0, 0) next to the int PLAYER_warpgate_to, also 0, so a zero pair
	/// is also the state before anything is written.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Vector3 PLAYER_warpgate_dxyz;

	[NonSerialized]
	public static int PLAYER_warpgate_to;

	[NonSerialized]
	public static float SHIP_acceleration;

	[NonSerialized]
	public static bool SHIP_autorange;

	[NonSerialized]
	public static float SHIP_brakes;

	/// <summary>
	/// Seven slots (cargo, energy, engine, fuel, hull, shield and targeting) each have a _module
	/// string and a _module_id int; these are separate fields, so one can change without the other.
	/// </summary>
	[NonSerialized]
	public static string SHIP_cargo_module = string.Empty;

	[NonSerialized]
	public static int SHIP_cargo_module_id;

	/// <summary>
	/// Free, max and used are three independent floats; these declarations enforce no relation
	/// among them.
	/// </summary>
	[NonSerialized]
	public static float SHIP_cargo_space_free;

	[NonSerialized]
	public static float SHIP_cargo_space_max;

	[NonSerialized]
	public static float SHIP_cargo_space_used;

	[NonSerialized]
	public static string SHIP_desc = string.Empty;

	[NonSerialized]
	public static bool SHIP_docked;

	[NonSerialized]
	public static string SHIP_docked_with_desc = string.Empty;

	[NonSerialized]
	public static int SHIP_docked_with_id;

	[NonSerialized]
	public static string SHIP_docked_with_name = string.Empty;

	/// <summary>
	/// Energy, fuel, hull and shield each pair a current value with a _max field, and speed has
	/// SHIP_speed_max; all are plain floats, so the declarations keep no bound.
	/// </summary>
	[NonSerialized]
	public static float SHIP_energy;

	[NonSerialized]
	public static float SHIP_energy_max;

	[NonSerialized]
	public static string SHIP_energy_module = string.Empty;

	[NonSerialized]
	public static int SHIP_energy_module_id;

	[NonSerialized]
	public static float SHIP_energy_recharge_rate;

	[NonSerialized]
	public static string SHIP_engine_module = string.Empty;

	[NonSerialized]
	public static int SHIP_engine_module_id;

	[NonSerialized]
	public static float SHIP_fuel;

	[NonSerialized]
	public static float SHIP_fuel_burn;

	[NonSerialized]
	public static float SHIP_fuel_max;

	[NonSerialized]
	public static string SHIP_fuel_module = string.Empty;

	[NonSerialized]
	public static int SHIP_fuel_module_id;

	[NonSerialized]
	public static float SHIP_hull;

	[NonSerialized]
	public static float SHIP_hull_max;

	[NonSerialized]
	public static string SHIP_hull_module = string.Empty;

	[NonSerialized]
	public static int SHIP_hull_module_id;

	[NonSerialized]
	public static int SHIP_id;

	[NonSerialized]
	public static UnityEngine.Vector3 SHIP_last_vector;

	[NonSerialized]
	public static float SHIP_lock_range;

	[NonSerialized]
	public static bool SHIP_mining_laser_sound;

	[NonSerialized]
	public static float SHIP_mo_target_distance;

	[NonSerialized]
	public static string SHIP_name = string.Empty;

	[NonSerialized]
	public static int SHIP_prefab_id;

	[NonSerialized]
	public static float SHIP_price;

	[NonSerialized]
	public static float SHIP_set_speed;

	[NonSerialized]
	public static float SHIP_shield;

	[NonSerialized]
	public static float SHIP_shield_max;

	[NonSerialized]
	public static string SHIP_shield_module = string.Empty;

	[NonSerialized]
	public static int SHIP_shield_module_id;

	[NonSerialized]
	public static int SHIP_slot;

	[NonSerialized]
	public static float SHIP_speed;

	[NonSerialized]
	public static float SHIP_speed_max;

	/// <summary>
	/// The status text and SHIP_status_fade are separate fields, so setting one does not touch the
	/// other.
	/// </summary>
	[NonSerialized]
	public static string SHIP_status = string.Empty;

	[NonSerialized]
	public static float SHIP_status_fade;

	[NonSerialized]
	public static float SHIP_target_distance;

	[NonSerialized]
	public static string SHIP_targeting_module = string.Empty;

	[NonSerialized]
	public static int SHIP_targeting_module_id;

	[NonSerialized]
	public static float SHIP_turn_speed;

	/// <summary>
	/// The STATS_ counters are ints holding at most 2,147,483,647; in C#'s default unchecked
	/// context, one more wraps to -2,147,483,648.
	/// </summary>
	[NonSerialized]
	public static int STATS_Highest_boss_commander_destroyed;

	[NonSerialized]
	public static int STATS_Highscore;

	[NonSerialized]
	public static int STATS_Total_badges;

	[NonSerialized]
	public static int STATS_Total_commanders_destroyed;

	/// <summary>
	/// This is an int while PLAYER_credits is a float, so adding credits here needs an explicit
	/// conversion.
	/// </summary>
	[NonSerialized]
	public static int STATS_Total_credits_earned;

	[NonSerialized]
	public static int STATS_Total_jobs_completed;

	[NonSerialized]
	public static int STATS_Total_laser_shots;

	[NonSerialized]
	public static int STATS_Total_mining_shots;

	[NonSerialized]
	public static int STATS_Total_missiles_fired;

	[NonSerialized]
	public static int STATS_Total_pirates_killed;

	[NonSerialized]
	public static int STATS_Total_projectile_shots;

	[NonSerialized]
	public static int STATS_Total_rocks_mined;

	/// <summary>
	/// The one string among the STATS_ fields, starting empty.
	/// </summary>
	[NonSerialized]
	public static string STATS_achievements = string.Empty;

	[NonSerialized]
	public static UnityEngine.GameObject TARGET;

	[NonSerialized]
	public static bool TARGET_auto_target;

	[NonSerialized]
	public static string TARGET_desc = string.Empty;

	[NonSerialized]
	public static UnityEngine.Vector3 TARGET_gui_position;

	/// <summary>
	/// TARGET_id, TARGET_sprite and TARGET_type are separate from the TARGET reference, so
	/// assigning TARGET alone leaves them unchanged.
	/// </summary>
	[NonSerialized]
	public static int TARGET_id;

	[NonSerialized]
	public static string TARGET_name = string.Empty;

	[NonSerialized]
	public static float TARGET_orbit_speed;

	[NonSerialized]
	public static bool TARGET_overlay;

	[NonSerialized]
	public static int TARGET_sprite;

	[NonSerialized]
	public static string TARGET_type = string.Empty;

	[NonSerialized]
	public static bool TMP_carrier_purchased;

	/// <summary>
	/// Nine window flags, all false at start; nothing in these declarations keeps them exclusive,
	/// so any one-at-a-time rule lives in the code that sets them.
	/// </summary>
	[NonSerialized]
	public static bool WINDOW_cargo;

	[NonSerialized]
	public static bool WINDOW_garage;

	[NonSerialized]
	public static bool WINDOW_jobs;

	[NonSerialized]
	public static bool WINDOW_news;

	[NonSerialized]
	public static bool WINDOW_options;

	[NonSerialized]
	public static bool WINDOW_refinery;

	[NonSerialized]
	public static bool WINDOW_ship;

	[NonSerialized]
	public static bool WINDOW_shipyard;

	[NonSerialized]
	public static bool WINDOW_shop;
}
