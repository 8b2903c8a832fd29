/*
 * Draws the Job Center window and several hover panels with Unity's immediate-mode GUI. The data
 * comes from the static arrays on GLOBAL_VARS. The only state written back is the jobs-window
 * flag, the shared scroll position and, through completeJob, the job list. jobsWindow lays out one
 * 105-pixel row per job inside a scroll view, then paints the docked station's summary in the
 * left-hand panel. smallToolTip and windowToolTip place a dark label box near the mouse, sized
 * from the label length. shipToolTip and databaseToolTip fill the same 299 by 464 left panel with
 * ship or module statistics, looked up by a numeric id passed as a string.
 */
using System;
using UnityEngine;

public partial class GLOBAL_GUI : MonoBehaviour
{
	/// <summary>
	/// Window callback that rebuilds the whole window on every GUI pass. Buttons therefore report a
	/// click only on the pass where it happens, and localJobs is recounted from zero each time.
	/// </summary>
	public void jobsWindow(int windowID)
	{
		// Applies the shared GUI_alpha to the current tint, so everything drawn after this in the
		// window is faded by the same amount.
		Color color = GUI.color;
		color.a = GLOBAL_GUI.GUI_alpha;
		GUI.color = color;
		int localJobs = 0;
		int iconSprite = 0;
		// The close button flips WINDOW_jobs rather than clearing it, and the click sound plays
		// only when sound effects are on.
		if (GUI.Button(new Rect((float)851, (float)5, (float)32, (float)32), close_btn))
		{
			if (GLOBAL_MUSIC.sound_fx_state)
			{
				GLOBAL_GUI.beep_click_sound.Play();
			}
			if (GLOBAL_VARS.WINDOW_jobs)
			{
				GLOBAL_VARS.WINDOW_jobs = false;
			}
			else
			{
				GLOBAL_VARS.WINDOW_jobs = true;
			}
		}
		GUIStyle gUIStyle = new GUIStyle(GUI.skin.label);
		gUIStyle.fontSize = 12;
		GUI.DrawTexture(new Rect((float)10, (float)40, (float)299, (float)464), mo_module_box);
		GUI.Label(new Rect((float)330, (float)50, (float)470, (float)25), "Job              Details", gUIStyle);
		// The content height is 105 pixels per job, matching the row stride below. Four jobs give
		// 420 pixels, which fits the 430-high view, so scrolling only starts with the fifth job.
		// The returned position is stored back so a drag persists across passes.
		GLOBAL_GUI.scrollpositionA = GUI.BeginScrollView(new Rect((float)320, (float)79, (float)564, (float)430), GLOBAL_GUI.scrollpositionA, new Rect(0.0f, 0.0f, (float)400, (float)(GLOBAL_VARS.JOB_name.length * 105)));
		for (int i = 0; i < GLOBAL_VARS.JOB_name.length; i++)
		{
			// iconSprite keeps its last value when a job is neither "Mine" nor "Trade", so such a row
			// shows the icon of the previous matching job, or sprite 0 if none came before.
			if (object.Equals(GLOBAL_VARS.JOB_type[i], "Mine"))
			{
				// For a mining job, JOB_value_0 indexes the asteroid table; for a trade job, it
				// indexes the module table. Either way, the stored sprite number then picks the
				// overlay icon.
				iconSprite = Convert.ToInt32(GLOBAL_VARS.DB_ASTEROID_sprite[Convert.ToInt32(GLOBAL_VARS.JOB_value_0[i])]);
			}
			if (object.Equals(GLOBAL_VARS.JOB_type[i], "Trade"))
			{
				iconSprite = Convert.ToInt32(GLOBAL_VARS.DB_MODULE_sprite[Convert.ToInt32(GLOBAL_VARS.JOB_value_0[i])]);
			}
			// Row i starts at y = i * 105, so row 2 draws its 100-pixel job sprite at y 210. The
			// 60-pixel type icon is offset by 20 pixels on both axes, (100 - 60) / 2, which
			// centres it on that sprite.
			GUI.DrawTexture(new Rect((float)10, (float)(i * 105), (float)100, (float)100), sprites[Convert.ToInt32(GLOBAL_VARS.JOB_sprite[i])]);
			GUI.DrawTexture(new Rect((float)30, (float)(i * 105 + 20), (float)60, (float)60), sprites[iconSprite]);
			GUI.Label(new Rect((float)120, (float)(i * 105), (float)420, (float)50), "<color='#7474A3ff'>" + GLOBAL_VARS.JOB_name[i] + "</color>", gUIStyle);
			GUI.Label(new Rect((float)120, (float)(i * 105 + 38), (float)414, (float)25), "<size='11'><i>Job Pay: $ " + GLOBAL_VARS.JOB_price[i] + "</i></size>");
			GUI.Label(new Rect((float)120, (float)(i * 105 + 56), (float)414, (float)50), "<color='#999999ff'>" + GLOBAL_VARS.JOB_desc[i] + "</color>");
			// Completion is judged from JOB_value_1 to JOB_value_3 only. Because of the
			// short-circuit &&, the COMPLETE button is created only for rows that pass.
			bool complete = GLOBAL_VARS.isJobComplete(GLOBAL_VARS.JOB_type[i], GLOBAL_VARS.JOB_value_1[i], GLOBAL_VARS.JOB_value_2[i], GLOBAL_VARS.JOB_value_3[i]);
			if (complete && GUI.Button(new Rect((float)424, (float)(i * 105 + 5), (float)100, (float)40), "<color='#66FF99ff'>COMPLETE</color>"))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					GLOBAL_GUI.credits_sound.Play();
				}
				// completeJob removes this row from the job arrays the loop is reading by index,
				// so the pass stops here; the list is drawn again on the next pass.
				GLOBAL_VARS.completeJob(i, GLOBAL_VARS.JOB_type[i]);
				break;
			}
			// A job counts as local when its JOB_value_3 equals the docked station's name. Rows
			// after an early break are not counted on that pass.
			if (object.Equals(GLOBAL_VARS.SHIP_docked_with_name, GLOBAL_VARS.JOB_value_3[i]))
			{
				localJobs++;
			}
		}
		GUI.EndScrollView();
		GUI.DrawTexture(new Rect((float)10, (float)40, (float)299, (float)464), mo_module_box);
		// SHIP_docked_with_id indexes the station sprite table, while the title uses
		// SHIP_docked_with_name, so the two must refer to the same station.
		GUI.DrawTexture(new Rect((float)23, (float)54, (float)100, (float)100), sprites[Convert.ToInt32(GLOBAL_VARS.DB_STATION_sprite[GLOBAL_VARS.SHIP_docked_with_id])]);
		GUI.Label(new Rect((float)130, (float)50, (float)170, (float)40), "<color='#7474A3ff'><size='14'>" + GLOBAL_VARS.SHIP_docked_with_name + "</size></color>", gUIStyle);
		GUI.Label(new Rect((float)130, (float)80, (float)170, (float)40), "<size='11'><color='#999999ff'>Total Jobs: </color>" + GLOBAL_VARS.JOB_name.length + "</size>", gUIStyle);
		// Shows the count gathered by this pass's loop, so on the pass where a job is completed it
		// covers only the rows before it.
		GUI.Label(new Rect((float)130, (float)100, (float)170, (float)40), "<size='11'><color='#999999ff'>Local Jobs: </color>" + localJobs + "</size>", gUIStyle);
		GUI.Label(new Rect((float)30, (float)160, (float)250, (float)200), "<size='11'><color='#999999ff'>Description:</color> \nThe Job Center will provide pilots the ability to contract particular tasks in order to earn credits. There are a few different job TYPES that you can choose from.</size>", gUIStyle);
	}

	/// <summary>
	/// Width is 9.2 pixels per character, truncated, so a 10-character label is 92 wide. The box
	/// normally ends at the mouse and extends left. If its left edge would fall below x 0, num2
	/// shifts it right by its full width so it starts at the cursor instead: with the mouse at x 50
	/// and width 92, the left edge is 50 - 92 + 92 = 50.
	/// </summary>
	public void smallToolTip(string label)
	{
		GUIStyle gUIStyle = new GUIStyle(GUI.skin.label);
		gUIStyle.fontSize = 10;
		gUIStyle.alignment = TextAnchor.MiddleCenter;
		int length = label.Length;
		int num = (int)((float)length * 9.2f);
		int num2 = 0;
		if (!(Input.mousePosition.x - (float)num >= 0.0))
		{
			num2 = num;
		}
		// Input.mousePosition counts y from the bottom and GUI rects count from the top, so
		// Screen.height - y converts between them. The extra -10 centres the 20-high box on the
		// cursor. The texture, the empty Box frame and the centred label all share one rect.
		GUI.DrawTexture(new Rect(Input.mousePosition.x - (float)num + (float)num2, (float)Screen.height - Input.mousePosition.y - (float)10, (float)num, (float)20), black_box);
		GUI.Box(new Rect(Input.mousePosition.x - (float)num + (float)num2, (float)Screen.height - Input.mousePosition.y - (float)10, (float)num, (float)20), string.Empty);
		GUI.Label(new Rect(Input.mousePosition.x - (float)num + (float)num2, (float)Screen.height - Input.mousePosition.y - (float)10, (float)num, (float)20), label, gUIStyle);
	}

	/// <summary>
	/// Width is 9 pixels per character with a floor of 100. The left edge works out to mouse x -
	/// width/2 - (Screen.width/2 - 450), centring the box on the mouse x shifted by that offset.
	/// For example, on a 1280-wide screen a 20-character label is 180 wide, num2 is 640 - 450 - 90
	/// = 100, and the box starts at mouse x - 280. It sits 55 pixels above the cursor.
	/// </summary>
	public void windowToolTip(string label)
	{
		GUIStyle gUIStyle = new GUIStyle(GUI.skin.label);
		gUIStyle.fontSize = 10;
		gUIStyle.alignment = TextAnchor.MiddleCenter;
		int length = label.Length;
		int num = (int)((float)length * 9.0f);
		int num2 = Screen.width / 2 - 450;
		if (num < 100)
		{
			num = 100;
		}
		num2 -= num / 2;
		GUI.DrawTexture(new Rect(Input.mousePosition.x - (float)num - (float)num2, (float)Screen.height - Input.mousePosition.y - (float)55, (float)num, (float)20), black_box);
		GUI.Box(new Rect(Input.mousePosition.x - (float)num - (float)num2, (float)Screen.height - Input.mousePosition.y - (float)55, (float)num, (float)20), string.Empty);
		GUI.Label(new Rect(Input.mousePosition.x - (float)num - (float)num2, (float)Screen.height - Input.mousePosition.y - (float)55, (float)num, (float)20), label, gUIStyle);
	}

	public void shipToolTip(string id)
	{
		GUIStyle gUIStyle = new GUIStyle(GUI.skin.label);
		gUIStyle.fontSize = 11;
		// int.Parse throws FormatException on a non-numeric id. The parsed number indexes every
		// DB_SHIP array and is also printed as the Rank.
		int num = int.Parse(id);
		GUI.DrawTexture(new Rect((float)10, (float)40, (float)299, (float)464), mo_module_box);
		GUI.DrawTexture(new Rect((float)23, (float)54, (float)100, (float)100), sprites[(int)GLOBAL_VARS.DB_SHIP_sprite[num]]);
		GUI.Label(new Rect((float)130, (float)50, (float)170, (float)40), "<color='#7474A3ff'><size='14'>" + GLOBAL_VARS.DB_SHIP_name[num] + "</size></color>", gUIStyle);
		GUI.Label(new Rect((float)130, (float)80, (float)170, (float)40), "<size='11'><color='#999999ff'>Rank: </color>" + num + "</size>", gUIStyle);
		GUI.Label(new Rect((float)30, (float)168, (float)250, (float)40), "<size='12'>Ship Overview</size>", gUIStyle);
		// ship_icons sits beside the left stat column, whose labels step 35 pixels apart from y
		// 198. A second column at x 180 uses the same rows.
		GUI.DrawTexture(new Rect((float)23, (float)195, (float)150, (float)139), ship_icons);
		GUI.Label(new Rect((float)70, (float)198, (float)250, (float)40), "<color='#999999ff'>Ship: </color>", gUIStyle);
		GUI.Label(new Rect((float)70, (float)204, (float)250, (float)40), "<size='8'><color='#FFFFFFff'>" + GLOBAL_VARS.DB_SHIP_name[num] + "</color></size>", gUIStyle);
		GUI.Label(new Rect((float)70, (float)233, (float)250, (float)40), "<color='#999999ff'>Slots: </color>\n" + GLOBAL_VARS.DB_SHIP_slot[num], gUIStyle);
		GUI.Label(new Rect((float)70, (float)268, (float)250, (float)40), "<color='#999999ff'>Hull: </color>\n" + GLOBAL_VARS.DB_SHIP_base_hull[num], gUIStyle);
		GUI.Label(new Rect((float)70, (float)303, (float)250, (float)40), "<color='#999999ff'>Shield: </color>\n" + GLOBAL_VARS.DB_SHIP_base_shield[num], gUIStyle);
		GUI.Label(new Rect((float)180, (float)198, (float)270, (float)60), "<color='#999999ff'>Speed: </color>\n" + GLOBAL_VARS.DB_SHIP_base_speed[num], gUIStyle);
		GUI.Label(new Rect((float)180, (float)233, (float)270, (float)60), "<color='#999999ff'>Targeting: </color>\n" + GLOBAL_VARS.DB_SHIP_base_targeting[num], gUIStyle);
		GUI.Label(new Rect((float)180, (float)268, (float)270, (float)60), "<color='#999999ff'>Energy: </color>\n" + GLOBAL_VARS.DB_SHIP_base_energy[num], gUIStyle);
		GUI.Label(new Rect((float)180, (float)303, (float)270, (float)60), "<color='#999999ff'>Cargo: </color>\n" + GLOBAL_VARS.DB_SHIP_base_cargo[num], gUIStyle);
		GUI.Label(new Rect((float)30, (float)350, (float)250, (float)200), "<size='11'><color='#999999ff'>Description:</color> \n" + GLOBAL_VARS.DB_SHIP_desc[num] + "</size>", gUIStyle);
		// After the panel is drawn, the ship name is also shown as a floating label near the
		// mouse, placed by windowToolTip's rules.
		windowToolTip((string)GLOBAL_VARS.DB_SHIP_name[num]);
	}

	public void databaseToolTip(string id)
	{
		GUIStyle gUIStyle = new GUIStyle(GUI.skin.label);
		gUIStyle.fontSize = 10;
		gUIStyle.alignment = TextAnchor.UpperLeft;
		// The same parsed index reads every DB_MODULE array below, so a number outside the table's
		// range fails on the first type lookup.
		int num = int.Parse(id);
		// Both captions start null. The checks below are separate ifs over distinct strings, so at
		// most one matches; an unlisted type leaves both null, and the concatenation further down
		// renders them as empty text.
		string text = default(string);
		string text2 = default(string);
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Mining Laser"))
		{
			text = "Laser Strength (Per Cycle): ";
			text2 = "Rate of Fire: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Beam Weapon"))
		{
			text = "Damage Factor (Per Cycle): ";
			text2 = "Rate of Fire: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Projectile Weapon"))
		{
			text = "Base Strength (Per Cycle): ";
			text2 = "Rate of Fire: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Missile Launcher"))
		{
			text = "Launch Velocity (Per Cycle): ";
			text2 = "Rate of Fire: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Shield Booster"))
		{
			text = "Boost Factor (Per Cycle): ";
			text2 = "Rate of Boost: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Booster"))
		{
			text = "Max Speed Multipler: x";
			text2 = "Energy Use: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Engine"))
		{
			text = "Max Speed:";
			text2 = "Fuel Burn (Per Cycle): ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Cargo"))
		{
			text = "Max Cargo Capacity: ";
			text2 = "-Brake Modifier: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Fuel Tank"))
		{
			text = "Max Fuel Capacity: ";
			text2 = "-Turn Modifier: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Target"))
		{
			text = "Lock Range: ";
			text2 = "Unused: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Energy"))
		{
			text = "Max Energy Capacity: ";
			text2 = "Recharge Rate: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Shield"))
		{
			text = "Max Shield Points: ";
			text2 = "Unused: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Hull"))
		{
			text = "Max Armor Points: ";
			text2 = "Unused: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Trade Good"))
		{
			text = "Weight: ";
			text2 = "Class: ";
		}
		if (object.Equals(GLOBAL_VARS.DB_MODULE_type[num], "Utility"))
		{
			text = "Strength Points: ";
			text2 = "Unused: ";
		}
		GUI.DrawTexture(new Rect((float)10, (float)40, (float)299, (float)464), mo_module_box);
		GUI.DrawTexture(new Rect((float)23, (float)54, (float)100, (float)100), sprites[Convert.ToInt32(GLOBAL_VARS.DB_MODULE_sprite[num])]);
		// The mo_icons strip runs beside the four stat labels, which are spaced 35 pixels apart
		// from y 165.
		GUI.DrawTexture(new Rect((float)23, (float)165, (float)34, (float)139), mo_icons);
		GUI.Label(new Rect((float)130, (float)50, (float)170, (float)40), "<color='#7474A3ff'><size='14'>" + GLOBAL_VARS.DB_MODULE_name[num] + "</size></color>", gUIStyle);
		GUI.Label(new Rect((float)130, (float)80, (float)170, (float)40), "<size='11'><color='#999999ff'>Type: </color>" + GLOBAL_VARS.DB_MODULE_type[num] + "</size>", gUIStyle);
		GUI.Label(new Rect((float)130, (float)100, (float)170, (float)40), "<size='11'><color='#999999ff'>Class: </color>" + GLOBAL_VARS.DB_MODULE_class[num] + "</size>", gUIStyle);
		GUI.Label(new Rect((float)70, (float)165, (float)250, (float)40), "<size='11'><color='#999999ff'>Market Price: $</color>" + GLOBAL_VARS.DB_MODULE_price[num] + "</size>", gUIStyle);
		GUI.Label(new Rect((float)70, (float)200, (float)250, (float)40), "<size='11'><color='#999999ff'>Energy Use: </color>" + GLOBAL_VARS.DB_MODULE_energy_use[num] + "</size>", gUIStyle);
		// Every module type shows the same DB_MODULE_strength and DB_MODULE_special columns; only
		// the caption chosen above changes how they read. For an Engine, strength appears as Max
		// Speed and special as Fuel Burn.
		GUI.Label(new Rect((float)70, (float)235, (float)250, (float)40), "<size='11'><color='#999999ff'>" + text + "</color> " + GLOBAL_VARS.DB_MODULE_strength[num] + "</size>", gUIStyle);
		GUI.Label(new Rect((float)70, (float)270, (float)250, (float)40), "<size='11'><color='#999999ff'>" + text2 + "</color> " + GLOBAL_VARS.DB_MODULE_special[num] + "</size>", gUIStyle);
		GUI.Label(new Rect((float)30, (float)320, (float)250, (float)200), "<size='11'><color='#999999ff'>Description:</color> \n" + GLOBAL_VARS.DB_MODULE_desc[num] + "</size>", gUIStyle);
	}
}
