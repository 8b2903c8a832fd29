/*
 * Drives one hostile NPC ship. Awake adds its three audio sources, and Start tints the ship and
 * loads its stats from the GLOBAL_VARS pirate tables indexed by SHIP_id, with extra boosts when
 * SHIP_isboss is set. Update then runs every frame. While the player is alive and undocked, the
 * ship either patrols around SHIP_patrol_rally or, within SHIP_engage_range of the player, closes
 * in, fires bullets, missiles and bombs on per-frame reload counters, and breaks away until it can
 * turn back. laser_on and the two laser positions are public fields for a child laser component to
 * read. takeDamage and pirateDie pay out rewards and remove the ship once, guarded by
 * pirate_dying.
 */
using UnityEngine;
using Boo.Lang.Runtime;
[System.Serializable]
public class SCRIPT_npc_ship : MonoBehaviour {
public AudioClip engine_clip;
public AudioClip shield_clip;
public AudioClip laser_clip;
public AudioSource engine_sound;
public AudioSource shield_sound;
public AudioSource laser_sound;
public TrailRenderer engine_trail_1;
public ParticleSystem engine_thrust_1;
public ParticleSystem engine_thrust_2;
public LensFlare engine_flare_1;
public GameObject shield_sphere;
/// <summary>
/// Shield flash strength, used both as the shield sphere's alpha and as how far the sphere shrinks.
/// A hit or a click sets it to 0.5, and Update fades it by 0.03 per frame.
/// </summary>
public float shield_is_hit;
public GameObject small_explosion_0;
public GameObject crate_0;
public GameObject missile_1;
public GameObject bullet_1;
public GameObject emp_bomb;
public GameObject magweb_bomb;
public  int SHIP_id;
public  string SHIP_name;
public  string SHIP_type;
public  float SHIP_speed;
public  float SHIP_set_speed;
public  float SHIP_speed_max;
/// <summary>
/// Distance at which the ship opens fire and switches from approaching to breaking away. EMP and
/// magweb bombs use a half and a third of it.
/// </summary>
public  float SHIP_lock_range;
public  float SHIP_acceleration;
public  float SHIP_brakes;
public  float SHIP_damage;
public  float SHIP_turn_speed;
public  float SHIP_turning_xaxis;
public  float SHIP_turning_yaxis;
public  float SHIP_turn_wobble;
public  bool SHIP_retreat;
public  float SHIP_target_distance;
public  float SHIP_engage_range;
public  float SHIP_patrol_range;
public  float SHIP_patrol_distance;
public  float SHIP_health_max;
public  float SHIP_health;
public  int SHIP_sprite;
public  bool SHIP_isboss;
public  bool SHIP_missiles;
public  int SHIP_number_of_missiles;
public  float SHIP_missile_reload;
public  bool SHIP_emp_bomb;
public  int SHIP_number_of_emp;
public  float SHIP_emp_reload;
public  bool SHIP_magweb_bomb;
public  int SHIP_number_of_magweb;
public  float SHIP_magweb_reload;
public  float CAM_distance;
public  GameObject PLAYER_ship;
public bool missiles_on;
public bool laser_on;
public bool gun_on;
public float gun_timer;
public float gun_fire_rate;
public Vector3 laser_gun_position;
public Vector3 laser_target_position;
public bool mouse_over_sound_state;
public bool mouse_click_sound_state;
/// <summary>
/// Centre of the patrol area. Update only reads it, so it must be set before the ship starts
/// patrolling.
/// </summary>
public Vector3 SHIP_patrol_rally;
public GUISkin customSkin;
/// <summary>
/// Set by pirateDie so that death rewards, the kill count and Destroy happen only once, even if
/// takeDamage is called again before the object is gone.
/// </summary>
public bool pirate_dying;
/// <summary>
/// Adds a new AudioSource component to this object on each call. The caller keeps the returned
/// source.
/// </summary>
public virtual AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol) {
AudioSource newSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
newSource.clip = clip;
newSource.loop = loop;
newSource.playOnAwake = playAwake;
newSource.volume = vol;
return newSource;
}
public virtual void Awake () {
// Only the engine source loops and plays on awake. The shield and laser sources are played on
// demand from takeDamage and the laser component.
engine_sound = AddAudio (engine_clip,true,true,1);
shield_sound = AddAudio (shield_clip,false,false,1);
laser_sound = AddAudio (laser_clip,false,false,1);
// Keeps the ship alive across scene loads, so it remains until pirateDie destroys it.
DontDestroyOnLoad(transform.gameObject);
}
public virtual void Start () {
Renderer[] rs = GetComponentsInChildren<Renderer>();
int i = 0;
var  rs_loopMax1 = rs.Length;
// A reddish tint applied to the material of every child renderer, including the shield sphere,
// whose alpha is then cleared below.
var _1074_2 = new Color(1, 0.2f, 0.2f, 1);
while ( i < rs_loopMax1 ) {
rs[i].material.color = _1074_2;
++i;
}
engine_thrust_1.enableEmission = false;
engine_thrust_2.enableEmission = false;
engine_flare_1.enabled = false;
Color shield_color = shield_sphere.renderer.material.color;
shield_color.a = 0;
shield_sphere.renderer.material.color = shield_color;
PLAYER_ship = GLOBAL_VARS.PLAYER_ship;
SHIP_type = "NPC";
SHIP_speed = 0;
// The stat tables hold boxed values, so each read is unboxed to the field's type. Set speed starts
// at the maximum, so the ship accelerates toward full speed from zero.
SHIP_speed_max = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_speed[SHIP_id]);
SHIP_set_speed = SHIP_speed_max;
SHIP_lock_range = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_range[SHIP_id]);
SHIP_acceleration = 0.01f;
SHIP_brakes = 0.02f;
SHIP_turn_speed = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_brakes[SHIP_id]);
SHIP_turning_xaxis = 0.1f;
SHIP_turning_yaxis = 0.1f;
SHIP_turn_wobble = 0.1f;
SHIP_retreat = false;
SHIP_target_distance = 0;
// Engage and patrol ranges grow with the map. For example, map id 2 gives (2 + 1) * 20 = 60, and a
// boss then raises engage range to 75.
SHIP_engage_range = ((GLOBAL_VARS.PLAYER_map_id + 1) * 20);
SHIP_patrol_range = ((GLOBAL_VARS.PLAYER_map_id + 1) * 20);
SHIP_patrol_distance = 50;
SHIP_health_max = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_health[SHIP_id]);
SHIP_health = SHIP_health_max;
SHIP_sprite = RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_pirate_sprite[SHIP_id]);
SHIP_missiles = RuntimeServices.UnboxBoolean(GLOBAL_VARS.DB_SHIP_pirate_missiles[SHIP_id]);
// These are integer overloads, so the upper bound is exclusive: missiles get 5 to 49 and the
// missile reload gets 2 to 9, stored as floats.
SHIP_number_of_missiles = Random.Range(5, 50);
SHIP_missile_reload = Random.Range(2, 10);
SHIP_number_of_emp = Random.Range(30, 60);
SHIP_emp_reload = Random.Range(30, 60);
SHIP_number_of_magweb = Random.Range(60, 120);
SHIP_magweb_reload = Random.Range(60, 120);
SHIP_damage = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_damage[SHIP_id]);
gun_fire_rate = 0.5f;
if (SHIP_isboss == false) {
SHIP_name = (string)RuntimeServices.Coerce(GLOBAL_VARS.DB_SHIP_pirate_name[SHIP_id], typeof(string));
}
// Bosses always carry missiles, reload faster (2 to 3), and get triple damage, triple table health
// and double table speed. Boss ships keep whatever SHIP_name they were given.
if (SHIP_isboss == true) {
SHIP_missiles = true;
SHIP_missile_reload = Random.Range(2, 4);
SHIP_damage = (SHIP_damage * 3);
SHIP_engage_range = (SHIP_engage_range * 1.25f);
SHIP_health_max = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", GLOBAL_VARS.DB_SHIP_pirate_health[SHIP_id], 3));
SHIP_health = SHIP_health_max;
SHIP_speed_max = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", GLOBAL_VARS.DB_SHIP_pirate_speed[SHIP_id], 2));
SHIP_set_speed = SHIP_speed_max;
}
}
public virtual void Update () {
if (GLOBAL_VARS.PLAYER_alive == true && GLOBAL_VARS.SHIP_docked == false) {
PLAYER_ship = GLOBAL_VARS.PLAYER_ship;
// Engine volume follows the speed fraction, and pitch is that fraction plus 3. A ship at half
// speed plays at volume 0.5 and pitch 3.5.
engine_sound.volume = SHIP_speed / SHIP_speed_max;
engine_sound.pitch = SHIP_speed / SHIP_speed_max + 3;
CAM_distance = Vector3.Distance(transform.position, GLOBAL_VARS.CAM_position);
engine_flare_1.brightness = SHIP_speed / SHIP_speed_max * 0.2f / (CAM_distance * 0.1f) + GLOBAL_VARS.SHIP_id * 0.01f;
engine_trail_1.time = SHIP_speed * 5;
if ((SHIP_set_speed > 0)) {
engine_thrust_1.enableEmission = true;
engine_thrust_2.enableEmission = true;
engine_flare_1.enabled = true;
}else {
engine_thrust_1.enableEmission = false;
engine_thrust_2.enableEmission = false;
engine_flare_1.enabled = false;
}
shield_sphere.transform.Rotate(5, 5, 5);
// The flash fades in 0.03 steps while above 0.01. Starting from 0.5, it ends just below zero after
// 17 frames, so the sphere returns to about full size.
if (shield_is_hit > 0.01f) {
shield_is_hit -= 0.03f;
}
Color shield_color = shield_sphere.renderer.material.color;
shield_color.a = shield_is_hit;
shield_sphere.renderer.material.color = shield_color;
shield_sphere.transform.localScale = new Vector3(1 - shield_is_hit, 1 - shield_is_hit, 1 - shield_is_hit);
// Speed moves 0.01 per frame toward the set speed and is then clamped to the range 0 to
// SHIP_speed_max. Reaching a set speed of 1 from rest takes about 100 frames.
if (SHIP_speed < SHIP_set_speed) SHIP_speed += SHIP_acceleration;
if (SHIP_speed > SHIP_set_speed) SHIP_speed -= SHIP_acceleration;
if (SHIP_speed > SHIP_speed_max) SHIP_speed = SHIP_speed_max;
if (SHIP_speed < 0) SHIP_speed = 0;
if (SHIP_set_speed > SHIP_speed_max) SHIP_set_speed = SHIP_speed_max;
rigidbody.velocity = transform.forward * SHIP_speed;
// A roll in the range 0 to 100 that is at most 0.1 gives roughly a one-in-a-thousand chance per
// frame to pick new random turn rates within ±SHIP_turn_speed.
SHIP_turn_wobble = Random.Range(0f, 100f);
if (SHIP_turn_wobble <= 0.1f) {
SHIP_turning_xaxis = Random.Range((SHIP_turn_speed * -1), SHIP_turn_speed);
SHIP_turning_yaxis = Random.Range((SHIP_turn_speed * -1), SHIP_turn_speed);
}
// Turn rates are capped at ±0.5 degrees per frame, then decay by 0.001 per frame toward zero, so a
// random turn gradually straightens out.
if (SHIP_turning_xaxis < -0.5f) SHIP_turning_xaxis = -0.5f;
if (SHIP_turning_yaxis < -0.5f) SHIP_turning_yaxis = -0.5f;
if (SHIP_turning_xaxis > 0.5f) SHIP_turning_xaxis = 0.5f;
if (SHIP_turning_yaxis > 0.5f) SHIP_turning_yaxis = 0.5f;
if (SHIP_turning_xaxis < 0) SHIP_turning_xaxis += 0.001f;
if (SHIP_turning_xaxis > 0) SHIP_turning_xaxis -= 0.001f;
if (SHIP_turning_yaxis < 0) SHIP_turning_yaxis += 0.001f;
if (SHIP_turning_yaxis > 0) SHIP_turning_yaxis -= 0.001f;
transform.Rotate(0, SHIP_turning_xaxis, 0);
transform.Rotate(SHIP_turning_yaxis, 0, 0);
if (PLAYER_ship != null) {
SHIP_target_distance = Vector3.Distance(transform.position, PLAYER_ship.transform.position);
}
// Combat happens only when the player exists, is within engage range, and peace mode is off.
// Otherwise the ship falls through to patrol.
if (PLAYER_ship != null && !(SHIP_target_distance >= SHIP_engage_range) && GLOBAL_VARS.PLAYER_peace == false) {
// Reloads count down 0.01 per frame and only during combat. A missile reload of 5 therefore needs
// about 500 combat frames.
SHIP_missile_reload -= 0.01f;
SHIP_emp_reload -= 0.01f;
SHIP_magweb_reload -= 0.01f;
gun_timer += 0.01f;
// Approach and break-away cycle. The ship speeds up while farther than lock range minus 1. Once
// inside, it picks a random turn and retreats, stops chasing the player, and only resumes at twice
// the lock range. For example, with a lock range of 10, it retreats inside 9 and returns beyond
// 20.
if (SHIP_retreat == false && SHIP_target_distance > SHIP_lock_range - 1) {
SHIP_set_speed += SHIP_acceleration;
}
if (SHIP_retreat == true && SHIP_target_distance > SHIP_lock_range * 2) {
SHIP_retreat = false;
SHIP_set_speed += SHIP_acceleration;
}
if (SHIP_retreat == false && !(SHIP_target_distance > SHIP_lock_range - 1) && !(SHIP_set_speed < 0)) {
SHIP_turning_xaxis = Random.Range((SHIP_turn_speed * -1), (SHIP_turn_speed * 1));
SHIP_turning_yaxis = Random.Range((SHIP_turn_speed * -1), (SHIP_turn_speed * 1));
SHIP_retreat = true;
}
// These values are published each frame for a laser component to draw and fire. The beam starts
// slightly offset from the ship's centre.
if (!(SHIP_target_distance > SHIP_lock_range)) {
laser_on = true;
laser_gun_position = new Vector3(transform.position.x + 0.02f, transform.position.y - 0.1f, transform.position.z);
laser_target_position = new Vector3(PLAYER_ship.transform.position.x, PLAYER_ship.transform.position.y, PLAYER_ship.transform.position.z + 0.02f);
}else {
laser_on = false;
}
// The bullet timer gains 0.01 per frame and fires once it exceeds gun_fire_rate. With a rate of
// 0.5, that is about one bullet every 51 frames within lock range.
if (!(SHIP_target_distance > SHIP_lock_range) && !(gun_timer <= gun_fire_rate)) {
gun_timer = 0;
GameObject go1 = (GameObject)Instantiate(bullet_1, transform.position, Quaternion.identity);
((SCRIPT_bullet_0)go1.GetComponent(typeof(SCRIPT_bullet_0))).pirate = true;
((SCRIPT_bullet_0)go1.GetComponent(typeof(SCRIPT_bullet_0))).target = GLOBAL_VARS.PLAYER_ship;
((SCRIPT_bullet_0)go1.GetComponent(typeof(SCRIPT_bullet_0))).damage = SHIP_damage * 0.1f;
}
// Missiles need the SHIP_missiles flag, ammo left, and an expired reload. Each launch spends one
// missile and rolls a new 2 to 9 reload.
if (!(SHIP_target_distance > SHIP_lock_range) && SHIP_missiles == true && 0 < SHIP_number_of_missiles && !(SHIP_missile_reload >= 0)) {
SHIP_missile_reload = Random.Range(2, 10);
SHIP_number_of_missiles--;
GameObject go2 = (GameObject)Instantiate(missile_1, transform.position, Quaternion.identity);
((SCRIPT_missile_0)go2.GetComponent(typeof(SCRIPT_missile_0))).damage = SHIP_damage;
((SCRIPT_missile_0)go2.GetComponent(typeof(SCRIPT_missile_0))).target = GLOBAL_VARS.PLAYER_ship;
}
// EMP and magweb bombs are spawned at the player's position, not at the ship's, and deal 1% of
// SHIP_damage.
if (!(SHIP_target_distance > SHIP_lock_range / 2) && SHIP_emp_bomb == true && 0 < SHIP_number_of_emp && !(SHIP_emp_reload >= 0)) {
SHIP_emp_reload = Random.Range(30, 60);
SHIP_number_of_emp--;
GameObject go3 = (GameObject)Instantiate(emp_bomb, PLAYER_ship.transform.position, Quaternion.identity);
((SCRIPT_emp_bomb)go3.GetComponent(typeof(SCRIPT_emp_bomb))).damage = SHIP_damage * 0.01f;
}
if (!(SHIP_target_distance > SHIP_lock_range / 3) && SHIP_magweb_bomb == true && SHIP_number_of_magweb > 0 && !(SHIP_magweb_reload >= 0)) {
SHIP_magweb_reload = Random.Range(60, 120);
SHIP_number_of_magweb--;
GameObject go4 = (GameObject)Instantiate(magweb_bomb, PLAYER_ship.transform.position, Quaternion.identity);
((SCRIPT_magweb)go4.GetComponent(typeof(SCRIPT_magweb))).damage = SHIP_damage * 0.01f;
}
// While not retreating, the ship slerps its facing toward the player. The turn rate scales with
// frame time and SHIP_turn_speed.
if (!(SHIP_retreat == true)) {
Quaternion targetRotation = Quaternion.LookRotation(PLAYER_ship.transform.position - transform.position);
transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * SHIP_turn_speed);
}
}else {
// Patrol steering only applies outside SHIP_patrol_range of the rally point. A new random point
// within ±range on each axis is chosen every such frame, so the ship wanders back toward the rally
// area.
SHIP_patrol_distance = Vector3.Distance(transform.position, SHIP_patrol_rally);
if (SHIP_patrol_distance > SHIP_patrol_range) {
float patrol_x = Random.Range((SHIP_patrol_range * -1), SHIP_patrol_range) + SHIP_patrol_rally.x;
float patrol_y = Random.Range((SHIP_patrol_range * -1), SHIP_patrol_range) + SHIP_patrol_rally.y;
float patrol_z = Random.Range((SHIP_patrol_range * -1), SHIP_patrol_range) + SHIP_patrol_rally.z;
Quaternion targetRotation = Quaternion.LookRotation(new Vector3(patrol_x, patrol_y, patrol_z) - transform.position);
transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * SHIP_turn_speed);
}
}
}else {
// When the player is dead or docked, all engine effects and weapons turn off and the ship stops
// dead.
engine_thrust_1.enableEmission = false;
engine_thrust_2.enableEmission = false;
engine_flare_1.enabled = false;
SHIP_speed = 0;
rigidbody.velocity = Vector3.zero;
laser_on = false;
gun_on = false;
}
}
/// <summary>
/// Clicking makes this ship the player's target, copies its identity into the GLOBAL_VARS target
/// fields, sets the global set speed to the global maximum, and flashes the shield.
/// </summary>
public virtual void OnMouseDown () {
GLOBAL_VARS.TARGET = gameObject;
if (mouse_click_sound_state == false && GLOBAL_GUI.mouse_click_sound != null) {
GLOBAL_GUI.mouse_click_sound.Play();
mouse_click_sound_state = true;
}
GLOBAL_VARS.TARGET_id = SHIP_id;
GLOBAL_VARS.TARGET_sprite = RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_pirate_sprite[SHIP_id]);
GLOBAL_VARS.TARGET_name = SHIP_name;
GLOBAL_VARS.TARGET_type = SHIP_type;
GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
shield_is_hit = 0.5f;
}
public virtual void OnMouseOver () {
if (SCRIPT_camera.mouseClicked_right == false) {
GLOBAL_VARS.MO_TARGET = gameObject;
if (mouse_over_sound_state == false && GLOBAL_GUI.mouse_over_sound != null) {
GLOBAL_GUI.mouse_over_sound.Play();
mouse_over_sound_state = true;
}
}
}
public virtual void OnMouseExit () {
GLOBAL_VARS.MO_TARGET = null;
mouse_over_sound_state = false;
Destroy(GLOBAL_VARS.MO_TARGET);
}
/// <summary>
/// Touching a pirate, asteroid, station or player picks random turn rates up to twice
/// SHIP_turn_speed. It also divides speed by 1 + SHIP_brakes, which cuts speed by about 2% with the
/// default brakes.
/// </summary>
public virtual void OnTriggerEnter (Collider collide_object) {
if ((collide_object.gameObject.tag == "PIRATE") || ((collide_object.gameObject.tag == "ASTEROID") || ((collide_object.gameObject.tag == "STATION") || (collide_object.gameObject.tag == "PLAYER")))) {
SHIP_turning_xaxis = Random.Range((SHIP_turn_speed * -2), SHIP_turn_speed * 2);
SHIP_turning_yaxis = Random.Range((SHIP_turn_speed * -2), SHIP_turn_speed * 2);
SHIP_speed /= 1 + SHIP_brakes;
}
}
/// <summary>
/// Damage only applies while health is above zero and is clamped at zero, so later hits on a dead
/// ship do nothing except possibly retrigger the death branch before pirate_dying is set.
/// </summary>
public virtual void takeDamage (float damage) {
if (!(SHIP_health <= 0)) {
SHIP_health -= damage;
shield_is_hit = 0.5f;
shield_sound.Play();
if (SHIP_health < 0) SHIP_health = 0;
}
if (!(SHIP_health > 0) && pirate_dying == false) {
int points;
if (SHIP_isboss == true) {
GENERATOR.getRareModule(GLOBAL_VARS.PLAYER_map_id);
int highest_culled = GLOBAL_VARS.PLAYER_map_id + 1;
if (highest_culled > GLOBAL_VARS.STATS_Highest_boss_commander_destroyed) {
GLOBAL_VARS.STATS_Highest_boss_commander_destroyed = highest_culled;
}
GLOBAL_VARS.STATS_Total_commanders_destroyed += 1;
// The boss reward scales with the map. For example, map id 2 pays (2 + 1) * 2500 = 7500 credits,
// which is added to both the player's balance and the lifetime stats.
points = (GLOBAL_VARS.PLAYER_map_id + 1) * 2500;
GLOBAL_VARS.PLAYER_credits += points;
GLOBAL_VARS.STATS_Total_credits_earned += points;
GLOBAL_VARS.PU_pop_up_box_title.Push("Level " + (GLOBAL_VARS.PLAYER_map_id + 1) + " Officer has been defeated!");
GLOBAL_VARS.PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>The level " + (GLOBAL_VARS.PLAYER_map_id + 1) + " Officer has been destroyed. You have gained an additional $" + points + " credits for dispatching this menace of the " + GLOBAL_VARS.PLAYER_map_name + " sector. The local inmates will forever be in your debt.</size></color>");
GLOBAL_VARS.PU_pop_up_box_sprite.Push(126);
}else {
// Ordinary pirates pay through getBounty, passed the map id and SHIP_id plus the map id.
GLOBAL_VARS.getBounty(GLOBAL_VARS.PLAYER_map_id, SHIP_id + GLOBAL_VARS.PLAYER_map_id);
}
GameObject exp = (GameObject)Instantiate(small_explosion_0, gameObject.transform.position, gameObject.transform.rotation);
Instantiate(crate_0, transform.position, Quaternion.identity);
pirateDie();
}
}
/// <summary>
/// The kill count and Destroy happen only on the first call. The flag is set afterwards either way.
/// </summary>
public virtual void pirateDie () {
if (pirate_dying == false) {
GLOBAL_VARS.STATS_Total_pirates_killed += 1;
Destroy(gameObject);
}
pirate_dying = true;
}
}
