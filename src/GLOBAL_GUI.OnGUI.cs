/*
 * Draws the game's whole immediate-mode GUI on every OnGUI call. In order, it shows the first
 * queued pop-up box, then each modal window whose GLOBAL_VARS flag is set, then either the
 * in-space HUD (scene "game") or the docked station menu (scene "station"), and finally the
 * full-screen fades. Buttons here mostly flip static GLOBAL_VARS fields, which other code reads.
 * GUI_alpha is one value shared by every window's fade-in, and each button that opens a window
 * resets it to 0. Draw order matters because later draws sit on top. Scene changes go through
 * fader, gomode and alphaFadeValue: a button starts a fade to black, the load runs once the alpha
 * passes 1, and faderin then fades back in.
 */
using UnityEngine;

public partial class GLOBAL_GUI : MonoBehaviour
{
	public virtual void OnGUI()
	{
		// The skin is set before any other GUI call so every control below, including the windows,
		// uses it.
		GUI.skin = customSkin;
		Rect windowRect = new Rect();
		// Builds a 900x512 window centred on the screen. The 10 / GUI_alpha term lifts the window
		// while it fades in: GUI_alpha 0.25 puts it 40 px above the centred position and 1 puts it
		// 10 px above, so it drifts down as it appears.
		windowRect = new Rect((screen_width / 2) - 450, screen_height / 2 - 256 - 10 / GUI_alpha, 900, 512);
		// The PU_ arrays act as a queue read in parallel. Only entry 0 of the title, description
		// and sprite arrays is shown, and it is shown for as long as any title is queued.
		if (GLOBAL_VARS.PU_pop_up_box_title.length > 0)
		{
			pop_up_box = true;
			popUpBox(((string)(GLOBAL_VARS.PU_pop_up_box_title)[0]), ((string)(GLOBAL_VARS.PU_pop_up_box_desc)[0]), System.Convert.ToInt32((GLOBAL_VARS.PU_pop_up_box_sprite)[0]));
		}
		else
		{
			// With the queue empty, the slide offset goes back to the full screen height for the
			// next box.
			pop_up_box_slide = Screen.height;
		}
		// Each window block follows the same pattern. It raises the shared GUI_alpha by 0.05 per
		// call until it reaches 1, applies that alpha to GUI.color, draws the window, and then
		// puts alpha back to 1 so nothing drawn afterwards stays translucent. If several windows
		// are open at once, each one adds its step in the same call.
		if (GLOBAL_VARS.WINDOW_options)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			// The first argument is the window id, and the callback passed as the third argument
			// draws the window's contents.
			Rect winOptions = GUI.Window(1, windowRect, this.optionsWindow, "GAME OPTIONS");

			// Alpha goes back to 1 here; without this, the HUD drawn later would inherit the
			// window's fade.
			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_ship)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winShip = GUI.Window(3, windowRect, this.shipWindow, "SHIP OVERVIEW");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_refinery)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winRefinery = GUI.Window(4, windowRect, this.refineryWindow, "STATION REFINERY PLANT");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_shop)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winShop = GUI.Window(5, windowRect, this.shopWindow, "STATION MARKET");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_garage)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winGarage = GUI.Window(6, windowRect, this.garageWindow, "STATION GARAGE");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_news)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winNews = GUI.Window(7, windowRect, this.newsWindow, "STATION NEWS");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_jobs)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winJobs = GUI.Window(8, windowRect, this.jobsWindow, "AVAILABLE JOBS");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		if (GLOBAL_VARS.WINDOW_shipyard)
		{
			if (GUI_alpha < 1)
			{
				GUI_alpha += 0.05f;
			}
			float windowAlpha = GUI_alpha;
			Color windowColor = GUI.color;
			windowColor.a = windowAlpha;
			GUI.color = windowColor;
			Rect winShipyard = GUI.Window(8, windowRect, this.shipyardWindow, "STATION SHIPYARD");

			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
		}
		// The in-space HUD is drawn only while the loaded scene is "game".
		if (Application.loadedLevelName == "game")
		{
			// The HUD background is drawn first so the bars and module buttons land on top of it;
			// ship_hud_box at the end of this block frames them.
			GUI.DrawTexture(new Rect((screen_width / 2) - 419, screen_height - 139, 839, 139), ship_hud_box_bg);
			// Copies of the skin's label style. Font size 6 is a base size only, because the
			// labels set their real size with rich-text size tags.
			GUIStyle guiStyleMsg = new GUIStyle(GUI.skin.label);
			guiStyleMsg.fontSize = 6;
			guiStyleMsg.alignment = TextAnchor.UpperCenter;
			GUIStyle guiStyleAmmo = new GUIStyle(GUI.skin.label);
			guiStyleAmmo.fontSize = 6;
			// j counts only the modules actually drawn, so it starts at -1 and reaches 0 on the
			// first installed Active module.
			int j = -1;
			float w = 0;
			// Offset that centres the row of slots, each 67 px apart. For example, 5 slots give
			// (4*67)/2 + 31 = 165, so the first slot starts 165 px left of centre.
			float Xoffset = ((GLOBAL_VARS.SHIP_slot - 1) * 67) / 2 + 31;
			Rect mouseover = new Rect();
			string mouseover_text = null;
			// Empty slot frames are drawn for every ship slot; installed active modules are then
			// drawn over the leftmost slots in the order they appear in the module arrays.
			for (int i = 0; i < GLOBAL_VARS.SHIP_slot; i++)
			{
				GUI.DrawTexture(new Rect((screen_width / 2) - Xoffset + (i * 67), screen_height - 109, 70, 70), module_btn);
			}
			for (int i = 0; i < GLOBAL_VARS.MODULE_name.length; i++)
			{
				// The MODULE_ arrays are parallel and indexed by i. Only modules whose class is
				// "Active" and that are installed get a HUD button.
				if (((string)(GLOBAL_VARS.MODULE_class)[i]) == ("Active") && ((bool)(GLOBAL_VARS.MODULE_installed)[i]))
				{
					j++;
					// The button has no label and serves only as the click area; the textures
					// drawn after it cover it visually.
					if (GUI.Button(new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 109, 70, 70), ""))
					{
						if (GLOBAL_MUSIC.sound_fx_state)
						{
							beep_click_sound.Play();
						}
						// A click toggles this module's on/off state, which the module_ON overlay
						// below reflects in the same call.
						if (((bool)(GLOBAL_VARS.MODULE_state)[i]) == (true))
						{
							(GLOBAL_VARS.MODULE_state)[i] = false;
						}
						else
						{
							(GLOBAL_VARS.MODULE_state)[i] = true;
						}
					}
					GUI.DrawTexture(new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 109, 70, 70), module_btn);
					if (((bool)(GLOBAL_VARS.MODULE_state)[i]))
					{
						GUI.DrawTexture(new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 109, 70, 70), module_ON);
					}
					GUI.DrawTexture(new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 109, 70, 70), sprites[System.Convert.ToInt32((GLOBAL_VARS.MODULE_sprite)[i])]);
					// A nonzero charge shows a bar whose length is charge divided by
					// MODULE_special, scaled to 61 px. For example, charge 30 with special 60
					// gives 30.5 px.
					if (System.Convert.ToBoolean((GLOBAL_VARS.MODULE_charge)[i]))
					{
						w = System.Convert.ToSingle((GLOBAL_VARS.MODULE_charge)[i]) / System.Convert.ToSingle((GLOBAL_VARS.MODULE_special)[i]) * 61;
						if (w < 0)
						{
							w = 0;
						}
						if (w > 64)
						{
							w = 61;
						}
						GUI.DrawTexture(new Rect((screen_width / 2) - Xoffset + 4 + (j * 67), screen_height - 107, w, 5), progress_bar_7);
					}
					// The ammo count is drawn twice, black shifted by one pixel and then white on
					// top, to give the number a drop shadow. The count is what hasCargo returns
					// for 63 here and 64 for missile launchers.
					if (((string)(GLOBAL_VARS.MODULE_type)[i]) == ("Projectile Weapon"))
					{
						GUI.Label(new Rect((screen_width / 2) - Xoffset + 1 + (j * 67), screen_height - 59, 70, 30), (("<size='9'><color='#000000ff'>" + GLOBAL_VARS.hasCargo(63))) + ("</color></size>"), guiStyleMsg);
						GUI.Label(new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 60, 70, 30), (("<size='9'><color='#FFFFFFff'>" + GLOBAL_VARS.hasCargo(63))) + ("</color></size>"), guiStyleMsg);
					}
					if (((string)(GLOBAL_VARS.MODULE_type)[i]) == ("Missile Launcher"))
					{
						GUI.Label(new Rect((screen_width / 2) - Xoffset + 1 + (j * 67), screen_height - 59, 70, 30), (("<size='9'><color='#000000ff'>" + GLOBAL_VARS.hasCargo(64))) + ("</color></size>"), guiStyleMsg);
						GUI.Label(new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 60, 70, 30), (("<size='9'><color='#FFFFFFff'>" + GLOBAL_VARS.hasCargo(64))) + ("</color></size>"), guiStyleMsg);
					}
					// Input.mousePosition measures y from the bottom of the screen while GUI rects
					// measure from the top, so y is flipped before the hit test. Every hover check
					// in this method uses the same flip.
					mouseover = new Rect((screen_width / 2) - Xoffset + (j * 67), screen_height - 109, 70, 70);
					if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
					{
						// mouseover_text is overwritten by each hovered element, so the last one
						// checked in this method wins. A single tooltip is drawn at the end.
						mouseover_text = (string)(GLOBAL_VARS.MODULE_name)[i];
					}
				}
			}
			// The target panel sits in the top-right corner, 165 px wide, with a 32 px button
			// strip over its frame.
			GUI.DrawTexture(new Rect(screen_width - 165, 0, 165, 32), target_hud_1);
			GUI.DrawTexture(new Rect(screen_width - 165, 0, 165, 165), target_hud_2);
			GUI.DrawTexture(new Rect(screen_width - 165, 0, 165, 32), target_hud_1);
			float TARGET_distance = 0;
			// The cast uses Unity's object-to-bool conversion, which is false for a missing or
			// destroyed GameObject. The distance therefore stays 0 when there is no live target.
			if (((bool)(GLOBAL_VARS.TARGET)))
			{
				TARGET_distance = Vector3.Distance(GLOBAL_VARS.PLAYER_ship.transform.position, GLOBAL_VARS.TARGET.transform.position);
			}
			float m2 = 0;
			float m1 = 0;
			Texture2D pb = null;
			// Unlocking resets every TARGET_ field to its empty value and also turns
			// auto-targeting off, so nothing re-locks on the next call.
			if (GUI.Button(new Rect(screen_width - 165, 0, 32, 32), unlock_on_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GLOBAL_VARS.TARGET = default(GameObject);
				GLOBAL_VARS.TARGET_name = "None";
				GLOBAL_VARS.TARGET_type = "None";
				GLOBAL_VARS.TARGET_id = 0;
				GLOBAL_VARS.TARGET_sprite = 0;
				GLOBAL_VARS.TARGET_auto_target = false;
			}
			mouseover = new Rect(screen_width - 165, 0, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Unlock Target";
			}
			if (GUI.Button(new Rect(screen_width - 133, 0, 32, 32), map_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				// The map button adds 1000 to the requested camera distance only while the current
				// distance is under 1000, so repeated clicks do not keep pushing the camera out.
				if (SCRIPT_camera.distance < 1000)
				{
					SCRIPT_camera.distance_set += 1000;
				}
			}
			mouseover = new Rect(screen_width - 133, 0, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "View Galaxy Map";
			}
			if (GLOBAL_VARS.TARGET_overlay)
			{
				if (GUI.Button(new Rect(screen_width - 101, 0, 32, 32), target_overlay_on))
				{
					if (GLOBAL_MUSIC.sound_fx_state)
					{
						beep_click_sound.Play();
					}
					GLOBAL_VARS.TARGET_overlay = false;
				}
				mouseover = new Rect(screen_width - 101, 0, 32, 32);
				if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
				{
					mouseover_text = "Target Overlay OFF";
				}
			}
			else
			{
				if (GUI.Button(new Rect(screen_width - 101, 0, 32, 32), target_overlay_off))
				{
					if (GLOBAL_MUSIC.sound_fx_state)
					{
						beep_click_sound.Play();
					}
					GLOBAL_VARS.TARGET_overlay = true;
				}
				mouseover = new Rect(screen_width - 101, 0, 32, 32);
				if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
				{
					mouseover_text = "Target Overlay ON";
				}
			}
			// The dock button appears only for a Station target within lock range, and not while a
			// fade-in is still running.
			if ((((GLOBAL_VARS.TARGET_type == "Station") && (!(TARGET_distance > GLOBAL_VARS.SHIP_lock_range))) && (!faderin)))
			{
				if (GUI.Button(new Rect(screen_width - 69, 0, 70, 32), dock_btn))
				{
					GLOBAL_VARS.dockShip();
				}
				mouseover = new Rect(screen_width - 69, 0, 70, 32);
				if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
				{
					mouseover_text = "Dock at Station";
				}
			}
			// The warp button has the same range rule for Warp Gate targets but no fade-in check.
			if (((GLOBAL_VARS.TARGET_type == "Warp Gate") && (!(TARGET_distance > GLOBAL_VARS.SHIP_lock_range))))
			{
				if (GUI.Button(new Rect(screen_width - 69, 0, 70, 32), warp_btn))
				{
					GLOBAL_VARS.warpShip();
				}
				mouseover = new Rect(screen_width - 69, 0, 70, 32);
				if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
				{
					mouseover_text = "Activate Warp Gate";
				}
			}
			if (((bool)(GLOBAL_VARS.TARGET)))
			{
				// m1 and m2 are the current and maximum values of the bar. Only Pirate (hull) and
				// Asteroid (resource value) targets fill them in; other types leave m2 at 0.
				int t_id = GLOBAL_VARS.TARGET_id;
				GUI.color = Color.white;
				if (((GLOBAL_VARS.TARGET_type) == ("Pirate")))
				{
					m2 = ((SCRIPT_pirate_ship)(GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_pirate_ship)))).SHIP_health_max;
					m1 = ((SCRIPT_pirate_ship)(GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_pirate_ship)))).SHIP_health;
					// The red tint applies only to the target sprite drawn next, because the
					// colour is reset to white right after it.
					GUI.color = new Color(1, 0.2f, 0.2f, 1);
				}
				if (((GLOBAL_VARS.TARGET_type) == ("Asteroid")))
				{
					m2 = ((SCRIPT_asteroid)(GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_asteroid)))).ASTEROID_RUvalue_max;
					m1 = ((SCRIPT_asteroid)(GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_asteroid)))).ASTEROID_RUvalue;
				}
				GUI.DrawTexture(new Rect(screen_width - 135, 50, 100, 100), sprites[GLOBAL_VARS.TARGET_sprite]);
				GUI.color = Color.white;
				// The bar width is the fraction left scaled to 155 px. For example, 30 of 120 HP
				// gives 38 px.
				int z = (int)((m1 / m2) * 155);
				if (z < 0)
				{
					z = 0;
				}
				// The bar texture is chosen by the fraction left: above one half gives bar 2,
				// above one third gives bar 4, above one fifth gives bar 5, and otherwise bar 6
				// stays. For example, 30 of 120 is above a fifth and a quarter but not a third, so
				// it uses bar 5.
				pb = progress_bar_6;
				if (m1 > (m2 / 5))
				{
					pb = progress_bar_5;
				}
				if (m1 > (m2 / 4))
				{
					pb = progress_bar_5;
				}
				if (m1 > (m2 / 3))
				{
					pb = progress_bar_4;
				}
				if (m1 > (m2 / 2))
				{
					pb = progress_bar_2;
				}
				// The bar and HP text are drawn only when the maximum is nonzero, which hides them
				// for target types that do not fill m1 and m2.
				if (m2 != 0)
				{
					GUI.DrawTexture(new Rect(screen_width - 160, 140, z, 20), pb);
					GUI.Box(new Rect(screen_width - 160, 140, 155, 20), (("HP " + GLOBAL_VARS.roundDecimal(m1)) + " / ") + UnityScript.Lang.UnityBuiltins.parseInt(m2));
				}
				GUI.Label(new Rect(screen_width - 165, 30, 165, 30), (("<size='12'><color='#FFFFFFff'>" + GLOBAL_VARS.TARGET_name)) + ("</color></size>"), guiStyleMsg);
				GUI.Label(new Rect(screen_width - 165, 40, 165, 30), (((("<size='9'><color='#FFFFFFff'>(" + GLOBAL_VARS.TARGET_type)) + (")</color>  <color='#999999ff'>")) + UnityScript.Lang.UnityBuiltins.parseInt(TARGET_distance)) + (" km</color></size>"), guiStyleMsg);
			}
			else
			{
				GUI.Label(new Rect(screen_width - 165, 80, 165, 62), "<size='12'><color='#999999ff'>No Target Selected</color></size>", guiStyleMsg);
			}
			GUI.DrawTexture(new Rect(screen_width - 165, 165, 165, 32), target_hud_1);
			// Each list button asks GLOBAL_VARS.targetAll to fill ALL_TARGETS for one category;
			// the list is then drawn from those arrays below.
			if (GUI.Button(new Rect(screen_width - 165, 165, 30, 30), target_btn_1))
			{
				GLOBAL_VARS.targetAll("Stations");
			}
			mouseover = new Rect(screen_width - 165, 165, 30, 30);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "List Stations";
			}
			if (GUI.Button(new Rect(screen_width - 135, 165, 30, 30), target_btn_2))
			{
				GLOBAL_VARS.targetAll("Pirates");
			}
			mouseover = new Rect(screen_width - 135, 165, 30, 30);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "List Pirates";
			}
			if (GUI.Button(new Rect(screen_width - 105, 165, 30, 30), target_btn_3))
			{
				GLOBAL_VARS.targetAll("Asteroids");
			}
			mouseover = new Rect(screen_width - 105, 165, 30, 30);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "List Asteroids";
			}
			if (GUI.Button(new Rect(screen_width - 75, 165, 30, 30), target_btn_4))
			{
				GLOBAL_VARS.targetAll("Warp Gate");
			}
			mouseover = new Rect(screen_width - 75, 165, 30, 30);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "List Warp Gates";
			}
			// Clearing empties both parallel target arrays and also turns auto-targeting off,
			// since there is nothing left to pick from.
			if (GUI.Button(new Rect(screen_width - 45, 165, 30, 30), target_btn_5))
			{
				GLOBAL_VARS.ALL_TARGETS.Clear();
				GLOBAL_VARS.ALL_TARGETS_name.Clear();
				GLOBAL_VARS.TARGET_auto_target = false;
			}
			mouseover = new Rect(screen_width - 45, 165, 30, 30);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Clear All Targets";
			}
			if (GLOBAL_VARS.ALL_TARGETS_name.length > 0)
			{
				int I = 0;
				string stringData = "";
				// The empty button covers the AUTO TARGETING row and toggles the flag; the
				// module_ON overlay marks it as on.
				if (GUI.Button(new Rect(screen_width - 165, 196, 165, 30), ""))
				{
					GLOBAL_VARS.TARGET_auto_target = !GLOBAL_VARS.TARGET_auto_target;
				}
				if (GLOBAL_VARS.TARGET_auto_target)
				{
					GUI.DrawTexture(new Rect(screen_width - 163, 198, 163, 26), module_ON);
				}
				GUI.Label(new Rect(screen_width - 137, 196, 165, 30), "<size='10'>AUTO TARGETING</size>");
				// The content height is 30 px per entry in ALL_TARGETS_name. BeginScrollView is
				// paired with the EndScrollView below inside this same branch, and everything
				// between them uses scroll-view coordinates.
				scrollposition_0 = GUI.BeginScrollView(new Rect(screen_width - 165, 226, 165, screen_height - 335), scrollposition_0, new Rect(0, 0, 100, (GLOBAL_VARS.ALL_TARGETS_name.length) * 30));
				for (int i = 0; i < GLOBAL_VARS.ALL_TARGETS.length; i++)
				{
					if (((bool)((GameObject)(GLOBAL_VARS.ALL_TARGETS)[i])))
					{
						GameObject currentTarget = default(GameObject);
						currentTarget = (GameObject)(GLOBAL_VARS.ALL_TARGETS)[i];
						// Each name entry is a comma-separated record read as name, type, id and
						// sprite, in fields 0 to 3. The code expects at least four fields.
						stringData = (string)(GLOBAL_VARS.ALL_TARGETS_name)[i];
						char[] separator = new[]{","[0]};
						string[] temp_data = stringData.Split(separator);
						// Clicking a row copies that record into the current target fields.
						if (GUI.Button(new Rect(1, 30 * I + 1, 160, 28), ""))
						{
							GLOBAL_VARS.TARGET = currentTarget;
							GLOBAL_VARS.TARGET_name = temp_data[0];
							GLOBAL_VARS.TARGET_type = temp_data[1];
							GLOBAL_VARS.TARGET_id = UnityScript.Lang.UnityBuiltins.parseInt(temp_data[2]);
							GLOBAL_VARS.TARGET_sprite = UnityScript.Lang.UnityBuiltins.parseInt(temp_data[3]);
							if (GLOBAL_MUSIC.sound_fx_state)
							{
								mouse_click_sound.Play();
							}
						}
						GUI.DrawTexture(new Rect(0, 30 * I, 165, 30), target_list_box);
						float target_distance = Vector3.Distance(GLOBAL_VARS.PLAYER_ship.transform.position, currentTarget.transform.position);
						// The in-range marker compares the distance truncated to a whole number
						// with the ship's lock range.
						if (UnityScript.Lang.UnityBuiltins.parseInt(target_distance) <= GLOBAL_VARS.SHIP_lock_range)
						{
							GUI.DrawTexture(new Rect(1, 30 * I + 1, 30, 29), target_list_inrange);
						}
						if (currentTarget == GLOBAL_VARS.TARGET)
						{
							GUI.DrawTexture(new Rect(32, 30 * I + 1, 132, 29), target_list_selected);
						}
						// The row icon comes from the target object's own component for its type;
						// a type matching none of the five listed leaves sprite index 0.
						int sprite = 0;
						if (((temp_data[1]) == ("Asteroid")))
						{
							sprite = ((SCRIPT_asteroid)(currentTarget.GetComponent(typeof(SCRIPT_asteroid)))).ASTEROID_sprite;
						}
						if (((temp_data[1]) == ("Pirate")))
						{
							GUI.color = new Color(1, 0.2F, 0.2F, 1);
							sprite = ((SCRIPT_pirate_ship)(currentTarget.GetComponent(typeof(SCRIPT_pirate_ship)))).SHIP_sprite;
						}
						if (((temp_data[1]) == ("Station")))
						{
							sprite = ((SCRIPT_station)(currentTarget.GetComponent(typeof(SCRIPT_station)))).STATION_sprite;
						}
						if (((temp_data[1]) == ("Crate")))
						{
							sprite = ((SCRIPT_crate)(currentTarget.GetComponent(typeof(SCRIPT_crate)))).CRATE_sprite;
						}
						if (((temp_data[1]) == ("Warp Gate")))
						{
							sprite = ((SCRIPT_warpgate)(currentTarget.GetComponent(typeof(SCRIPT_warpgate)))).WARPGATE_sprite;
						}
						GUI.DrawTexture(new Rect(2, 30 * I - 1, 30, 30), sprites[sprite]);
						// The colour is reset after the icon so the red pirate tint does not
						// spread to the labels or the next row.
						GUI.color = Color.white;
						GUI.Label(new Rect(40, 30 * I - 5, 150, 30), (("<size='10'><color='#FFFFFFff'>" + temp_data[0])) + ("</color></size>"));
						GUI.Label(new Rect(40, 30 * I + 7, 150, 30), "<size='9'><color='#FFFFFFff'>" +
								UnityScript.Lang.UnityBuiltins.parseInt(target_distance) + " km </color></size>");
						I++;
					}
				}
				// Auto-targeting picks a target only when it is on, no live target is locked, and
				// at least one live row was drawn in this call.
				if (((GLOBAL_VARS.TARGET_auto_target) && (!((bool)(GLOBAL_VARS.TARGET))) && (I > 0)))
				{
					int closest = -1;
					// Only targets closer than 10000 count. Each closer hit lowers the limit to
					// its whole-number distance, so with targets at 12000 and 800 only the one at
					// 800 can be chosen. If every target is 10000 or farther, closest stays -1 and
					// nothing is locked.
					int cdist = 10000;
					for (int i = 0; i < GLOBAL_VARS.ALL_TARGETS.length; i++)
					{
						GameObject ctarget = default(GameObject);
						ctarget = (GameObject)(GLOBAL_VARS.ALL_TARGETS)[i];
						if (((bool)(ctarget)))
						{
							float cdist_float = Vector3.Distance(GLOBAL_VARS.PLAYER_ship.transform.position, ctarget.transform.position);
							if ((!(cdist_float >= cdist)))
							{
								cdist = (int)(cdist_float);
								closest = i;
							}
						}
					}
					// The chosen record is parsed the same way as a manual click, so both paths
					// fill the TARGET_ fields identically.
					if (closest >= 0 && ((bool)((GameObject)(GLOBAL_VARS.ALL_TARGETS)[closest])))
					{
						GameObject closestTarget = (GameObject)(GLOBAL_VARS.ALL_TARGETS)[closest];
						string closestData = (string)(GLOBAL_VARS.ALL_TARGETS_name)[closest];
						string[] closest_data = closestData.Split(new[]{","[0]});
						GLOBAL_VARS.TARGET = closestTarget;
						GLOBAL_VARS.TARGET_name = closest_data[0];
						GLOBAL_VARS.TARGET_type = closest_data[1];
						GLOBAL_VARS.TARGET_id = UnityScript.Lang.UnityBuiltins.parseInt(closest_data[2]);
						GLOBAL_VARS.TARGET_sprite = UnityScript.Lang.UnityBuiltins.parseInt(closest_data[3]);
						if (GLOBAL_MUSIC.sound_fx_state)
						{
							mouse_click_sound.Play();
						}
					}
				}
				GUI.EndScrollView();
			}
			string formatted_game_time = getTimeString(GLOBAL_VARS.GAME_time);
			// The top-left corner shows the map name and the credits truncated to a whole number.
			GUI.Label(new Rect(4, 0, 400, 40), (("<size='18'>" + GLOBAL_VARS.PLAYER_map_name)) + ("</size>"));
			GUI.Label(new Rect(4, 22, 400, 50), ((("<size='16'><color='#66FF99ff'>$ " + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.PLAYER_credits)) + ("</color></size>"))));
			if (GLOBAL_VARS.PLAYER_tutorial)
			{
				GUI.Label(new Rect(4, 53, 250, 100), ((("OBJECTIVES: \n<color='#888888ff'>" + GLOBAL_VARS.PLAYER_plot_objective)) + ("</color>")));
			}
			GUIStyle guiRight = new GUIStyle(GUI.skin.label);
			guiRight.alignment = TextAnchor.UpperRight;
			// Each status bar width is the current value over its maximum, scaled to the bar's
			// pixel width, with only negative widths clamped. For example, shield 40 of 100 gives
			// 62 of 155 px.
			int ShieldBarWidth = (int)(GLOBAL_VARS.SHIP_shield / GLOBAL_VARS.SHIP_shield_max * 155);
			if (ShieldBarWidth < 0)
			{
				ShieldBarWidth = 0;
			}
			GUI.DrawTexture(new Rect((screen_width / 2) - 404, screen_height - 92, ShieldBarWidth, 36), progress_bar_2);
			GUI.Label(new Rect((screen_width / 2) - 394, screen_height - 88, 100, 36), (("<size='14'>" + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_shield))) + ("</size>"));
			int HullBarWidth = (int)(GLOBAL_VARS.SHIP_hull / GLOBAL_VARS.SHIP_hull_max * 155);
			if (HullBarWidth < 0)
			{
				HullBarWidth = 0;
			}
			GUI.DrawTexture(new Rect((screen_width / 2) - 404, screen_height - 52, HullBarWidth, 36), progress_bar_3);
			GUI.Label(new Rect((screen_width / 2) - 394, screen_height - 48, 100, 36), (("<size='14'>" + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_hull))) + ("</size>"));
			int CargoSpaceBarWidth = (int)(GLOBAL_VARS.SHIP_cargo_space_used / GLOBAL_VARS.SHIP_cargo_space_max * 126);
			if (CargoSpaceBarWidth < 0)
			{
				CargoSpaceBarWidth = 0;
			}
			GUI.DrawTexture(new Rect((screen_width / 2) + 100, screen_height - 36, CargoSpaceBarWidth, 32), progress_bar);
			GUI.Label(new Rect((screen_width / 2) + 108, screen_height - 35, 120, 36), ((((("<size='8'>" + "Cargo ") + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_cargo_space_used)) + " / ") + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_cargo_space_max)) + ("</size>")));
			int EnergyBarWidth = (int)(GLOBAL_VARS.SHIP_energy / GLOBAL_VARS.SHIP_energy_max * 155);
			if (EnergyBarWidth < 0)
			{
				EnergyBarWidth = 0;
			}
			GUI.DrawTexture(new Rect((screen_width / 2) + 247, screen_height - 92, EnergyBarWidth, 36), progress_bar_4);
			GUI.Label(new Rect((screen_width / 2) + 295, screen_height - 88, 100, 36), (("<size='14'>" + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_energy))) + ("</size>"), guiRight);
			int FuelBarWidth = (int)(GLOBAL_VARS.SHIP_fuel / GLOBAL_VARS.SHIP_fuel_max * 155);
			if (FuelBarWidth < 0)
			{
				FuelBarWidth = 0;
			}
			GUI.DrawTexture(new Rect((screen_width / 2) + 247, screen_height - 52, FuelBarWidth, 36), progress_bar_5);
			GUI.Label(new Rect((screen_width / 2) + 295, screen_height - 48, 100, 36), (("<size='14'>" + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_fuel))) + ("</size>"), guiRight);
			// The speed bar alone is also clamped at its 190 px maximum.
			int SpeedBarWidth = (int)(GLOBAL_VARS.SHIP_speed / GLOBAL_VARS.SHIP_speed_max * 190);
			if (SpeedBarWidth < 0)
			{
				SpeedBarWidth = 0;
			}
			if (SpeedBarWidth > 190)
			{
				SpeedBarWidth = 190;
			}
			// The tick marks the requested speed on the same 190 px scale as the actual speed bar.
			float SetSpeedBarTick = (GLOBAL_VARS.SHIP_set_speed / GLOBAL_VARS.SHIP_speed_max) * 190;
			GUI.DrawTexture(new Rect((screen_width / 2) - 100, screen_height - 36, SpeedBarWidth, 32), progress_bar);
			GUI.DrawTexture(new Rect((screen_width / 2) - 100 + SetSpeedBarTick, screen_height - 35, 6, 31), slider_bar);
			// The speed text is rounded to one decimal: a speed of 12.34 shows as 12.3.
			GUI.Box(new Rect((screen_width / 2) - 100, screen_height - 36, 200, 32), (((("                    ENGINES : " + (Mathf.Round(GLOBAL_VARS.SHIP_speed * 10)) / 10) + " / ") + GLOBAL_VARS.SHIP_speed_max)));
			mouseover = new Rect((screen_width / 2) - 100, screen_height - 36, 200, 32);
			// While the left button is held over the engine bar, the horizontal mouse position
			// sets the requested speed. The expression reduces to (x - centre + 100) / 190 of the
			// maximum, so the bar's left edge gives 0 and a point 90 px right of centre gives the
			// full maximum. Results outside 0 and the maximum are clamped.
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))) && SCRIPT_camera.mouseClicked_left)
			{
				GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max * (((Input.mousePosition.x - (screen_width / 2)) + 100) / 1.9f * 0.01f);
				if (GLOBAL_VARS.SHIP_set_speed > GLOBAL_VARS.SHIP_speed_max)
				{
					GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
				}
				if (GLOBAL_VARS.SHIP_set_speed < 0)
				{
					GLOBAL_VARS.SHIP_set_speed = 0;
				}
			}
			mouseover = new Rect((screen_width / 2) - 100, screen_height - 36, 200, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Adjust Engine Speed";
			}
			// The frame texture goes on after the bars so its borders sit over them.
			GUI.DrawTexture(new Rect((screen_width / 2) - 419, screen_height - 139, 839, 139), ship_hud_box);
			GUI.Label(new Rect((screen_width / 2) - 220, screen_height - 130, 450, 40), (("<color='#999999ff'>" + GLOBAL_VARS.SHIP_status)) + ("</color>"));
			if (GUI.Button(new Rect((screen_width / 2) - 451, screen_height - 96, 32, 32), cargo_bay_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				// GUI_alpha is reset to 0 so the ship window fades in from transparent. The cargo
				// and ship buttons open the same window and only set cargo_mode and config_mode
				// the opposite way round.
				GUI_alpha = 0;
				GLOBAL_VARS.WINDOW_ship = true;
				scrollpositionB = new Vector2(0, 0);
				cargo_mode = true;
				config_mode = false;
			}
			mouseover = new Rect((screen_width / 2) - 451, screen_height - 96, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "View Cargo Bay";
			}
			if (GUI.Button(new Rect((screen_width / 2) - 451, screen_height - 64, 32, 32), ship_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				GLOBAL_VARS.WINDOW_ship = true;
				scrollpositionB = new Vector2(0, 0);
				config_mode = true;
				cargo_mode = false;
			}
			mouseover = new Rect((screen_width / 2) - 451, screen_height - 64, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "View Ship Details";
			}
			if (GUI.Button(new Rect((screen_width / 2) - 451, screen_height - 32, 32, 32), options_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				// The options button resets the fade and toggles the options window open or
				// closed.
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_options)
				{
					GLOBAL_VARS.WINDOW_options = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_options = true;
				}
			}
			mouseover = new Rect((screen_width / 2) - 451, screen_height - 32, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Game Options";
			}
			if (GUI.Button(new Rect((screen_width / 2) + 419, screen_height - 96, 32, 32), zoom_in_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				// Zoom buttons change the requested camera distance in steps of 200.
				SCRIPT_camera.distance_set -= 200;
			}
			mouseover = new Rect((screen_width / 2) + 419, screen_height - 96, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Zoom Camera In";
			}
			if (GUI.Button(new Rect((screen_width / 2) + 419, screen_height - 64, 32, 32), zoom_out_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				SCRIPT_camera.distance_set += 200;
			}
			mouseover = new Rect((screen_width / 2) + 419, screen_height - 64, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Zoom Camera Out";
			}
			if (GUI.Button(new Rect((screen_width / 2) + 419, screen_height - 32, 32, 32), camera_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				// Pilot mode is toggled, and the status line reports the new camera mode.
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
			mouseover = new Rect((screen_width / 2) + 419, screen_height - 32, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Camera Mode";
			}
			if (GLOBAL_VARS.SHIP_autorange)
			{
				if (GUI.Button(new Rect((screen_width / 2) - 228, screen_height - 36, 96, 32), autorange_on_btn))
				{
					if (GLOBAL_MUSIC.sound_fx_state)
					{
						beep_click_sound.Play();
					}
					GLOBAL_VARS.SHIP_autorange = false;
				}
			}
			else
			{
				if (GUI.Button(new Rect((screen_width / 2) - 228, screen_height - 36, 96, 32), autorange_off_btn))
				{
					if (GLOBAL_MUSIC.sound_fx_state)
					{
						beep_click_sound.Play();
					}
					GLOBAL_VARS.SHIP_autorange = true;
				}
			}
			mouseover = new Rect((screen_width / 2) - 228, screen_height - 36, 96, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Toggle Autopilot";
			}
			// Stop sets the requested speed to 0 and also switches autorange off.
			if (GUI.Button(new Rect((screen_width / 2) - 132, screen_height - 36, 32, 32), stop_speed_btn))
			{
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GLOBAL_VARS.SHIP_set_speed = 0;
				GLOBAL_VARS.SHIP_autorange = false;
			}
			mouseover = new Rect((screen_width / 2) - 132, screen_height - 36, 32, 32);
			if (mouseover.Contains(new Vector2(Input.mousePosition.x, (Screen.height - Input.mousePosition.y))))
			{
				mouseover_text = "Stop Ship Engine";
			}
			// The tooltip is drawn last so it sits above every HUD element. It shows only the text
			// of the last hovered element.
			if (!(string.IsNullOrEmpty(mouseover_text)))
			{
				smallToolTip(mouseover_text);
			}
		}
		// The station menu is hidden during a fade-out. While docked, both actual and requested
		// speed are held at 0 on every call.
		if (Application.loadedLevelName == "station" && !fader)
		{
			GLOBAL_VARS.SHIP_speed = 0;
			GLOBAL_VARS.SHIP_set_speed = 0;
			GUIStyle cat = new GUIStyle(GUI.skin.label);
			cat.alignment = TextAnchor.MiddleCenter;
			GUIStyle guiRight = new GUIStyle(GUI.skin.label);
			guiRight.alignment = TextAnchor.MiddleRight;
			// The station name and price modifier are looked up by SHIP_docked_with_id in the
			// DB_STATION_ arrays.
			GUI.Label(new Rect(4, 0, 400, 40), (("<size='18'>" + GLOBAL_VARS.DB_STATION_name[GLOBAL_VARS.SHIP_docked_with_id])) + ("</size>"));
			GUI.Label(new Rect(4, 22, 400, 50), ((("<size='16'><color='#66FF99ff'>$ " + UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.PLAYER_credits)) + ("</color></size>"))));
			GUI.Label(new Rect(screen_width - 215, 0, 200, 30), "<size='12'><color='#999999ff'>Price Modifier: " +
					roundDecimal(System.Convert.ToSingle((GLOBAL_VARS.DB_STATION_price_modifier)[GLOBAL_VARS.SHIP_docked_with_id])) + "</color></size>  ", guiRight);
			if (GLOBAL_VARS.PLAYER_tutorial)
			{
				GUI.Label(new Rect(4, 53, 250, 100), ((("OBJECTIVES: \n<color='#888888ff'>" + GLOBAL_VARS.PLAYER_plot_objective)) + ("</color>")));
			}
			// Each station button calls closeAllWindows, resets the fade, and then toggles its own
			// window flag. When the window opens, its scroll position and working values are
			// reset.
			if (GUI.Button(new Rect((screen_width / 2) - 449, Screen.height - 75, 111, 70), "NEWS"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_news)
				{
					GLOBAL_VARS.WINDOW_news = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_news = true;
					scrollpositionE = new Vector2(0, 0);
				}
			}
			if (GUI.Button(new Rect((screen_width / 2) - 338, Screen.height - 75, 111, 70), "REFINERY"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_refinery)
				{
					GLOBAL_VARS.WINDOW_refinery = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_refinery = true;
					total_pay = 0;
					scrollpositionC = new Vector2(0, 0);
				}
			}
			if (GUI.Button(new Rect((screen_width / 2) - 225, Screen.height - 75, 111, 70), "GARAGE"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_garage)
				{
					GLOBAL_VARS.WINDOW_garage = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_garage = true;
					config = true;
				}
			}
			if (GUI.Button(new Rect((screen_width / 2) - 112, Screen.height - 75, 111, 70), "MARKET"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_shop)
				{
					GLOBAL_VARS.WINDOW_shop = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_shop = true;
					total_pay = 0;
					scrollpositionD = new Vector2(0, 0);
				}
			}
			if (GUI.Button(new Rect((screen_width / 2) + 1, Screen.height - 75, 111, 70), "SHIP"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				// Ship stats are refreshed before the ship window is toggled, so it shows current
				// values.
				GLOBAL_VARS.updateShipStats();
				if (GLOBAL_VARS.WINDOW_ship)
				{
					GLOBAL_VARS.WINDOW_ship = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_ship = true;
					scrollpositionB = new Vector2(0, 0);
					cargo_mode = true;
				}
			}
			if (GUI.Button(new Rect((screen_width / 2) + 114, Screen.height - 75, 111, 70), "JOBS"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_jobs)
				{
					GLOBAL_VARS.WINDOW_jobs = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_jobs = true;
					scrollpositionF = new Vector2(0, 0);
				}
			}
			if (GUI.Button(new Rect((Screen.width / 2) + 227, Screen.height - 75, 111, 70), "SHIPYARD"))
			{
				closeAllWindows();
				if (GLOBAL_MUSIC.sound_fx_state)
				{
					beep_click_sound.Play();
				}
				GUI_alpha = 0;
				if (GLOBAL_VARS.WINDOW_shipyard)
				{
					GLOBAL_VARS.WINDOW_shipyard = false;
				}
				else
				{
					GLOBAL_VARS.WINDOW_shipyard = true;
					scrollpositionH = new Vector2(0, 0);
				}
			}
			// Undock is ignored while a fade-in is running. Otherwise it refills shield and
			// energy, then starts a fade-out whose "Load Space" mode switches scenes once the
			// screen is black.
			if (GUI.Button(new Rect((Screen.width / 2) + 340, Screen.height - 75, 109, 70), "UNDOCK"))
			{
				if ((!(faderin)))
				{
					GLOBAL_VARS.SHIP_status = ("Undocking from " + GLOBAL_VARS.DB_STATION_name[GLOBAL_VARS.SHIP_docked_with_id]);
					GLOBAL_VARS.SHIP_shield = GLOBAL_VARS.SHIP_shield_max;
					GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy_max;
					fader = true;
					gomode = "Load Space";
					alphaFadeValue = 0;
					closeAllWindows();
					if (GLOBAL_MUSIC.sound_fx_state)
					{
						beep_click_sound.Play();
					}
				}
			}
			// The button-strip texture is drawn after the buttons, so it covers their skin
			// graphics while the buttons still take clicks.
			GUI.DrawTexture(new Rect((screen_width / 2) - 450, Screen.height - 75, 900, 70), station_btns);
		}
		// The fade-out raises alphaFadeValue by 0.007 per call. Starting from 0, it passes 1 after
		// about 143 calls, and only then does the gomode branch run.
		if (fader)
		{
			alphaFadeValue += 0.007f;
			float fadeAlpha = alphaFadeValue;
			Color fadeColor = GUI.color;
			fadeColor.a = fadeAlpha;
			GUI.color = fadeColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), black_box);
			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
			// Docking saves the game, marks the ship as docked, loads the station scene and starts
			// the fade-in. alphaFadeValue is clamped to 1 so the fade-in starts fully black.
			if (gomode == "Load Station" && alphaFadeValue > 1)
			{
				GLOBAL_VARS.saveGame();
				alphaFadeValue = 1;
				GUI.DrawTexture(new Rect((Screen.width / 2) - 256, (Screen.height / 2) - 75, 512, 153), loading_img);
				GLOBAL_VARS.SHIP_docked = true;
				GLOBAL_VARS.TARGET_auto_target = false;
				Application.LoadLevel("station");
				gomode = "";
				faderin = true;
			}
			// Going to space saves the game, clears the docked station id, and resets every
			// module's charge, state and live flag so all modules start off after the scene loads.
			if (gomode == "Load Space" && alphaFadeValue > 1)
			{
				GLOBAL_VARS.saveGame();
				GLOBAL_VARS.SHIP_docked_with_id = 0;
				alphaFadeValue = 1;
				GUI.DrawTexture(new Rect((Screen.width / 2) - 256, (Screen.height / 2) - 75, 512, 153), loading_img);
				GLOBAL_VARS.SHIP_docked = false;
				for (int i = 0; i < GLOBAL_VARS.MODULE_charge.length; i++)
				{
					GLOBAL_VARS.MODULE_charge[i] = 0;
					GLOBAL_VARS.MODULE_state[i] = false;
					GLOBAL_VARS.MODULE_prefab_is_live[i] = false;
				}
				GLOBAL_VARS.TARGET_auto_target = false;
				Application.LoadLevel("game");
				gomode = "";
				faderin = true;
			}
			// A warp stays in the current scene without saving. It wipes the map, generates the
			// destination map, and moves the player ship to the warp exit position.
			if ((((gomode) == ("Load Warp"))) && (alphaFadeValue > 1))
			{
				GLOBAL_VARS.SHIP_docked_with_id = 0;
				alphaFadeValue = 1;
				GUI.DrawTexture(new Rect((Screen.width / 2) - 256, (Screen.height / 2) - 75, 512, 153), loading_img);
				GLOBAL_VARS.SHIP_docked = false;
				gomode = "";
				GLOBAL_VARS.wipeMap();
				GENERATOR.makeMap(GLOBAL_VARS.PLAYER_warpgate_to);
				GLOBAL_VARS.PLAYER_ship.transform.position = GLOBAL_VARS.PLAYER_warpgate_dxyz;
				GLOBAL_VARS.TARGET_auto_target = false;
				faderin = true;
			}
		}
		// The fade-in lowers alphaFadeValue by 0.007 per call and ends once it drops below 0,
		// about 143 calls after starting from 1.
		if (faderin)
		{
			alphaFadeValue -= 0.007f;
			float fadeAlpha = alphaFadeValue;
			Color fadeColor = GUI.color;
			fadeColor.a = fadeAlpha;
			GUI.color = fadeColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), black_box);
			int fullAlpha = 1;
			Color resetColor = GUI.color;
			resetColor.a = fullAlpha;
			GUI.color = resetColor;
			if (alphaFadeValue < 0)
			{
				faderin = false;
			}
		}
	}
}
