/*
 * Gives a persistent asteroid its catalogue data from the global tables indexed by ASTEROID_id and
 * shows it in play. Start pulls name, price, description and sprite and rolls a random resource
 * (RU) amount. Update spins the asteroid and eases its scale toward a size set by the remaining
 * RU. Mouse handlers publish the asteroid as the clicked or hovered target in GLOBAL_VARS for the
 * rest of the game to read.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SCRIPT_asteroid : MonoBehaviour
{
	public int ASTEROID_id;
	public string ASTEROID_name = "Vero Talmin";
	public string ASTEROID_type = "Asteroid";
	public float ASTEROID_price;
	public float ASTEROID_RUvalue_max;
	/// <summary>
	/// Current resource amount; Update sizes the asteroid from it, and the hover label shows it
	/// against ASTEROID_RUvalue_max.
	/// </summary>
	public float ASTEROID_RUvalue;
	public float ASTEROID_rotation_speed;
	public string ASTEROID_desc = string.Empty;
	public int ASTEROID_sprite;
	public float ASTEROID_orbit_speed;
	public float ASTEROID_dist_to_center;
	public System.Type ASTEROID_texture = typeof(Texture);
	public UnityEngine.Vector3 ASTEROID_rally;
	
	/// <summary>
	/// Latches so the hover and click sounds play once, not every frame the mouse stays; the hover
	/// latch is reset in OnMouseExit.
	/// </summary>
	public bool mouse_over_asteroid_sound_state;
	public bool mouse_click_asteroid_sound_state;

	/// <summary>
	/// Awake is called when the script instance is being loaded.
	/// </summary>
	public virtual void  Awake()
	{
		// Keeps the asteroid alive across scene loads, so its Update checks the loaded level
		// before animating.
		DontDestroyOnLoad(transform.gameObject);
	}

	/// <summary>
	/// Start is called on the frame when a script is enabled just before
	/// any of the Update methods is called the first time.
	/// </summary>
	public virtual void  Start()
	{
		// ASTEROID_id must be a valid index into every DB_ASTEROID table read here.
		ASTEROID_name = GLOBAL_VARS.DB_ASTEROID_name[ASTEROID_id] as string;
		ASTEROID_price = RuntimeServices.UnboxSingle((object)GLOBAL_VARS.DB_ASTEROID_price[ASTEROID_id]);
		// The upper bound grows with the generator's rock-size option, so a larger option allows
		// richer asteroids.
		ASTEROID_RUvalue_max = Random.Range(100, 200 + 100 * GENERATOR.genopt_rocks_size);
		ASTEROID_RUvalue = ASTEROID_RUvalue_max;
		ASTEROID_desc = GLOBAL_VARS.DB_ASTEROID_desc[ASTEROID_id] as string;
		ASTEROID_sprite = RuntimeServices.UnboxInt32((object)GLOBAL_VARS.DB_ASTEROID_sprite[ASTEROID_id]);
		ASTEROID_rotation_speed = Random.Range(-0.1f, 0.1f);
		// Recorded once from the starting position, so later movement does not change it.
		ASTEROID_dist_to_center = Vector3.Distance(transform.position, ASTEROID_rally);
	}

	/// <summary>
	/// Update is called every frame, if the MonoBehaviour is enabled.
	/// </summary>
	public virtual void  Update()
	{
		if (GLOBAL_VARS.PLAYER_alive && Application.loadedLevelName == "game")
		{
			transform.Rotate(ASTEROID_rotation_speed, ASTEROID_rotation_speed, ASTEROID_rotation_speed);
			float _d;
			// Target scale is a quarter of the RU amount; each frame closes 5% of the gap, e.g. RU
			// 160 gives target 40, and scale 20 becomes 20 + 20 * 0.05 = 21.
			_d = ASTEROID_RUvalue * 0.25f;
			float _s;
			_s = transform.localScale.x;
			transform.localScale = new Vector3(_s + (_d - _s) * 0.05f, _s + (_d - _s) * 0.05f, _s + (_d - _s) * 0.05f);
		}
	}

	public virtual void  OnMouseDown()
	{
		GLOBAL_VARS.TARGET = gameObject;
		if (!mouse_click_asteroid_sound_state && ((UnityEngine.Object)GLOBAL_GUI.mouse_click_sound) != null)
		{
			if (!GLOBAL_MUSIC.sound_fx_state)
			{
				GLOBAL_GUI.mouse_click_sound.Play();
			}
			mouse_click_asteroid_sound_state = true;
		}
		GLOBAL_VARS.TARGET_id = ASTEROID_id;
		GLOBAL_VARS.TARGET_sprite = RuntimeServices.UnboxInt32((object)GLOBAL_VARS.DB_ASTEROID_sprite[ASTEROID_id]);
		GLOBAL_VARS.TARGET_name = ASTEROID_name;
		GLOBAL_VARS.TARGET_type = ASTEROID_type;
		GLOBAL_VARS.TARGET_orbit_speed = ASTEROID_orbit_speed;
		// Selecting an asteroid also sets the ship's desired speed to its maximum.
		GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
	}

	public virtual void  OnMouseOver()
	{
		// Hover is ignored while the right mouse button is held.
		if (!SCRIPT_camera.mouseClicked_right)
		{
			GLOBAL_VARS.MO_TARGET = gameObject;
			// Label reads like "Name 150 / 200"; parseInt drops the fractions of both RU values.
			GLOBAL_VARS.MO_TARGET_name = ASTEROID_name + " " + UnityBuiltins.parseInt(ASTEROID_RUvalue) + " / " + UnityBuiltins.parseInt(ASTEROID_RUvalue_max);
			if (!mouse_over_asteroid_sound_state && ((UnityEngine.Object)GLOBAL_GUI.mouse_over_sound) != null)
			{
				if (!GLOBAL_MUSIC.sound_fx_state)
				{
					GLOBAL_GUI.mouse_over_sound.Play();
				}
				mouse_over_asteroid_sound_state = true;
			}
		}
	}

	public virtual void  OnMouseExit()
	{
		GLOBAL_VARS.MO_TARGET = null;
		// Re-arms the hover sound for the next time the cursor enters.
		mouse_over_asteroid_sound_state = false;
		Destroy(GLOBAL_VARS.MO_TARGET);
	}

	public virtual void  Main()
	{
	}
}
