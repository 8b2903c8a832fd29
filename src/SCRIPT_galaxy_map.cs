/*
 * One node on the galaxy map; it persists across scene loads. On Start it reads this map's
 * warpgate list from GENERATOR and spawns one map_line for each linked map that has galaxy
 * coordinates. Each line runs from this node to the linked map's coordinates taken relative to the
 * player's current map. Update hides the node at camera distances of 1000 or less and fades it in
 * beyond that. OnGUI labels it with MAP_name in the "game" scene.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class SCRIPT_galaxy_map : MonoBehaviour
{
	public int MAP_id;
	public string MAP_name;
	public string MAP_stations;
	public string MAP_asteroids;
	public string MAP_pirates;
	public string MAP_special;
	public string MAP_warpgate;
	public string MAP_start;
	public string MAP_colors;
	public string MAP_galaxy_xyz;
	public GUISkin customSkin;
	public Material lineMaterial;
	public GameObject map_line;
	public Color c1;
	public Color c2;

	public SCRIPT_galaxy_map ()
	{
		MAP_name = "";
		MAP_stations = "";
		MAP_asteroids = "";
		MAP_pirates = "";
		MAP_special = "";
		MAP_warpgate = "";
		MAP_start = "";
		MAP_colors = "";
		MAP_galaxy_xyz = "";
		c1 = Color.white;
		// c2 is fully transparent white, so each line fades from opaque white at this node to
		// invisible at its far end.
		c2 = new Color((float)1,(float)1,(float)1,(float)0);
	}
	public virtual void Awake ()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	public virtual void Start ()
	{
		// Lines are built only when this map's warpgate entry is truthy.
		if(RuntimeServices.ToBool(GENERATOR.MAP_warpgate[MAP_id]))
		{
			var temp_map_warps = ((string) RuntimeServices.Coerce(GENERATOR.MAP_warpgate[MAP_id], typeof(string)));
			// The warpgate entry is a comma-separated list of colon-separated items, and the
			// second field of each item is the linked map id; for example, an item "x:7" links to
			// map 7.
			var temp_array = temp_map_warps.Split((","[0]));
			foreach(var temp_line in temp_array)
			{
				var temp_arrayb = temp_line.Split((":"[0]));
				var temp_external_id = UnityScript.Lang.UnityBuiltins.parseInt(temp_arrayb[1]);
				if(RuntimeServices.ToBool(GENERATOR.MAP_galaxy_xyz[temp_external_id]))
				{
					var temp_galaxy_xyz = ((string) RuntimeServices.Coerce(GENERATOR.MAP_galaxy_xyz[temp_external_id], typeof(string)));
					// Galaxy coordinates are stored as "x:y:z" strings.
					var temp_arrayc = temp_galaxy_xyz.Split((":"[0]));
					// The player's current map gives the origin that the line's far end is
					// measured from.
					var temp_own_galaxy_xyz = ((string) RuntimeServices.Coerce(GENERATOR.MAP_galaxy_xyz[GLOBAL_VARS.PLAYER_map_id], typeof(string)));
					var temp_arrayd = temp_own_galaxy_xyz.Split((":"[0]));
					// The line object is spawned at the linked map's raw coordinates, but its
					// LineRenderer positions below set where the line is actually drawn.
					var temp_line_instance = (GameObject) UnityEngine.Object.Instantiate(map_line, new Vector3(UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayc[0]),UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayc[1]),UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayc[2])), Quaternion.identity);
					((LineRenderer)temp_line_instance.GetComponent(typeof(LineRenderer))).material = lineMaterial;
					((LineRenderer)temp_line_instance.GetComponent(typeof(LineRenderer))).SetColors(c1,c2);
					((LineRenderer)temp_line_instance.GetComponent(typeof(LineRenderer))).SetWidth((float)50,(float)50);
					((LineRenderer)temp_line_instance.GetComponent(typeof(LineRenderer))).SetPosition(0,new Vector3(transform.position.x ,transform.position.y,transform.position.z));
					((LineRenderer)temp_line_instance.GetComponent(typeof(LineRenderer))).SetPosition(1,new Vector3(UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayc[0]) - UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayd[0]),UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayc[1]) - UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayd[1]),UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayc[2]) - UnityScript.Lang.UnityBuiltins.parseFloat(temp_arrayd[2])));
				}
			}
		}
	}
	public virtual void Update ()
	{

		//**** Render view **********************
		if(SCRIPT_camera.distance > 1000) renderer.enabled = true; else renderer.enabled = false;

		//**** Map Distance Alpha **************
		if(SCRIPT_camera.distance > 1000)
		{
			// With a floating-point distance, 2000 gives alpha 0.5 and 4000 gives 0.75.
			var temp_a = 1 - (1000 / SCRIPT_camera.distance);
			var temp_color = renderer.material.color;
			temp_color.a = temp_a;
			renderer.material.color = temp_color;
		}
	}
	public virtual void OnGUI ()
	{

		//**** Matrix Text ********************
		if(renderer.enabled && Application.loadedLevelName == "game")
		{
			GUI.skin = customSkin;
			var temp_screen_position = Camera.main.WorldToScreenPoint (transform.position);
			// A positive z means the node is in front of the camera, so nodes behind the camera
			// get no label.
			if(temp_screen_position.z > 0)
			{
				// The first label is a black copy offset by 2 pixels as a shadow. Screen y is
				// flipped because GUI coordinates count down from the top.
				GUI.Label(new Rect(temp_screen_position.x + 2,Screen.height - temp_screen_position.y + 2,200f,60), "<size='9'><color=black>* " + MAP_name + "</color></size>");
				GUI.Label(new Rect(temp_screen_position.x,Screen.height - temp_screen_position.y,200f,60), "<size='9'><color=white>* " + MAP_name + "</color></size>");
			}
		}
	}
	public virtual void Main ()
	{
	}
}
