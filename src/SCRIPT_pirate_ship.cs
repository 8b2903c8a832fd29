/*
 * Runs one pirate ship. Start fills its stats from the GLOBAL_VARS pirate tables at row SHIP_id,
 * adjusted by GENERATOR strength options and a boss flag. Update then drives the engines, shield
 * flash, throttle and steering every frame while the player is alive and undocked. Within engage
 * range of the player ship, the ship closes in and fires bullets, missiles and bombs on timers
 * counted in frames; once within lock range it breaks away on a random heading and returns after
 * passing twice that range. Out of range, it drifts back around its patrol rally point. takeDamage
 * and pirateDie pay rewards, spawn drops and destroy the ship once, guarded by pirate_dying.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Array = System.Array;

[Serializable]
public class SCRIPT_pirate_ship : MonoBehaviour
{
    public AudioClip engine_clip;

    public AudioClip shield_clip;

    public AudioClip laser_clip;

    /// <summary>
    /// AddAudio creates this in Awake, so any value assigned in the Inspector is replaced.
    /// </summary>
    public AudioSource engine_sound;

    public AudioSource shield_sound;

    public AudioSource laser_sound;

    public TrailRenderer engine_trail_1;

    public ParticleSystem engine_thrust_1;

    public ParticleSystem engine_thrust_2;

    public LensFlare engine_flare_1;

    public GameObject shield_sphere;

    /// <summary>
    /// Shield flash strength. A hit or a click sets it to 0.5, and Update fades it. Update uses it
    /// both as the sphere's alpha and as the amount the sphere is shrunk by.
    /// </summary>
    public float shield_is_hit;

    public GameObject small_explosion_0;

    public GameObject crate_0;

    public GameObject missile_1;

    public GameObject bullet_1;

    public GameObject emp_bomb;

    public GameObject magweb_bomb;

    /// <summary>
    /// Row used for every DB_SHIP_pirate table lookup; Start caps it at 9.
    /// </summary>
    public int SHIP_id;

    public string SHIP_name;

    public string SHIP_type;

    /// <summary>
    /// Actual speed, moved toward SHIP_set_speed by SHIP_acceleration each frame and clamped to
    /// 0..SHIP_speed_max.
    /// </summary>
    public float SHIP_speed;

    /// <summary>
    /// Throttle target. It is raised while approaching the player and capped at SHIP_speed_max in
    /// Update.
    /// </summary>
    public float SHIP_set_speed;

    public float SHIP_speed_max;

    /// <summary>
    /// Guns fire within this distance. Half of it gates the EMP bomb, a third of it gates the
    /// magweb bomb, and twice it ends a retreat.
    /// </summary>
    public float SHIP_lock_range;

    public float SHIP_acceleration;

    public float SHIP_brakes;

    public float SHIP_damage;

    public float SHIP_turn_speed;

    public float SHIP_turning_xaxis;

    public float SHIP_turning_yaxis;

    /// <summary>
    /// Holds a fresh 0–100 roll each frame; a roll at or below 0.1 picks new random turn rates.
    /// </summary>
    public float SHIP_turn_wobble;

    /// <summary>
    /// True while the ship is breaking away from the player; it stops turning toward the player
    /// until the distance exceeds twice the lock range.
    /// </summary>
    public bool SHIP_retreat;

    /// <summary>
    /// Distance to the player ship, refreshed only while a player ship exists, so otherwise it
    /// keeps its last value.
    /// </summary>
    public float SHIP_target_distance;

    public float SHIP_engage_range;

    public float SHIP_patrol_range;

    public float SHIP_patrol_distance;

    public float SHIP_health_max;

    public float SHIP_health;

    public int SHIP_sprite;

    /// <summary>
    /// Read in Start, so it must be set before Start runs. A boss keeps its preset name and gets
    /// tripled damage and health, doubled table speed and missiles enabled.
    /// </summary>
    public bool SHIP_isboss;

    public bool SHIP_missiles;

    public int SHIP_number_of_missiles;

    /// <summary>
    /// Counted down by 0.01 per combat frame, not by elapsed time; a missile can fire only once
    /// this is below zero.
    /// </summary>
    public float SHIP_missile_reload;

    /// <summary>
    /// Start leaves this flag as assigned; EMP bombs are dropped only when it is true.
    /// </summary>
    public bool SHIP_emp_bomb;

    public int SHIP_number_of_emp;

    public float SHIP_emp_reload;

    /// <summary>
    /// Start leaves this flag as assigned; magweb bombs are dropped only when it is true.
    /// </summary>
    public bool SHIP_magweb_bomb;

    public int SHIP_number_of_magweb;

    public float SHIP_magweb_reload;

    /// <summary>
    /// Camera distance, used to dim the engine flare as the ship gets farther away.
    /// </summary>
    public float CAM_distance;

    public GameObject PLAYER_ship;

    public bool missiles_on;

    public bool laser_on;

    public bool gun_on;

    /// <summary>
    /// Grows by 0.01 per combat frame; a bullet fires once it passes gun_fire_rate, and the timer
    /// then resets to zero.
    /// </summary>
    public float gun_timer;

    public float gun_fire_rate;

    public Vector3 laser_gun_position;

    public Vector3 laser_target_position;

    /// <summary>
    /// Makes the hover sound play once per hover; OnMouseExit clears it.
    /// </summary>
    public bool mouse_over_sound_state;

    /// <summary>
    /// Makes the click sound play once; nothing in this class sets it back to false.
    /// </summary>
    public bool mouse_click_sound_state;

    /// <summary>
    /// Patrol centre. It is left at its assigned value, which is (0,0,0) for an unset field.
    /// </summary>
    public Vector3 SHIP_patrol_rally;

    public GUISkin customSkin;

    /// <summary>
    /// Set by pirateDie so the kill count, rewards and drops happen only once.
    /// </summary>
    public bool pirate_dying;

    /// <summary>
    /// Adds a new AudioSource on each call, so each call gives a separate source. It applies the
    /// clip, looping, play-on-awake flag and volume, then returns the source.
    /// </summary>
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        var newAudio = (AudioSource) (object) gameObject.AddComponent(typeof(AudioSource));
        newAudio.clip = clip;
        newAudio.loop = loop;
        newAudio.playOnAwake = playAwake;
        newAudio.volume = vol;
        return newAudio;
    }

    public void Awake()
    {
        // The engine source loops and plays on awake; the shield and laser sources stay silent
        // until Play is called.
        engine_sound = AddAudio(engine_clip, true, true, 1);
        shield_sound = AddAudio(shield_clip, false, false, 1);
        laser_sound = AddAudio(laser_clip, false, false, 1);
        // Keeps the ship's GameObject alive when a new scene is loaded.
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }

    public void Start()
    {
        // Tints every child renderer red. Reading .material gives each renderer its own material
        // instance, so shared materials keep their color.
        var componentsInChildren = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < componentsInChildren.Length; i++) {
            componentsInChildren[i].material.color = new Color(1f, 0.2f, 0.2f, 1f);
        }
        // Caps the table row so every DB_SHIP_pirate lookup below uses an index of at most 9.
        if (SHIP_id > 9)
            SHIP_id = 9;
        // Engines start dark; Update switches them on from the throttle.
        engine_thrust_1.enableEmission = false;
        engine_thrust_2.enableEmission = false;
        engine_flare_1.enabled = false;
        // The shield starts fully transparent; only shield_is_hit raises its alpha.
        var color = shield_sphere.renderer.material.color;
        color.a = 0;
        shield_sphere.renderer.material.color = color;
        PLAYER_ship = GLOBAL_VARS.PLAYER_ship;
        SHIP_type = "Pirate";
        SHIP_speed = 0f;
        // Table entries are untyped objects, so the addition is resolved at run time and the
        // result unboxed to float. For example, a table speed of 3 with genopt_pirate_speed 1
        // gives 4.
        SHIP_speed_max = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition",
                                                                                          GLOBAL_VARS
                                                                                              .
                                                                                              DB_SHIP_pirate_speed
                                                                                              [
                                                                                                  SHIP_id],
                                                                                          GENERATOR
                                                                                              .genopt_pirate_speed));
        // The throttle target starts at full, while SHIP_speed starts at 0 and ramps up 0.01 per
        // frame.
        SHIP_set_speed = SHIP_speed_max;
        SHIP_lock_range = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition",
                                                                                           GLOBAL_VARS
                                                                                               .
                                                                                               DB_SHIP_pirate_range
                                                                                               [
                                                                                                   SHIP_id],
                                                                                           GENERATOR
                                                                                               .genopt_pirate_strength));
        SHIP_acceleration = 0.01f;
        SHIP_brakes = 0.02f;
        // Turn speed is read from the DB_SHIP_pirate_brakes table, while SHIP_brakes is a fixed
        // 0.02.
        SHIP_turn_speed = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_brakes[SHIP_id]);
        SHIP_turning_xaxis = 0.1f;
        SHIP_turning_yaxis = 0.1f;
        SHIP_turn_wobble = 0.1f;
        SHIP_retreat = false;
        SHIP_target_distance = 0f;
        // Both ranges grow with the map: map 0 gives 10, and map 2 gives 30.
        SHIP_engage_range = (GLOBAL_VARS.PLAYER_map_id + 1)*10;
        SHIP_patrol_range = (GLOBAL_VARS.PLAYER_map_id + 1)*10;
        SHIP_patrol_distance = 50f;
        SHIP_health_max = RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_SHIP_pirate_health[SHIP_id]);
        SHIP_health = SHIP_health_max;
        SHIP_sprite = RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_pirate_sprite[SHIP_id]);
        SHIP_missiles = RuntimeServices.UnboxBoolean(GLOBAL_VARS.DB_SHIP_pirate_missiles[SHIP_id]);
        // Random.Range with ints excludes the upper bound, so this gives 5 to 49 missiles plus the
        // strength option; the first reload is 2 or 3.
        SHIP_number_of_missiles = UnityEngine.Random.Range(5, 50) + GENERATOR.genopt_pirate_strength;
        SHIP_missile_reload = UnityEngine.Random.Range(2, 4);
        // Strength lowers the EMP and magweb counts and their first reload timers. With strength
        // 10, the first EMP reload is 20 to 49.
        SHIP_number_of_emp = UnityEngine.Random.Range(30, 60) - GENERATOR.genopt_pirate_strength;
        SHIP_emp_reload = UnityEngine.Random.Range(30, 60) - GENERATOR.genopt_pirate_strength;
        SHIP_number_of_magweb = UnityEngine.Random.Range(60, 120) - GENERATOR.genopt_pirate_strength;
        SHIP_magweb_reload = UnityEngine.Random.Range(60, 120) - GENERATOR.genopt_pirate_strength;
        // Table damage plus five per strength point. For example, table 20 with strength 2 gives
        // 30, and a boss then triples it to 90.
        SHIP_damage = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition",
                                                                                        GLOBAL_VARS
                                                                                            .DB_SHIP_pirate_damage
                                                                                            [SHIP_id],
                                                                                        GENERATOR.
                                                                                            genopt_pirate_strength*5));
        gun_fire_rate = 0.5f;
        // A boss keeps whatever SHIP_name it already has.
        if (!SHIP_isboss) {
            SHIP_name =
               (string)
               RuntimeServices.Coerce(GLOBAL_VARS.DB_SHIP_pirate_name[SHIP_id], typeof(string));
        }
        if (SHIP_isboss) {
            SHIP_missiles = true;
            SHIP_missile_reload = UnityEngine.Random.Range(2, 4);
            SHIP_damage *= 3;
            SHIP_engage_range *= 1.25f;
            // Health and top speed are rebuilt from the raw table values, so a boss's speed skips
            // the GENERATOR bonus. A table speed of 3 gives 6.
            SHIP_health_max = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply",
                                                                                               GLOBAL_VARS
                                                                                                   .
                                                                                                   DB_SHIP_pirate_health
                                                                                                   [
                                                                                                       SHIP_id],
                                                                                               3));
            SHIP_health = SHIP_health_max;
            SHIP_speed_max = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply",
                                                                                              GLOBAL_VARS
                                                                                                  .
                                                                                                  DB_SHIP_pirate_speed
                                                                                                  [
                                                                                                      SHIP_id],
                                                                                              2));
            SHIP_set_speed = SHIP_speed_max;
        }
    }

    public void Update()
    {
        // With the player dead or docked, the else branch below freezes the ship instead.
        if (GLOBAL_VARS.PLAYER_alive && !GLOBAL_VARS.SHIP_docked) {
            PLAYER_ship = GLOBAL_VARS.PLAYER_ship;
            // Volume and pitch follow the speed ratio: at half speed, volume is 0.5 and pitch is
            // 3.5.
            engine_sound.volume = SHIP_speed/SHIP_speed_max;
            engine_sound.pitch = SHIP_speed/SHIP_speed_max + 3;
            CAM_distance = Vector3.Distance(transform.position, GLOBAL_VARS.CAM_position);
            // At full speed and 10 units from the camera, the speed term is 1*0.2/1 = 0.2. It
            // halves at 20 units, and 0.01 is added per unit of GLOBAL_VARS.SHIP_id.
            engine_flare_1.brightness = SHIP_speed/SHIP_speed_max*0.2f/(CAM_distance*0.1f) +
                                        GLOBAL_VARS.SHIP_id*0.01f;
            // Trail length follows speed: at speed 2 the trail lasts 10 seconds.
            engine_trail_1.time = SHIP_speed*5;
            // Thrust particles and the flare follow the throttle target, not the actual speed, so
            // they light up while the ship is still accelerating from 0.
            if (SHIP_set_speed > 0) {
                engine_thrust_1.enableEmission = true;
                engine_thrust_2.enableEmission = true;
                engine_flare_1.enabled = true;
            } else {
                engine_thrust_1.enableEmission = false;
                engine_thrust_2.enableEmission = false;
                engine_flare_1.enabled = false;
            }
            shield_sphere.transform.Rotate(5, 5, 5);
            // From a 0.5 flash, each frame subtracts 0.03 until the value is 0.01 or less. That
            // takes 17 frames, so the fade ends at about -0.01.
            if (shield_is_hit > 0.01f)
                shield_is_hit -= 0.03f;
            var color2 = shield_sphere.renderer.material.color;
            color2.a = shield_is_hit;
            shield_sphere.renderer.material.color = color2;
            // At a 0.5 flash the sphere is half size and half opaque; it grows back to full size
            // as it fades.
            shield_sphere.transform.localScale = new Vector3(1 - shield_is_hit, 1 - shield_is_hit, 1 - shield_is_hit);
            // Speed steps 0.01 per frame toward the throttle, then speed and throttle are both
            // clamped to 0..SHIP_speed_max.
            if (SHIP_speed < SHIP_set_speed)
                SHIP_speed += SHIP_acceleration;
            if (SHIP_speed > SHIP_set_speed)
                SHIP_speed -= SHIP_acceleration;
            if (SHIP_speed > SHIP_speed_max)
                SHIP_speed = SHIP_speed_max;
            if (SHIP_speed < 0f)
                SHIP_speed = 0f;
            if (SHIP_set_speed > SHIP_speed_max)
                SHIP_set_speed = SHIP_speed_max;
            // Velocity is set directly each frame, so any other change to the rigidbody's velocity
            // is replaced on the next frame.
            rigidbody.velocity = transform.forward*SHIP_speed;
            // A roll of at most 0.1 out of 0–100 happens about once in a thousand frames, giving
            // new random turn rates.
            SHIP_turn_wobble = UnityEngine.Random.Range(0f, 100f);
            if (SHIP_turn_wobble <= 0.1f) {
                SHIP_turning_xaxis = UnityEngine.Random.Range(SHIP_turn_speed*-1, SHIP_turn_speed);
                SHIP_turning_yaxis = UnityEngine.Random.Range(SHIP_turn_speed*-1, SHIP_turn_speed);
            }
            // Turn rates are clamped to ±0.5 degrees per frame.
            if (SHIP_turning_xaxis < -0.5f)
                SHIP_turning_xaxis = -0.5f;
            if (SHIP_turning_yaxis < -0.5f)
                SHIP_turning_yaxis = -0.5f;
            if (SHIP_turning_xaxis > 0.5f)
                SHIP_turning_xaxis = 0.5f;
            if (SHIP_turning_yaxis > 0.5f)
                SHIP_turning_yaxis = 0.5f;
            // Each turn rate then drifts 0.001 per frame toward zero, so a 0.5 turn dies out over
            // about 500 frames.
            if (SHIP_turning_xaxis < 0f)
                SHIP_turning_xaxis += 0.001f;
            if (SHIP_turning_xaxis > 0f)
                SHIP_turning_xaxis -= 0.001f;
            if (SHIP_turning_yaxis < 0f)
                SHIP_turning_yaxis += 0.001f;
            if (SHIP_turning_yaxis > 0f)
                SHIP_turning_yaxis -= 0.001f;
            // Yaw and pitch are applied as separate local rotations.
            transform.Rotate(0, SHIP_turning_xaxis, 0);
            transform.Rotate(SHIP_turning_yaxis, 0, 0);
            if (PLAYER_ship)
                SHIP_target_distance = Vector3.Distance(transform.position, PLAYER_ship.transform.position);
            // Combat runs only when a player ship exists, is inside engage range and the player is
            // not at peace; otherwise the ship patrols.
            if (PLAYER_ship && SHIP_target_distance < SHIP_engage_range && !GLOBAL_VARS.PLAYER_peace) {
                // Timers count frames, not seconds: at 0.01 per frame, a reload of 2 lasts about
                // 200 combat frames.
                SHIP_missile_reload -= 0.01f;
                SHIP_emp_reload -= 0.01f;
                SHIP_magweb_reload -= 0.01f;
                gun_timer += 0.01f;
                // The ship speeds up toward the player until it is within one unit inside lock
                // range.
                if (!SHIP_retreat && SHIP_target_distance > SHIP_lock_range - 1)
                    SHIP_set_speed += SHIP_acceleration;
                // A retreat ends once the distance passes twice the lock range, and the approach
                // resumes.
                if (SHIP_retreat && SHIP_target_distance > SHIP_lock_range*2) {
                    SHIP_retreat = false;
                    SHIP_set_speed += SHIP_acceleration;
                }
                // Once close, the ship picks a random heading and starts a retreat, which stops
                // the turn toward the player below.
                if (!SHIP_retreat && SHIP_target_distance <= SHIP_lock_range - 1 && SHIP_set_speed >= 0) {
                    SHIP_turning_xaxis = UnityEngine.Random.Range(SHIP_turn_speed*-1, SHIP_turn_speed*1);
                    SHIP_turning_yaxis = UnityEngine.Random.Range(SHIP_turn_speed*-1, SHIP_turn_speed*1);
                    SHIP_retreat = true;
                }
                // The laser is flagged on within lock range, with both endpoints offset slightly
                // from the two ships' positions.
                if (SHIP_target_distance <= SHIP_lock_range) {
                    laser_on = true;
                    laser_gun_position = new Vector3(transform.position.x + 0.02f, transform.position.y - 0.1f,
                                                     transform.position.z);
                    laser_target_position = new Vector3(PLAYER_ship.transform.position.x,
                                                        PLAYER_ship.transform.position.y,
                                                        PLAYER_ship.transform.position.z + 0.02f);
                } else
                    laser_on = false;
                // A bullet fires roughly every 50 combat frames. It is marked as fired by a
                // pirate, aims at the player and carries 10% of SHIP_damage.
                if (SHIP_target_distance <= SHIP_lock_range && gun_timer > gun_fire_rate) {
                    gun_timer = 0f;
                    var bullet = (GameObject) (object) UnityEngine.Object.Instantiate(bullet_1, transform.position,
                                                                                      Quaternion.identity);
                    var bulletScript = (SCRIPT_bullet_0) (object) bullet.GetComponent(typeof(SCRIPT_bullet_0));
                    bulletScript.pirate = true;
                    bulletScript.target = GLOBAL_VARS.PLAYER_ship;
                    bulletScript.damage = SHIP_damage*0.1f;
                }
                // Missiles carry the full SHIP_damage and need the missile flag, stock left and an
                // expired reload.
                if (SHIP_target_distance <= SHIP_lock_range && SHIP_missiles && SHIP_number_of_missiles > 0 &&
                    SHIP_missile_reload < 0) {
                    // The next reload is 2 to 9, which is about 200 to 900 combat frames.
                    SHIP_missile_reload = UnityEngine.Random.Range(2, 10);
                    SHIP_number_of_missiles--;
                    var missile = (GameObject) (object) UnityEngine.Object.Instantiate(missile_1, transform.position,
                                                                                       Quaternion.identity);
                    var missileScript = (SCRIPT_missile_0) (object) missile.GetComponent(typeof(SCRIPT_missile_0));
                    missileScript.damage = SHIP_damage;
                    missileScript.target = GLOBAL_VARS.PLAYER_ship;
                }
                // EMP bombs need half the lock range, are spawned at the player's position and
                // carry 1% of SHIP_damage.
                if (SHIP_target_distance <= SHIP_lock_range/2 && SHIP_emp_bomb && SHIP_number_of_emp > 0 &&
                    SHIP_emp_reload < 0) {
                    SHIP_emp_reload = UnityEngine.Random.Range(30, 60);
                    SHIP_number_of_emp--;
                    var emp = (GameObject) (object) UnityEngine.Object.Instantiate(emp_bomb,
                                                                                   PLAYER_ship.transform.position,
                                                                                   Quaternion.identity);
                    ((SCRIPT_emp_bomb) (object) emp.GetComponent(typeof(SCRIPT_emp_bomb))).damage = SHIP_damage*0.01f;
                }
                // Magweb bombs need a third of the lock range, are spawned on the player and carry
                // 1% of SHIP_damage.
                if (SHIP_target_distance <= SHIP_lock_range/3 && SHIP_magweb_bomb && SHIP_number_of_magweb > 0 &&
                    SHIP_magweb_reload < 0) {
                    SHIP_magweb_reload = UnityEngine.Random.Range(60, 120);
                    SHIP_number_of_magweb--;
                    var magweb = (GameObject) (object) UnityEngine.Object.Instantiate(magweb_bomb,
                                                                                      PLAYER_ship.transform.position,
                                                                                      Quaternion.identity);
                    ((SCRIPT_magweb) (object) magweb.GetComponent(typeof(SCRIPT_magweb))).damage = SHIP_damage*0.01f;
                }
                if (!SHIP_retreat) {
                    // The ship eases toward facing the player at a rate scaled by SHIP_turn_speed
                    // and the frame time.
                    var lookRotation = Quaternion.LookRotation(PLAYER_ship.transform.position - transform.position);
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation,
                                                          Time.deltaTime*SHIP_turn_speed);
                }
            } else {
                // Patrol only steers when the ship is farther than SHIP_patrol_range from the
                // rally point.
                SHIP_patrol_distance = Vector3.Distance(transform.position, SHIP_patrol_rally);
                if (SHIP_patrol_distance > SHIP_patrol_range) {
                    // A new random point is drawn every frame while the ship is outside range, so
                    // the heading eases toward a shifting point. With range 10 and the rally at
                    // the origin, each coordinate lies between -10 and 10.
                    var patrolX = UnityEngine.Random.Range(SHIP_patrol_range*-1, SHIP_patrol_range) +
                                   SHIP_patrol_rally.x;
                    var patrolY = UnityEngine.Random.Range(SHIP_patrol_range*-1, SHIP_patrol_range) +
                                   SHIP_patrol_rally.y;
                    var patrolZ = UnityEngine.Random.Range(SHIP_patrol_range*-1, SHIP_patrol_range) +
                                   SHIP_patrol_rally.z;
                    var rotation =
                        Quaternion.LookRotation(new Vector3(patrolX, patrolY, patrolZ) - transform.position);
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotation,
                                                          Time.deltaTime*SHIP_turn_speed);
                }
            }
        } else {
            // The ship is frozen with engines dark and weapons off. SHIP_set_speed is kept, so it
            // ramps back up when play resumes.
            engine_thrust_1.enableEmission = false;
            engine_thrust_2.enableEmission = false;
            engine_flare_1.enabled = false;
            SHIP_speed = 0f;
            rigidbody.velocity = Vector3.zero;
            laser_on = false;
            gun_on = false;
        }
    }

    public void OnMouseDown()
    {
        // Clicking makes this ship the selected target and copies its id, sprite, name and type
        // into GLOBAL_VARS.
        GLOBAL_VARS.TARGET = transform.gameObject;
        // The click sound plays only if a sound exists and this ship has not played it before; it
        // is silent while sound effects are off, but the flag is still set.
        if (!mouse_click_sound_state
            && GLOBAL_GUI.mouse_click_sound) {
            if (GLOBAL_MUSIC.sound_fx_state)
                GLOBAL_GUI.mouse_click_sound.Play();
            mouse_click_sound_state = true;
        }
        GLOBAL_VARS.TARGET_id = SHIP_id;
        GLOBAL_VARS.TARGET_sprite = RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_pirate_sprite[SHIP_id]);
        GLOBAL_VARS.TARGET_name = SHIP_name;
        GLOBAL_VARS.TARGET_type = SHIP_type;
        // Sets the global throttle target to the global top speed.
        GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
        // The click also flashes the shield.
        shield_is_hit = 0.5f;
    }

    public void OnMouseOver()
    {
        // The hover label is skipped while the right mouse button is flagged as held by
        // SCRIPT_camera.
        if (!SCRIPT_camera.mouseClicked_right) {
            GLOBAL_VARS.MO_TARGET = transform.gameObject;
            // The label is the name, a space, the health, " / " and the maximum health, both
            // passed through parseInt.
            GLOBAL_VARS.MO_TARGET_name =
                RuntimeServices.op_Addition(
                                           RuntimeServices.op_Addition(
                                                                      RuntimeServices.op_Addition(
                                                                                                 RuntimeServices.
                                                                                                     op_Addition(
                                                                                                                SHIP_name,
                                                                                                                " "),
                                                                                                 UnityScript.Lang.
                                                                                                     UnityBuiltins.
                                                                                                     parseInt(
                                                                                                             SHIP_health)),
                                                                      " / "),
                                           UnityScript.Lang.UnityBuiltins.parseInt(SHIP_health_max));
            // The hover sound plays once per hover and is re-armed by OnMouseExit.
            if (!mouse_over_sound_state
                && GLOBAL_GUI.mouse_over_sound) {
                if (GLOBAL_MUSIC.sound_fx_state)
                    GLOBAL_GUI.mouse_over_sound.Play();
                mouse_over_sound_state = true;
            }
        }
    }

    public void OnMouseExit()
    {
        GLOBAL_VARS.MO_TARGET = null;
        // Resetting the flag lets the next hover play its sound again.
        mouse_over_sound_state = false;
        UnityEngine.Object.Destroy(GLOBAL_VARS.MO_TARGET);
    }

    public void OnTriggerEnter(Collider collide_object)
    {
        // Touching another pirate, an asteroid, a station or the player throws the ship onto a
        // random turn of up to twice its turn speed.
        if (collide_object.gameObject.tag == "PIRATE" || collide_object.gameObject.tag == "ASTEROID"
            || collide_object.gameObject.tag == "STATION" || collide_object.gameObject.tag == "PLAYER") {
            SHIP_turning_xaxis = UnityEngine.Random.Range(SHIP_turn_speed*-2, SHIP_turn_speed*2);
            SHIP_turning_yaxis = UnityEngine.Random.Range(SHIP_turn_speed*-2, SHIP_turn_speed*2);
            // Dividing by 1.02 trims speed by about 2%: speed 2 becomes about 1.96.
            SHIP_speed /= 1 + SHIP_brakes;
        }
    }

    public virtual void takeDamage(float damage)
    {
        // Health is reduced only while above zero and is clamped at 0, so damage never takes it
        // negative.
        if (SHIP_health > 0) {
            SHIP_health -= damage;
            shield_is_hit = 0.5f;
            // The shield sound plays only while sound effects are on; the flash happens either
            // way.
            if (GLOBAL_MUSIC.sound_fx_state)
                shield_sound.Play();
            if (SHIP_health < 0)
                SHIP_health = 0;
        }
        // The death branch runs once per ship; pirateDie sets pirate_dying.
        if (SHIP_health <= 0
            && !pirate_dying) {
            if (SHIP_isboss) {
                // A boss grants a rare module, raises the highest-boss stat and pays (map + 1) ×
                // 2500: map 1 pays 5000.
                GENERATOR.getRareModule(GLOBAL_VARS.PLAYER_map_id);
                if (GLOBAL_VARS.PLAYER_map_id + 1 > GLOBAL_VARS.STATS_Highest_boss_commander_destroyed)
                    GLOBAL_VARS.STATS_Highest_boss_commander_destroyed = GLOBAL_VARS.PLAYER_map_id + 1;
                GLOBAL_VARS.STATS_Total_commanders_destroyed++;
                var reward = (GLOBAL_VARS.PLAYER_map_id + 1)*2500;
                GLOBAL_VARS.PLAYER_credits += reward;
                GLOBAL_VARS.STATS_Total_credits_earned += reward;
                // Title, description and sprite are pushed onto three stacks in the same order, so
                // they stay matched as one pop-up.
                GLOBAL_VARS.PU_pop_up_box_title.Push(RuntimeServices.op_Addition(
                                                                                RuntimeServices.
                                                                                    op_Addition(
                                                                                               "Level ",
                                                                                               GLOBAL_VARS
                                                                                                   .
                                                                                                   PLAYER_map_id + 1),
                                                                                " Officer has been defeated!"));
                GLOBAL_VARS.PU_pop_up_box_desc.Push(RuntimeServices.op_Addition(
                                                                               RuntimeServices.op_Addition(
                                                                                                          RuntimeServices
                                                                                                              .
                                                                                                              op_Addition(
                                                                                                                         RuntimeServices
                                                                                                                             .
                                                                                                                             op_Addition(
                                                                                                                                        RuntimeServices
                                                                                                                                            .
                                                                                                                                            op_Addition(
                                                                                                                                                       RuntimeServices
                                                                                                                                                           .
                                                                                                                                                           op_Addition(
                                                                                                                                                                      "<color='#FFFFFFff'><size='11'>The level ",
                                                                                                                                                                      GLOBAL_VARS
                                                                                                                                                                          .
                                                                                                                                                                          PLAYER_map_id +
                                                                                                                                                                      1),
                                                                                                                                            " Officer has been destroyed. You have gained an additional $"),
                                                                                                                         reward),
                                                                                                              " credits for dispatching this menace of the "),
                                                                                           GLOBAL_VARS
                                                                                               .
                                                                                               PLAYER_map_name),
                                                                               " sector. The local inmates will forever be in your debt.</size></color>"));
                GLOBAL_VARS.PU_pop_up_box_sprite.Push(126);
            } else
                GLOBAL_VARS.getBounty(SHIP_id, SHIP_id + GLOBAL_VARS.PLAYER_map_id);
            // Spawns an explosion at the ship's pose and a crate at its position before the ship
            // is removed.
            UnityEngine.Object.Instantiate(small_explosion_0,
                                           base.gameObject.transform
                                               .
                                               position,
                                           base.gameObject.transform
                                               .
                                               rotation);
            UnityEngine.Object.Instantiate(crate_0, transform.position, Quaternion.identity);
            pirateDie();
        }
    }

    /// <summary>
    /// Counts the kill and destroys the GameObject only on the first call; Unity destroys it at the
    /// end of the frame. The flag is set on every call.
    /// </summary>
    public virtual void pirateDie()
    {
        if (!pirate_dying) {
            GLOBAL_VARS.STATS_Total_pirates_killed++;
            UnityEngine.Object.Destroy(gameObject);
        }
        pirate_dying = true;
    }

    public new void Main()
    {}
}
