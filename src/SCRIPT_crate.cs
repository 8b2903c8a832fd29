/*
 * A spinning pickup. Each frame it checks its distance to the player ship. Once that distance
 * falls more than one unit inside the ship's lock range, it adds a random cargo item if at least
 * one cargo slot is free. It then destroys itself either way, even when the hold is full.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SCRIPT_crate : MonoBehaviour
{
	public float SHIP_target_distance;
	public string CRATE_name;
	public string CRATE_type;
	public int CRATE_sprite;
	public int CRATE_item_id;
	public int CRATE_id;

	public virtual void Start ()
	{
		CRATE_id = 0;
		CRATE_name = "Crate";
		CRATE_type = "Crate";
		CRATE_sprite = 85;
		// Integer Random.Range excludes its upper bound, so the id falls in 1 to 99.
		CRATE_item_id = UnityEngine.Random.Range(1, 100);
	}
	public virtual void Update ()
	{
		transform.Rotate(0.1f, 0.1f, 0.1f);
		var temp_target = GLOBAL_VARS.PLAYER_ship;
		if(temp_target)
		{
			SHIP_target_distance = Vector3.Distance(transform.position, temp_target.transform.position);
			if(SHIP_target_distance < GLOBAL_VARS.SHIP_lock_range - 1)
			{
				if(GLOBAL_VARS.SHIP_cargo_space_free >= 1)
				{
					if(GLOBAL_MUSIC.sound_fx_state) GLOBAL_GUI.beep_click_sound.Play();
					GLOBAL_VARS.getCargoItem("random", "", "", 0, 0, "", 0);
				}
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
	public virtual void Main ()
	{
	}
}
