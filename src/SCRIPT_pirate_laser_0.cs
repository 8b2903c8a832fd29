/*
 * Draws and resolves a pirate laser beam. Each frame, Update copies laser_on and the beam
 * endpoints from the parent object's SCRIPT_pirate_ship component, advances laser_timer, and calls
 * fireLaser once the timer passes rate_of_fire. fireLaser shows the beam, rolls a distance-based
 * hit, and on a hit reports the damage and starts the player ship's takeDamage coroutine.
 */
using UnityEngine;
[System.Serializable]
public class SCRIPT_pirate_laser_0 : MonoBehaviour {
public  Vector3 lasergun_position;
public  Vector3 target_position;
public bool laser_on;
public Vector3 laser_gun_position;
public Vector3 laser_target_position;
public LineRenderer laser_line;
public float rate_of_fire;
public float laser_timer;
public float laser_fire_time;
public float laser_speed_control;
public GameObject sparks;
public virtual void Start () {
laser_timer = 0;
// The timer gains 0.035 per frame, so with a rate of 3 the laser fires about every 86 frames. The
// beam stays visible while the timer is at most 0.3, which is about 9 frames.
rate_of_fire = 3;
laser_fire_time = 0.3f;
laser_speed_control = 0.035f;
}
public virtual void Update () {
SCRIPT_pirate_ship scr_parent = (SCRIPT_pirate_ship)transform.parent.GetComponent(typeof(SCRIPT_pirate_ship));
laser_on = scr_parent.laser_on;
laser_gun_position = scr_parent.laser_gun_position;
laser_target_position = scr_parent.laser_target_position;
laser_line.SetPosition(0, laser_gun_position);
laser_line.SetPosition(1, laser_target_position);
if (laser_on == true && !(laser_timer <= rate_of_fire)) {
fireLaser();
}
if (!(laser_timer <= laser_fire_time)) {
laser_line.renderer.enabled = false;
}else {
float offset = Time.time * -5;
laser_line.renderer.material.mainTextureOffset = new Vector2(offset, 0);
}
laser_timer += laser_speed_control;
// Switching the laser off resets the timer, so the next shot waits a full cycle after the laser
// turns back on.
if (laser_on == false) {
laser_timer = 0;
laser_line.renderer.enabled = false;
}
}
public virtual void fireLaser () {
laser_timer = 0;
laser_line.renderer.enabled = true;
SCRIPT_pirate_ship scr_parent = (SCRIPT_pirate_ship)transform.parent.GetComponent(typeof(SCRIPT_pirate_ship));
SCRIPT_ship scr_play = (SCRIPT_ship)GLOBAL_VARS.PLAYER_ship.GetComponent(typeof(SCRIPT_ship));
if (GLOBAL_MUSIC.sound_fx_state == true) {
scr_parent.laser_sound.Play();
}
// The roll is an integer from 0 to 99, and to_hit equals the target distance. A shot hits when the
// roll is at least the distance, so at distance 30 about 70% of shots hit.
float hit_chance = Random.Range(0, 100);
float to_hit = (scr_parent.SHIP_target_distance / 100 * 100);
float ship_damage = Random.Range(1f, scr_parent.SHIP_damage);
if (!(hit_chance < to_hit)) {
GLOBAL_VARS.SHIP_status = "<color='#FF0000ff'>The " + scr_parent.SHIP_name + " delivers " + GLOBAL_GUI.roundDecimal(ship_damage) + " damage to your ship.</color>";
GLOBAL_VARS.SHIP_status_fade = 1;
GameObject go = (GameObject)Instantiate(sparks, scr_parent.laser_target_position, Quaternion.identity);
go.transform.LookAt(transform.parent);
StartCoroutine(scr_play.takeDamage(ship_damage));
}
}
}
