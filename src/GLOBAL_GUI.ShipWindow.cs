/*
 * Draws the ship window with Unity's immediate-mode GUI. A left panel shows the current ship's
 * portrait, name, slot count, turn speed and description, and two buttons switch the right side
 * between a cargo list and a module configuration view. The fields cargo_mode and config_mode hold
 * the active view; the code keeps at most one of them true and falls back to configuration when
 * both are false. Every value shown is read from static GLOBAL_VARS fields on each call, and the
 * only game-state change comes from the USE button on utility cargo.
 */
using UnityEngine;

public partial class GLOBAL_GUI: MonoBehaviour
{
	/// <summary>
	/// Takes a window ID in the shape of a GUI.Window callback, so it runs on every GUI event; each
	/// GUI.Button check returns true only on the click event, so each action fires once per click.
	/// </summary>
	public virtual void shipWindow( int windowID )
	{
		// WINDOW AESTHETICS

		if(cargo_mode == false && config_mode == false)
		{
			// With neither view flag set, configuration becomes the default, so the right panel
			// always has content.
			config_mode = true;
		}

		// Styles are rebuilt on every call from the current skin's label style; numStyle is used
		// for headings, numStyle2 for the smaller stat text.
		GUIStyle numStyle = new GUIStyle(GUI.skin.label);
		numStyle.fontSize = 14;

		GUIStyle numStyle2 = new GUIStyle(GUI.skin.label);
		numStyle2.fontSize = 13;

		int i;
		int j;

		// GUI.color tints every control drawn after it, and only alpha is replaced, so the whole
		// window fades with GUI_alpha while keeping the current RGB.
		float alph = GLOBAL_GUI.GUI_alpha;
		Color old_col = GUI.color;
		Color new_col = new Color(old_col.r,old_col.g,old_col.b,alph);
		GUI.color = new_col;

		// The close button flips WINDOW_ship; while the window is shown with the flag true, a
		// click sets it false.
		if(GUI.Button(new Rect (851,5,32,32), close_btn))
		{
			if(GLOBAL_MUSIC.sound_fx_state == true)
			{
				beep_click_sound.Play();
			}
						
			if(GLOBAL_VARS.WINDOW_ship == true)
			{
				GLOBAL_VARS.WINDOW_ship = false;
			}
			else if(GLOBAL_VARS.WINDOW_ship == false)
			{
				GLOBAL_VARS.WINDOW_ship = true;
			}
		}

		// INTERFACE

		// Module List

		GUI.DrawTexture(new Rect(10,40,299,464), mo_module_box);

		// SHIP_id indexes every DB_SHIP_ array read in this method, and the stored sprite value is
		// cast to int to pick from sprites.
		GUI.DrawTexture(new Rect(23,54,100,100), sprites[(int)GLOBAL_VARS.DB_SHIP_sprite[GLOBAL_VARS.SHIP_id]]);

		GUI.Label(new Rect(130,50, 170, 40), "<color='#7474A3ff'><size='14'>"+GLOBAL_VARS.SHIP_name+"</size></color>", numStyle);
	    GUI.Label(new Rect(130,80, 170, 40), "<size='11'><color='#999999ff'>Module Slots: </color>"+GLOBAL_VARS.SHIP_slot+"</size>", numStyle);
	    GUI.Label(new Rect(130,100, 170, 40), "<size='11'><color='#999999ff'>Turn Speed: </color>"+GLOBAL_VARS.SHIP_turn_speed+"</size>", numStyle);
		GUI.Label(new Rect(30,160, 250, 200), "<size='11'><color='#999999ff'>Description:</color> \n" + GLOBAL_VARS.DB_SHIP_desc[GLOBAL_VARS.SHIP_id] +"</size>", numStyle);

		// Each mode button sets both flags at once, so exactly one view is active after a click.
		if(GUI.Button(new Rect(60,380,200,40), "Cargo bay"))
		{
			if(GLOBAL_MUSIC.sound_fx_state == true)
			{
				beep_click_sound.Play();
			}
			cargo_mode = true;
			config_mode = false;
		}

		if(GUI.Button(new Rect(60,420,200,40), "Configuration"))
		{
			if(GLOBAL_MUSIC.sound_fx_state == true)
			{
				beep_click_sound.Play();
			}
			cargo_mode = false;
			config_mode = true;
		}

		// CARGO BAY

		if(cargo_mode == true)
		{
			// Clears the other flag again, so the configuration branch below is skipped on this
			// same call.
			config_mode = false;

		// CARGO BOX

		GUI.Label(new Rect(330,50, 470, 25), "Cargo Bay Overview", numStyle);

		// Content height is 105 pixels per cargo entry, matching the row step in the loop. For
		// example, 4 entries give 420 pixels inside the 430-pixel view, so nothing scrolls; a
		// fifth makes 525 and scrolling begins. All CARGO_ arrays are read at the same index i and
		// must be at least as long as CARGO_name.
		scrollpositionA = GUI.BeginScrollView(new Rect(320, 79, 564, 430), scrollpositionA, new Rect(0, 0, 400, (GLOBAL_VARS.CARGO_name.length)*105));

			for(i=0; i<GLOBAL_VARS.CARGO_name.length; i++)
			{
				GUI.DrawTexture(new Rect(10,i*105,100,100), sprites[(int)GLOBAL_VARS.CARGO_sprite[i]]);
				// The quantity is drawn over the icon's top-left corner, cast to float and passed
				// through roundDecimal.
				GUI.Label(new Rect(15,(i*105)+4, 414, 25), string.Empty + roundDecimal((float)GLOBAL_VARS.CARGO_qty[i]), numStyle2);
			    GUI.Label(new Rect(120,(i*105), 340, 25), "<color='#7474A3ff'>"+ GLOBAL_VARS.CARGO_name[i] + "</color>", numStyle);
			    GUI.Label(new Rect(120,(i*105)+20, 414, 25), "Type: "+ GLOBAL_VARS.CARGO_type[i]);
			    GUI.Label(new Rect(120,(i*105)+38, 414, 25), "<i>Average Market Value: $ "+ GLOBAL_VARS.CARGO_price[i] +"</i>");
			    GUI.Label(new Rect(120,(i*105)+56, 414, 50), "<color='#999999ff'>"+ GLOBAL_VARS.CARGO_desc[i] + "</color>");

			    // Only entries whose class and type both equal "Utility" get a USE button;
			    // object.Equals compares string values and returns false if just one side is null.
			    if(object.Equals(GLOBAL_VARS.CARGO_class[i], "Utility") && object.Equals(GLOBAL_VARS.CARGO_type[i], "Utility"))
			    {
				    if(GUI.Button(new Rect(424,(i*105)+4,100,40), "<color='#66FF99ff'>USE</color>"))
				    {
				    	// After useUtility(i), the cargo name is searched in DB_MODULE_name, and
				    	// reduceCargo receives the matching module index j, not the cargo row i,
				    	// with type "Utility" and a count of 1. The loop stops at the first match;
				    	// with no match, reduceCargo is not called, but the install sound still
				    	// plays.
				    	GLOBAL_VARS.useUtility(i);

				    	for(j=0; j<GLOBAL_VARS.DB_MODULE_name.length; j++)
				    	{
				    		if(object.Equals(GLOBAL_VARS.DB_MODULE_name[j], GLOBAL_VARS.CARGO_name[i]))
				    		{
				    			GLOBAL_VARS.reduceCargo(j,"Utility",1);
				    			break;
				    		}
				    	}

				    	if(GLOBAL_MUSIC.sound_fx_state == true)
						{
							install_sound.Play();
						}
				    }
				}
			}

		// Closes the scroll view opened in this same branch; the Begin and End calls must stay
		// paired.
		GUI.EndScrollView();

		}

		// MODULE MOUNTS

		if(config_mode == true )
		{
			cargo_mode = false;
			// m_id is reused for every slot to hold the sprite index drawn for that slot.
			var m_id = 0;
			GUI.Label(new Rect(330,50, 470, 25), "Ship Module Configuration", numStyle);

			GUI.DrawTexture(new Rect(330,80,521,394), ship_config_bg);

			// Engine Module **

			if(GLOBAL_VARS.SHIP_engine_module_id > 0)
			{
				// A module id above zero means a module is fitted and its sprite comes from
				// DB_MODULE_sprite; zero or below draws the fixed sprite 105 instead. The same
				// pattern repeats for each slot below.
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_engine_module_id];
			}
			else
			{
				m_id = 105;
			}

			// Left-column slots step down by 75 pixels (80, 155, 230, 305); the right column
			// repeats those rows at x 585 for shield, hull and energy.
			GUI.DrawTexture(new Rect(330,80,70,70), sprites[m_id]);
			GUI.Label(new Rect(410,75, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_engine_module+"</size>", numStyle2);
			GUI.Label(new Rect(410,95, 150, 50), "<color='#999999ff'>Max Speed: " + GLOBAL_VARS.SHIP_speed_max + " \nAcceleration: " + GLOBAL_VARS.SHIP_acceleration + "\nShip Base Speed: " + GLOBAL_VARS.DB_SHIP_base_speed[GLOBAL_VARS.SHIP_id] + "</color>",numStyle2);

			// Cargo Module **

			if(GLOBAL_VARS.SHIP_cargo_module_id > 0)
			{
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_cargo_module_id];
			}
			else
			{
				m_id = 105;
			}

			GUI.DrawTexture(new Rect(330,155,70,70), sprites[m_id]);
			GUI.Label(new Rect(410,150, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_cargo_module+"</size>", numStyle2);
			GUI.Label(new Rect(410,170, 150, 50), "<color='#999999ff'>Capacity: " + GLOBAL_VARS.SHIP_cargo_space_max + " \nUsed: " + GLOBAL_VARS.SHIP_cargo_space_used + "\nShip Base Cargo: " + GLOBAL_VARS.DB_SHIP_base_cargo[GLOBAL_VARS.SHIP_id]  + "</color>",numStyle2);

			// Fuel Module **

			if(GLOBAL_VARS.SHIP_fuel_module_id > 0)
			{
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_fuel_module_id];
			}
			else
			{
				m_id = 105;
			}

			GUI.DrawTexture(new Rect(330,230,70,70), sprites[m_id]);
			GUI.Label(new Rect(410,225, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_fuel_module+"</size>", numStyle2);
			GUI.Label(new Rect(410,245, 150, 30), "<color='#999999ff'>Tank Size: " + GLOBAL_VARS.SHIP_fuel_max + " \nBurn Rate: " + GLOBAL_VARS.SHIP_fuel_burn + "</color>", numStyle2);

			// Targeting Module **

			if(GLOBAL_VARS.SHIP_targeting_module_id > 0)
			{
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_targeting_module_id];
			}
			else
			{
				m_id = 105;
			}

			GUI.DrawTexture(new Rect(330,305,70,70), sprites[m_id]);
			GUI.Label(new Rect(410,300, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_targeting_module+"</size>", numStyle2);
			GUI.Label(new Rect(410,320, 150, 50), "<color='#999999ff'>Lock Range: " + GLOBAL_VARS.SHIP_lock_range + "\nShip Base Range: " + GLOBAL_VARS.DB_SHIP_base_targeting[GLOBAL_VARS.SHIP_id] + "</color>", numStyle2);

			// Shield Module **

			if(GLOBAL_VARS.SHIP_shield_module_id > 0)
			{
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_shield_module_id];
			}
			else
			{
				m_id = 105;
			}

			GUI.DrawTexture(new Rect(585,80,70,70), sprites[m_id]);
			GUI.Label(new Rect(665,75, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_shield_module+"</size>", numStyle2);
			GUI.Label(new Rect(665,95, 150, 50), "<color='#999999ff'>Max Shield: " + GLOBAL_VARS.SHIP_shield_max + "\nAhip Base Shield: " + GLOBAL_VARS.DB_SHIP_base_shield[GLOBAL_VARS.SHIP_id] + "</color>",numStyle2);

			// Hull Module **

			if(GLOBAL_VARS.SHIP_hull_module_id > 0)
			{
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_hull_module_id];
			}
			else
			{
				m_id = 105;
			}

			GUI.DrawTexture(new Rect(585,155,70,70), sprites[m_id]);
			GUI.Label(new Rect(665,150, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_hull_module+"</size>", numStyle2);
			GUI.Label(new Rect(665,170, 150, 50), "<color='#999999ff'>Max Hull: " + GLOBAL_VARS.SHIP_hull_max + "\nShip Base Hull: " + GLOBAL_VARS.DB_SHIP_base_hull[GLOBAL_VARS.SHIP_id] +  "</color>",numStyle2);

			// Energy Module **

			if(GLOBAL_VARS.SHIP_energy_module_id > 0)
			{
				m_id = (int)GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_energy_module_id];
			}
			else
			{
				m_id = 105;
			}

			GUI.DrawTexture(new Rect(585,230,70,70), sprites[m_id]);
			GUI.Label(new Rect(665,225, 150, 30), "<size='12'>"+GLOBAL_VARS.SHIP_energy_module+"</size>", numStyle2);
			GUI.Label(new Rect(665,245, 150, 50), "<color='#999999ff'>Capacitor Size: " + GLOBAL_VARS.SHIP_energy_max + " \nRecharge Rate: " + GLOBAL_VARS.SHIP_energy_recharge_rate + "\nShip Base Energy: " + GLOBAL_VARS.DB_SHIP_base_energy[GLOBAL_VARS.SHIP_id] + "</color>",numStyle2);

			// Bottom

			GUI.Label(new Rect(340,400, 270, 60), "<color='#999999ff'>Shield: ("+GLOBAL_VARS.SHIP_shield_max+")</color>\n<size='20'><color='#00FF00ff'>"+roundDecimal(GLOBAL_VARS.SHIP_shield)+"</color><color='#999999ff'></color></size>", numStyle2);
			// Bottom gauges are spaced 105 pixels apart from x 340, shield through cargo; each
			// shows the maximum in parentheses and the current value, rounded by roundDecimal, in
			// larger colored text below.
			GUI.Label(new Rect(445,400, 270, 60), "<color='#999999ff'>Hull: ("+GLOBAL_VARS.SHIP_hull_max+")</color>\n<size='20'><color='#00FFFFff'>"+roundDecimal(GLOBAL_VARS.SHIP_hull)+"</color><color='#999999ff'></color></size>", numStyle2);
			GUI.Label(new Rect(550,400, 270, 60), "<color='#999999ff'>Energy: ("+GLOBAL_VARS.SHIP_energy_max+")</color>\n<size='20'><color='#FFFF00ff'>"+roundDecimal(GLOBAL_VARS.SHIP_energy)+"</color><color='#999999ff'></color></size>", numStyle2);
			GUI.Label(new Rect(655,400, 270, 60), "<color='#999999ff'>Fuel: ("+GLOBAL_VARS.SHIP_fuel_max+")</color>\n<size='20'><color='#FF6600ff'>"+roundDecimal(GLOBAL_VARS.SHIP_fuel)+"</color><color='#999999ff'></color></size>", numStyle2);
			GUI.Label(new Rect(760,400, 270, 60), "<color='#999999ff'>Cargo: ("+GLOBAL_VARS.SHIP_cargo_space_max+")</color>\n<size='20'><color='#999999ff'>"+roundDecimal(GLOBAL_VARS.SHIP_cargo_space_used)+"</color><color='#999999ff'></color></size>", numStyle2);
		}
	}
}
