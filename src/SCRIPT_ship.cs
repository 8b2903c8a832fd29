/*
 * Drives the player ship every frame and keeps its flight state in the shared static fields of
 * GLOBAL_VARS: speed, set speed, fuel, energy, shield, hull, target and the parallel module lists.
 * Awake adds the audio sources that Start then plays, so Start relies on Unity running Awake
 * first. Update turns keys and active modules into speed, rotation, fuel and energy use, effects
 * and finally the rigidbody velocity. The module scan at the end of Update sets the boost flags,
 * which the top of the next Update reads. takeDamage takes hits on the shield first and then the
 * hull; on destruction it clears cargo and modules and runs youDie, which loads the "grave" scene.
 */
#pragma warning disable 649
#pragma warning disable 169

using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang;

/// <summary>
/// Survives scene loads because Awake calls DontDestroyOnLoad, so these fields and the added audio
/// sources carry over between levels.
/// </summary>
[Serializable]
public class SCRIPT_ship : MonoBehaviour
{
	public TrailRenderer engine_trail_1;
	
	public ParticleSystem engine_thrust_1;
	
	public ParticleSystem engine_thrust_2;
	
	public ParticleSystem shield_effect;
	
	public LensFlare engine_flare_1;
	
	public LineRenderer target_line;
	
	public GameObject mining_laser_0;
	
	public GameObject asteroid;
	
	/// <summary>
	/// Set to 1 by takeDamage when the shield absorbs a hit; nothing in this class reads it or
	/// resets it.
	/// </summary>
	public float shield_is_hit;
	
	/// <summary>
	/// Yaw rate per frame. A held key adds 0.04 and the decay step takes 0.02, for a net gain of
	/// 0.02 per frame, capped at ±SHIP_turn_speed.
	/// </summary>
	public float wasd_turning_xaxis;
	
	public float wasd_turning_yaxis;
	
	public bool laser_on;
	
	public Vector3 laser_gun_position;
	
	public Vector3 laser_target_position;
	
	private AudioSource engine_sound;
	
	private AudioSource shield_sound;
	
	private AudioSource mining_sound;
	
	public GameObject laser_0;
	
	public AudioSource laser_sound;
	
	public AudioSource noammo_sound;
	
	public GameObject projectile_0;
	
	public GameObject launcher_0;
	
	public GameObject small_explosion_0;
	
	public GameObject small_explosion_2;
	
	public GameObject burning_ship;
	
	/// <summary>
	/// Set by the module scan at the end of Update and read near the start of the next Update, so a
	/// boost takes effect one frame after its module qualifies.
	/// </summary>
	public bool state_boost;
	
	/// <summary>
	/// Multiplies SHIP_speed_max while boosting, and strength/30 is added to each speed step. It is
	/// reset to 0 whenever no booster is active.
	/// </summary>
	public float boost_strength;
	
	public float boost_energy_use;
	
	public bool state_shieldboost;
	
	public float shieldboost_strength;
	
	public float shieldboost_energy_use;
	
	public AudioClip engine_clip;
	
	public AudioClip shield_clip;
	
	public AudioClip mining_clip;
	
	public AudioClip laser_clip;
	
	public AudioClip noammo_clip;
	
	/// <summary>
	/// Each call adds a separate AudioSource component to this GameObject, so each clip's volume
	/// and pitch can be set on its own.
	/// </summary>
	public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		newAudio.clip = clip;
		newAudio.loop = loop;
		newAudio.playOnAwake = playAwake;
		newAudio.volume = vol;
		return newAudio;
	}
	
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
		// Engine and mining sounds loop. The later clips stay silent until Play is called on them.
		engine_sound = AddAudio(engine_clip, true, true, 1);
		shield_sound = AddAudio(shield_clip, false, false, 1);
		mining_sound = AddAudio(mining_clip, true, true, 1);
		laser_sound = AddAudio(laser_clip, false, false, 1);
		noammo_sound = AddAudio(noammo_clip, false, false, 1);
	}
	
	public virtual void Start()
	{
		GLOBAL_VARS.PLAYER_ship = gameObject;
		engine_sound.Play();
		// The mining loop runs all the time at volume 0, so Update can fade it in and out instead
		// of starting and stopping it.
		mining_sound.Play();
		mining_sound.volume = 0;
		engine_thrust_1.enableEmission = false;
		engine_thrust_2.enableEmission = false;
		engine_flare_1.enabled = false;
		shield_effect.enableEmission = false;
	}
	
	public virtual void Update()
	{
		// Keeps the body awake every frame, because the velocity set later in Update is what moves
		// the ship.
		if (rigidbody.IsSleeping())
		{
			rigidbody.WakeUp();
		}
		// Runs before the alive and level check. While hull is below half of max, one burning_ship
		// object is spawned each frame, scaled by 1 + 0.4 × SHIP_id (id 2 gives 1.8).
		if (GLOBAL_VARS.SHIP_hull < (GLOBAL_VARS.SHIP_hull_max / 2))
		{
			GameObject tmp = (GameObject) Instantiate(burning_ship, gameObject.transform.position, Quaternion.identity);
			tmp.transform.localScale = new Vector3(1 + GLOBAL_VARS.SHIP_id * 0.4f, 1 + GLOBAL_VARS.SHIP_id * 0.4f, 1 + GLOBAL_VARS.SHIP_id * 0.4f);
		}
		// All flight logic runs only while the player is alive in the "game" scene. Otherwise the
		// else branch at the end zeroes speed and hides the target line.
		if (GLOBAL_VARS.PLAYER_alive && Application.loadedLevelName == "game")
		{
			// Engine volume follows the speed ratio: speed 5 of max 10 gives 0.5.
			engine_sound.volume = GLOBAL_VARS.SHIP_speed / GLOBAL_VARS.SHIP_speed_max;
			if (!GLOBAL_MUSIC.sound_fx_state)
			{
				engine_sound.volume = 0;
				mining_sound.volume = 0;
			}
			engine_sound.pitch = 1;
			mining_sound.pitch = 1;
			// The mining sound rises by 0.01 per frame, taking 100 frames to reach full volume,
			// and falls by 0.05, taking 20 frames to go silent. It is then clamped to the range 0
			// to 1.
			if (GLOBAL_VARS.SHIP_mining_laser_sound && GLOBAL_MUSIC.sound_fx_state)
			{
				mining_sound.volume = mining_sound.volume + 0.01f;
			}
			else
			{
				mining_sound.volume = mining_sound.volume - 0.05f;
			}
			if (mining_sound.volume > 1)
			{
				mining_sound.volume = 1;
			}
			else if (mining_sound.volume < 0)
			{
				mining_sound.volume = 0;
			}
			// Trail lifetime is speed × 5, and its width grows by 0.1 per SHIP_id step.
			engine_trail_1.time = GLOBAL_VARS.SHIP_speed * 5;
			engine_trail_1.startWidth = 0.1f + GLOBAL_VARS.SHIP_id * 0.1f;
			// Thrust and flare turn on above speed 0.1. Only engine_thrust_1 has its rate scaled:
			// full speed gives 100.
			if (GLOBAL_VARS.SHIP_speed > 0.1f)
			{
				engine_thrust_1.enableEmission = true;
				engine_thrust_2.enableEmission = true;
				engine_flare_1.enabled = true;
				engine_thrust_1.emissionRate = GLOBAL_VARS.SHIP_speed / GLOBAL_VARS.SHIP_speed_max * 100;
			}
			else
			{
				engine_thrust_1.enableEmission = false;
				engine_thrust_2.enableEmission = false;
				engine_flare_1.enabled = false;
			}
			// Speed ratio × 0.5, minus camera distance × 0.005, plus id × 0.01, capped at 0.5 but
			// not floored. Full speed at distance 20 with id 1 gives 0.5 − 0.1 + 0.01 = 0.41.
			engine_flare_1.brightness = GLOBAL_VARS.SHIP_speed / GLOBAL_VARS.SHIP_speed_max * 0.5f - SCRIPT_camera.distance * 0.005f + GLOBAL_VARS.SHIP_id * 0.01f;
			if (engine_flare_1.brightness > 0.5f)
			{
				engine_flare_1.brightness = 0.5f;
			}
			// Raises the set speed to max × strength and drains energy each frame. The clamp
			// further down pulls the set speed back to max, so the raised target only steers the
			// speed step between these two points.
			if (state_boost && GLOBAL_VARS.SHIP_energy > 0.1f && GLOBAL_VARS.SHIP_set_speed > 0)
			{
				GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max * boost_strength;
				GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy - boost_energy_use;
			}
			else
			{
				state_boost = false;
			}
			// Adds shieldboost_strength each frame while the shield is below max. There is no cap
			// here, so the shield can end up to one step above max.
			if (state_shieldboost && GLOBAL_VARS.SHIP_energy > 0.1f && GLOBAL_VARS.SHIP_shield < GLOBAL_VARS.SHIP_shield_max)
			{
				GLOBAL_VARS.SHIP_shield = GLOBAL_VARS.SHIP_shield + shieldboost_strength;
				GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy - shieldboost_energy_use;
				shield_effect.enableEmission = true;
			}
			else
			{
				shield_effect.enableEmission = false;
			}
			// Speed moves toward the set speed by acceleration + boost_strength/30 per frame. With
			// acceleration 0.01 and strength 1.5, each step is 0.06.
			if (GLOBAL_VARS.SHIP_speed < GLOBAL_VARS.SHIP_set_speed)
			{
				GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed + GLOBAL_VARS.SHIP_acceleration + boost_strength / 30;
			}
			if (GLOBAL_VARS.SHIP_speed > GLOBAL_VARS.SHIP_set_speed)
			{
				GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed - (GLOBAL_VARS.SHIP_acceleration + boost_strength / 30);
			}
			// Arrow keys mirror WASD. W lowers the pitch value and S raises it.
			if (Input.GetKey("a") || Input.GetKey(KeyCode.LeftArrow))
			{
				wasd_turning_xaxis = wasd_turning_xaxis - 0.04f;
			}
			if (Input.GetKey("d") || Input.GetKey(KeyCode.RightArrow))
			{
				wasd_turning_xaxis = wasd_turning_xaxis + 0.04f;
			}
			if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow))
			{
				wasd_turning_yaxis = wasd_turning_yaxis - 0.04f;
			}
			if (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow))
			{
				wasd_turning_yaxis = wasd_turning_yaxis + 0.04f;
			}
			// E and Q change the target speed by one acceleration step per frame. Q stops at 0, so
			// keys alone cannot set a reverse target.
			if (Input.GetKey("e") && GLOBAL_VARS.SHIP_set_speed < GLOBAL_VARS.SHIP_speed_max && Application.loadedLevelName == "game")
			{
				GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_set_speed + GLOBAL_VARS.SHIP_acceleration;
			}
			if (Input.GetKey("q") && GLOBAL_VARS.SHIP_set_speed > 0 && Application.loadedLevelName == "game")
			{
				GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_set_speed - GLOBAL_VARS.SHIP_acceleration;
			}
			// Steady decay toward zero when no key is held. It does not snap to zero, so small
			// float remainders can stay.
			if (wasd_turning_xaxis > 0)
			{
				wasd_turning_xaxis = wasd_turning_xaxis - 0.02f;
			}
			if (wasd_turning_xaxis < 0)
			{
				wasd_turning_xaxis = wasd_turning_xaxis + 0.02f;
			}
			if (wasd_turning_yaxis > 0)
			{
				wasd_turning_yaxis = wasd_turning_yaxis - 0.02f;
			}
			if (wasd_turning_yaxis < 0)
			{
				wasd_turning_yaxis = wasd_turning_yaxis + 0.02f;
			}
			// Clamps both axes to ±SHIP_turn_speed.
			if (wasd_turning_xaxis > GLOBAL_VARS.SHIP_turn_speed)
			{
				wasd_turning_xaxis = GLOBAL_VARS.SHIP_turn_speed;
			}
			if (wasd_turning_yaxis > GLOBAL_VARS.SHIP_turn_speed)
			{
				wasd_turning_yaxis = GLOBAL_VARS.SHIP_turn_speed;
			}
			if (wasd_turning_xaxis < GLOBAL_VARS.SHIP_turn_speed * -1)
			{
				wasd_turning_xaxis = GLOBAL_VARS.SHIP_turn_speed * -1;
			}
			if (wasd_turning_yaxis < GLOBAL_VARS.SHIP_turn_speed * -1)
			{
				wasd_turning_yaxis = GLOBAL_VARS.SHIP_turn_speed * -1;
			}
			// Rotates by half the axis value in degrees each frame, with no deltaTime scaling, so
			// the turn rate depends on frame rate.
			transform.Rotate(0, wasd_turning_xaxis / 2, 0);
			transform.Rotate(wasd_turning_yaxis / 2, 0, 0);
			// Speed may exceed max only while a boost is active.
			if (GLOBAL_VARS.SHIP_speed > GLOBAL_VARS.SHIP_speed_max && !state_boost)
			{
				GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed_max;
			}
			if (GLOBAL_VARS.SHIP_set_speed > GLOBAL_VARS.SHIP_speed_max)
			{
				GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
			}
			if (Input.GetKeyDown("p"))
			{
				GLOBAL_VARS.PLAYER_pilot_mode = !GLOBAL_VARS.PLAYER_pilot_mode;
				if (GLOBAL_VARS.PLAYER_pilot_mode)
				{
					GLOBAL_VARS.SHIP_status = "Pilot camera view activated. (P)";
				}
				else
				{
					GLOBAL_VARS.SHIP_status = "Free-move camera view activated. (P)";
				}
			}
			// Braking cost is |speed − set speed| × 0.001. With speed 4, set speed 2 and
			// SHIP_fuel_burn 0.001, brake is 0.002 and fuelburn is (0.004 + 0.002)/2 = 0.003.
			float ship_brake = (GLOBAL_VARS.SHIP_speed - GLOBAL_VARS.SHIP_set_speed) * 0.001f;
			if (ship_brake < 0)
			{
				ship_brake = ship_brake * -1;
			}
			float fuelburn = (Mathf.Abs(GLOBAL_VARS.SHIP_speed) * GLOBAL_VARS.SHIP_fuel_burn + ship_brake) / 2;
			GLOBAL_VARS.SHIP_fuel = GLOBAL_VARS.SHIP_fuel - fuelburn;
			// With no fuel left, the same burn is taken from energy at three times the rate.
			if (GLOBAL_VARS.SHIP_fuel < 0.1f)
			{
				GLOBAL_VARS.SHIP_fuel = 0;
				GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy - (fuelburn * 3);
			}
			// With both fuel and energy exhausted, speed is quartered each frame, so the ship
			// almost stops within a few frames.
			if (GLOBAL_VARS.SHIP_fuel < 0.1f && GLOBAL_VARS.SHIP_energy < 0.1f)
			{
				GLOBAL_VARS.SHIP_fuel = 0;
				GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed / 4;
			}
			// Energy is floored at 0.01 before recharging, so this path never leaves it at zero.
			// It is then capped at SHIP_energy_max.
			if (GLOBAL_VARS.SHIP_energy < 0.01f)
			{
				GLOBAL_VARS.SHIP_energy = 0.01f;
			}
			if (GLOBAL_VARS.SHIP_energy < GLOBAL_VARS.SHIP_energy_max)
			{
				GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy + GLOBAL_VARS.SHIP_energy_recharge_rate;
			}
			if (GLOBAL_VARS.SHIP_energy > GLOBAL_VARS.SHIP_energy_max)
			{
				GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy_max;
			}
			// Motion comes only from this line. A negative speed moves the ship backwards along
			// its facing.
			rigidbody.velocity = transform.forward * GLOBAL_VARS.SHIP_speed;
			// Unity's object truth test treats a destroyed target as false, so distances only
			// update for live targets.
			if (GLOBAL_VARS.MO_TARGET)
			{
				GLOBAL_VARS.SHIP_mo_target_distance = Vector3.Distance(transform.position, GLOBAL_VARS.MO_TARGET.transform.position);
			}
			if (GLOBAL_VARS.TARGET)
			{
				GLOBAL_VARS.SHIP_target_distance = Vector3.Distance(transform.position, GLOBAL_VARS.TARGET.transform.position);
				// Within half the lock range, speed decays by about 1% per frame.
				if (GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range / 2 && GLOBAL_VARS.SHIP_set_speed >= 0)
				{
					GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed / 1.01f;
				}
				// Autorange draws a line to the target and turns toward it smoothly by deltaTime ×
				// turn speed.
				if (GLOBAL_VARS.SHIP_autorange)
				{
					target_line.renderer.enabled = true;
					target_line.SetPosition(0, new Vector3(transform.position.x + 0.02f, transform.position.y - 0.1f, transform.position.z));
					target_line.SetPosition(1, GLOBAL_VARS.TARGET.transform.position);
					Quaternion rotation = Quaternion.LookRotation(GLOBAL_VARS.TARGET.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * GLOBAL_VARS.SHIP_turn_speed);
					// Closer than 1 unit, or reversing faster than −1: the ship backs off at speed
					// −1 with the target speed set to 0.
					if (GLOBAL_VARS.SHIP_target_distance <= 1 || GLOBAL_VARS.SHIP_speed < -1)
					{
						GLOBAL_VARS.SHIP_speed = -1;
						GLOBAL_VARS.SHIP_set_speed = 0;
					}
					// With lock range 10: beyond 9 the set speed rises; at 9 or closer speed is
					// divided by SHIP_brakes; at 7 or closer it is also multiplied by 0.95. In
					// both braking bands the set speed follows the speed.
					if (GLOBAL_VARS.SHIP_target_distance > GLOBAL_VARS.SHIP_lock_range - 1)
					{
						GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_set_speed + GLOBAL_VARS.SHIP_acceleration;
					}
					if (GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range - 1 && GLOBAL_VARS.SHIP_set_speed >= 0)
					{
						GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed / GLOBAL_VARS.SHIP_brakes;
						GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed;
					}
					if (GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range - 3 && GLOBAL_VARS.SHIP_set_speed >= 0)
					{
						GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed * 0.95f;
						GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed;
					}
				}
				else
				{
					target_line.renderer.enabled = false;
				}
			}
			else
			{
				target_line.renderer.enabled = false;
			}
			// Flags are cleared before the scan, so only modules active this frame raise them
			// again.
			bool tmp_turn_mining_laser_off = false;
			state_boost = false;
			state_shieldboost = false;
			// MODULE_* lists are parallel. Index i refers to the same module in each of them.
			for (int i = 0; i < GLOBAL_VARS.MODULE_name.length; i++)
			{
				// Only modules that are both switched on and installed are looked at.
				if (RuntimeServices.ToBool(GLOBAL_VARS.MODULE_state[i]) && RuntimeServices.ToBool(GLOBAL_VARS.MODULE_installed[i]))
				{
					// A mining laser needs an asteroid target and enough energy.
					// MODULE_prefab_is_live keeps each module index to one spawned laser, and its
					// settings are passed by property name through late binding.
					if (GLOBAL_VARS.TARGET && GLOBAL_VARS.TARGET_type == "Asteroid" && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", GLOBAL_VARS.SHIP_energy, GLOBAL_VARS.MODULE_energy_use[i])) && RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[i], "Mining Laser") && RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_state[i], true))
					{
						// Marks that a mining laser passed its checks this frame. If none did, the
						// mining sound flag is cleared after the loop.
						tmp_turn_mining_laser_off = true;
						if (!RuntimeServices.ToBool(GLOBAL_VARS.MODULE_prefab_is_live[i]))
						{
							GLOBAL_VARS.MODULE_prefab_is_live[i] = true;
							GameObject tmp_laser = (GameObject) Instantiate(mining_laser_0, new Vector3(0, 0, 0), Quaternion.identity);
							RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_mining_laser_0"), "damage", GLOBAL_VARS.MODULE_strength[i]);
							RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_mining_laser_0"), "rate_of_fire", GLOBAL_VARS.MODULE_special[i]);
							RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_mining_laser_0"), "energy_use", GLOBAL_VARS.MODULE_energy_use[i]);
							RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_mining_laser_0"), "module_id", i);
						}
					}
					// Beam, projectile and launcher modules fire only at a "Pirate" target. Each
					// uses the same one-live-prefab-per-index guard and does no energy check here.
					if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[i], "Beam Weapon") && GLOBAL_VARS.TARGET && GLOBAL_VARS.TARGET_type == "Pirate" && !RuntimeServices.ToBool(GLOBAL_VARS.MODULE_prefab_is_live[i]))
					{
						GLOBAL_VARS.MODULE_prefab_is_live[i] = true;
						GameObject tmp_laser = (GameObject) Instantiate(laser_0, new Vector3(0, 0, 0), Quaternion.identity);
						RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_laser_0"), "damage", GLOBAL_VARS.MODULE_strength[i]);
						RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_laser_0"), "rate_of_fire", GLOBAL_VARS.MODULE_special[i]);
						RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_laser_0"), "energy_use", GLOBAL_VARS.MODULE_energy_use[i]);
						RuntimeServices.SetProperty(tmp_laser.GetComponent("SCRIPT_player_laser_0"), "module", i);
					}
					if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[i], "Projectile Weapon") && GLOBAL_VARS.TARGET && GLOBAL_VARS.TARGET_type == "Pirate" && !RuntimeServices.ToBool(GLOBAL_VARS.MODULE_prefab_is_live[i]))
					{
						GLOBAL_VARS.MODULE_prefab_is_live[i] = true;
						GameObject tmp_projectile = (GameObject) Instantiate(projectile_0, new Vector3(0, 0, 0), Quaternion.identity);
						RuntimeServices.SetProperty(tmp_projectile.GetComponent("SCRIPT_projectile_0"), "damage", GLOBAL_VARS.MODULE_strength[i]);
						RuntimeServices.SetProperty(tmp_projectile.GetComponent("SCRIPT_projectile_0"), "rate_of_fire", GLOBAL_VARS.MODULE_special[i]);
						RuntimeServices.SetProperty(tmp_projectile.GetComponent("SCRIPT_projectile_0"), "energy_use", GLOBAL_VARS.MODULE_energy_use[i]);
						RuntimeServices.SetProperty(tmp_projectile.GetComponent("SCRIPT_projectile_0"), "module", i);
					}
					if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[i], "Missile Launcher") && GLOBAL_VARS.TARGET && GLOBAL_VARS.TARGET_type == "Pirate" && !RuntimeServices.ToBool(GLOBAL_VARS.MODULE_prefab_is_live[i]))
					{
						GLOBAL_VARS.MODULE_prefab_is_live[i] = true;
						GameObject tmp_launcher = (GameObject) Instantiate(launcher_0, new Vector3(0, 0, 0), Quaternion.identity);
						// The launcher's missile count is the module strength run through
						// parseInt.
						RuntimeServices.SetProperty(tmp_launcher.GetComponent("SCRIPT_launcher_0"), "num_missiles", UnityRuntimeServices.Invoke(typeof(UnityBuiltins), "parseInt", new object[]
							{
								GLOBAL_VARS.MODULE_strength[i]
							}, typeof(MonoBehaviour)));
						RuntimeServices.SetProperty(tmp_launcher.GetComponent("SCRIPT_launcher_0"), "rate_of_fire", GLOBAL_VARS.MODULE_special[i]);
						RuntimeServices.SetProperty(tmp_launcher.GetComponent("SCRIPT_launcher_0"), "energy_use", GLOBAL_VARS.MODULE_energy_use[i]);
						RuntimeServices.SetProperty(tmp_launcher.GetComponent("SCRIPT_launcher_0"), "module", i);
					}
					// A booster needs energy of at least 0.1 and a positive set speed. Otherwise
					// the module is switched off in MODULE_state. With several boosters, the last
					// one scanned decides the flag and values.
					if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[i], "Booster"))
					{
						if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_state[i], true) && GLOBAL_VARS.SHIP_energy >= 0.1f && GLOBAL_VARS.SHIP_set_speed > 0)
						{
							state_boost = true;
							boost_strength = RuntimeServices.UnboxSingle(GLOBAL_VARS.MODULE_strength[i]);
							boost_energy_use = RuntimeServices.UnboxSingle(GLOBAL_VARS.MODULE_energy_use[i]);
						}
						else
						{
							state_boost = false;
							GLOBAL_VARS.MODULE_state[i] = false;
						}
					}
					// The shield booster is switched off once energy drops below 0.1. The last
					// active one supplies strength and cost.
					if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_type[i], "Shield Booster"))
					{
						if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_state[i], true))
						{
							state_shieldboost = true;
							shieldboost_strength = RuntimeServices.UnboxSingle(GLOBAL_VARS.MODULE_strength[i]);
							shieldboost_energy_use = RuntimeServices.UnboxSingle(GLOBAL_VARS.MODULE_energy_use[i]);
						}
						if (GLOBAL_VARS.SHIP_energy < 0.1f)
						{
							state_shieldboost = false;
							GLOBAL_VARS.MODULE_state[i] = false;
						}
					}
				}
			}
			if (!tmp_turn_mining_laser_off)
			{
				GLOBAL_VARS.SHIP_mining_laser_sound = false;
			}
			// Zeroing the strengths removes the boost term from the next frame's speed step.
			if (!state_boost)
			{
				boost_strength = 0;
				boost_energy_use = 0;
			}
			if (!state_shieldboost)
			{
				shieldboost_strength = 0;
				shieldboost_energy_use = 0;
			}
		}
		else
		{
			// Outside play the ship is held still and the target line is hidden.
			target_line.renderer.enabled = false;
			GLOBAL_VARS.SHIP_speed = 0;
		}
	}
	
	/// <summary>
	/// Clicking the ship's collider toggles the ship window flag.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (GLOBAL_VARS.WINDOW_ship)
		{
			GLOBAL_VARS.WINDOW_ship = false;
		}
		else
		{
			GLOBAL_VARS.WINDOW_ship = true;
		}
	}
	
	/// <summary>
	/// Hitting an asteroid pushes it with each velocity component random between −0.2 and −0.1.
	/// Hitting an asteroid or a station knocks the ship back at speed −2 with a target speed of 0.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collide_object)
	{
		if (collide_object.gameObject.tag == "ASTEROID")
		{
			collide_object.rigidbody.velocity = new Vector3(UnityEngine.Random.Range(-0.1f, -0.2f), UnityEngine.Random.Range(-0.1f, -0.2f), UnityEngine.Random.Range(-0.1f, -0.2f));
			GLOBAL_VARS.SHIP_speed = -2;
			GLOBAL_VARS.SHIP_set_speed = 0;
		}
		if (collide_object.gameObject.tag == "STATION")
		{
			GLOBAL_VARS.SHIP_speed = -2;
			GLOBAL_VARS.SHIP_set_speed = 0;
		}
	}
	
	/// <summary>
	/// Runs every physics step while the ship overlaps a field. EMP drains energy by the bomb's
	/// damage, floored at 0. A magnetic web cuts speed by its damage, floored at 0.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "EMP")
		{
			float i = ((SCRIPT_emp_bomb) other.GetComponent(typeof(SCRIPT_emp_bomb))).damage;
			GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy - i;
			if (GLOBAL_VARS.SHIP_energy < 0)
			{
				GLOBAL_VARS.SHIP_energy = 0;
			}
			GLOBAL_VARS.SHIP_status = "WARNING: Your ship is inside and EMP field";
		}
		if (other.gameObject.tag == "MAGWEB")
		{
			float web_damage = ((SCRIPT_magweb) other.GetComponent(typeof(SCRIPT_magweb))).damage;
			GLOBAL_VARS.SHIP_speed = GLOBAL_VARS.SHIP_speed - web_damage;
			if (GLOBAL_VARS.SHIP_speed < 0)
			{
				GLOBAL_VARS.SHIP_speed = 0;
			}
			GLOBAL_VARS.SHIP_status = "WARNING: Your ship is inside and Magentic Web field";
		}
	}
	
	/// <summary>
	/// An iterator, so its body runs only when enumerated, for example through StartCoroutine. Hits
	/// are ignored when the player is dead or the GUI is in a loading mode.
	/// </summary>
	public virtual IEnumerator takeDamage(float damage)
	{
		if (GLOBAL_VARS.PLAYER_alive && GLOBAL_GUI.gomode != "Load Space" && GLOBAL_GUI.gomode != "Load Station")
		{
			Vector3 newrotation = new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
			GameObject tmp_explosion_2 = (GameObject)Instantiate(small_explosion_2, gameObject.transform.position, Quaternion.Euler(newrotation));
			// The shield takes the hit first and any overflow goes to the hull. Shield 5 and
			// damage 8 leave shield −3, then hull loses 3 and shield becomes 0.
			if (GLOBAL_VARS.SHIP_shield > 0)
			{
				GLOBAL_VARS.SHIP_shield = GLOBAL_VARS.SHIP_shield - damage;
				shield_is_hit = 1;
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					shield_sound.Play();
				}
				if (GLOBAL_VARS.SHIP_shield < 0)
				{
					GLOBAL_VARS.SHIP_hull = GLOBAL_VARS.SHIP_hull + GLOBAL_VARS.SHIP_shield;
					GLOBAL_VARS.SHIP_shield = 0;
				}
			}
			else if (GLOBAL_VARS.SHIP_shield <= 0 && GLOBAL_VARS.SHIP_hull > 0)
			{
				GLOBAL_VARS.SHIP_hull = GLOBAL_VARS.SHIP_hull - damage;
				if (GLOBAL_VARS.SHIP_hull < 0)
				{
					GLOBAL_VARS.SHIP_hull = 0;
				}
			}
			// At hull 0.1 or less the ship is destroyed: every cargo and module list is emptied
			// and youDie runs to completion before this coroutine ends.
			if (GLOBAL_VARS.SHIP_hull <= 0.1f)
			{
				GameObject tmp_explosion = (GameObject)Instantiate(small_explosion_0, gameObject.transform.position, Quaternion.identity);
				GLOBAL_VARS.SHIP_status = "Your ship has been destroyed!";
				GLOBAL_VARS.SHIP_docked = true;
				GLOBAL_VARS.CARGO_class.Clear();
				GLOBAL_VARS.CARGO_name.Clear();
				GLOBAL_VARS.CARGO_type.Clear();
				GLOBAL_VARS.CARGO_price.Clear();
				GLOBAL_VARS.CARGO_qty.Clear();
				GLOBAL_VARS.CARGO_desc.Clear();
				GLOBAL_VARS.CARGO_sprite.Clear();
				GLOBAL_VARS.MODULE_id.Clear();
				GLOBAL_VARS.MODULE_type.Clear();
				GLOBAL_VARS.MODULE_class.Clear();
				GLOBAL_VARS.MODULE_name.Clear();
				GLOBAL_VARS.MODULE_sprite.Clear();
				GLOBAL_VARS.MODULE_state.Clear();
				GLOBAL_VARS.MODULE_installed.Clear();
				GLOBAL_VARS.MODULE_prefab_is_live.Clear();
				GLOBAL_VARS.MODULE_energy_use.Clear();
				GLOBAL_VARS.MODULE_strength.Clear();
				GLOBAL_VARS.MODULE_special.Clear();
				GLOBAL_VARS.MODULE_price.Clear();
				GLOBAL_VARS.MODULE_desc.Clear();
				GLOBAL_VARS.MODULE_charge.Clear();
				yield return StartCoroutine(youDie());
			}
		}
	}
	
	/// <summary>
	/// Setting PLAYER_alive to false stops the flight logic in Update. Zero scale hides the ship,
	/// and after 2.5 seconds the "grave" scene loads.
	/// </summary>
	public virtual IEnumerator youDie()
	{
		GLOBAL_VARS.PLAYER_alive = false;
		transform.localScale = new Vector3(0,0,0);
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel("grave");
	}
	
	public virtual void Main()
	{
	}
}
