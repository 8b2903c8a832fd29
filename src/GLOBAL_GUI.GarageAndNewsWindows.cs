/*
 * Draws the contents of two Unity IMGUI windows for this component: a garage window for buying
 * fuel and hull repairs at the docked station and for installing or removing ship modules, and a
 * news list. Both are window callbacks that run on every GUI event, so they rebuild their styles
 * and widgets on each pass. The garage keeps its current mode in the shared flags buy_fuel, config
 * and buy_repair, and keeps the typed amounts in fuel_to_buy and repairs_to_buy, which carry over
 * between passes. Purchases and module changes write directly into GLOBAL_VARS.
 */
using UnityEngine;

public partial class GLOBAL_GUI : MonoBehaviour {

	public void garageWindow(int windowID) {

		string sprite_id_string = "";
		// When no mode flag is set, for example after CANCEL or a completed purchase clears its
		// own flag, the configuration view is shown on this pass so the right panel is never left
		// empty.
		if(!buy_fuel && !config && !buy_repair) config = true;
			
		float gui_alpha;
		Color c;
		// Copies GUI_alpha into the alpha of GUI.color, so everything drawn after this in the
		// window fades with that value.
		gui_alpha = GUI_alpha;
		c = GUI.color;
		c.a = gui_alpha;
		GUI.color = c;
		// The close button flips WINDOW_garage rather than setting it to false outright.
		if( GUI.Button (new Rect(851,5,32,32),close_btn) ) { 
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			if(GLOBAL_VARS.WINDOW_garage) GLOBAL_VARS.WINDOW_garage = false;
			else GLOBAL_VARS.WINDOW_garage = true;
		}
		GUIStyle l14 = new GUIStyle(GUI.skin.label);
		l14.fontSize = 14;
		GUIStyle l10 = new GUIStyle(GUI.skin.label);
		l10.fontSize = 10;
		GUIStyle l12 = new GUIStyle(GUI.skin.label);
		l12.fontSize = 12;
															
		GUI.DrawTexture(new Rect(10,40,299,464),mo_module_box);
		// Station sprite and price modifier are looked up by SHIP_docked_with_id, and the stored
		// entries are converted to int and float before use.
		GUI.DrawTexture(new Rect(23,54,100,100),sprites[System.Convert.ToInt32(GLOBAL_VARS.DB_STATION_sprite[GLOBAL_VARS.SHIP_docked_with_id])]);
		GUI.Label(new Rect(130,50,170,40),"<color='#7474A3ff'><size='14'>"+GLOBAL_VARS.SHIP_docked_with_name+"</size></color>" , l14);
		GUI.Label(new Rect(130,80,170,40),"<size='11'><color='#999999ff'>Price Multiplier: </color>"+roundDecimal(System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]))+"</size>" , l14);
		GUI.Label(new Rect(30,160,250,200),"<size='11'><color='#999999ff'>Description:</color> \nThe Garage will allow you to repair, refuel and configure your ship modules. Make sure you keep our ship in good order, it can mean the difference between life and death.</size>" , l14);
		
		if( GUI.Button (new Rect(30,360,200,40), "Module Configuration") ) { 
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			buy_fuel = false;
			config = true;
			buy_repair = false;
		}
		if( GUI.Button (new Rect(30,400,200,40), "Refuel Ship") ) { 
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			// Prefills the amount with the fuel still missing, so the refuel panel opens offering
			// a full tank.
			fuel_to_buy = roundDecimal((GLOBAL_VARS.SHIP_fuel_max-GLOBAL_VARS.SHIP_fuel)).ToString();
			buy_fuel = true;
			config = false;
			buy_repair = false;
		}
		if( GUI.Button (new Rect(30,440,200,40), "Repair Damage") ) { 
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			// Same prefill for repairs: the amount starts at the hull points still missing.
			repairs_to_buy = roundDecimal((GLOBAL_VARS.SHIP_hull_max-GLOBAL_VARS.SHIP_hull)).ToString();
			buy_fuel = false;
			config = false;
			buy_repair = true;
		}
		
		// This one string holds the label for both auto toggles; it is recomputed before each
		// button.
		string refuel_auto_string = "";
		GUI.Label(new Rect(235,360,70,40),"<size='11'><color='#999999ff'>   AUTO</color></size>",l14);
		if(GLOBAL_VARS.GAME_auto_refuel) refuel_auto_string = "ON";
		else refuel_auto_string = "OFF";
		if( GUI.Button (new Rect(235,400,60,40),"<size='10'>"+refuel_auto_string+"</size>") ) {
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			GLOBAL_VARS.GAME_auto_refuel = !GLOBAL_VARS.GAME_auto_refuel;
		}
		
		if(GLOBAL_VARS.GAME_auto_repair) refuel_auto_string = "ON";
		else refuel_auto_string = "OFF";
		if( GUI.Button (new Rect(235,440,60,40),"<size='10'>"+refuel_auto_string+"</size>") ) {
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			GLOBAL_VARS.GAME_auto_repair = !GLOBAL_VARS.GAME_auto_repair;
		}
		
		if(buy_fuel) {
			
			GUI.DrawTexture(new Rect(310,40,600,464),ship_buysell_box);	
			GUI.DrawTexture(new Rect(323,54,100,100),sprites[System.Convert.ToInt32(GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_fuel_module_id])]);
			GUI.Label(new Rect(450,60,270,25),"<size='12'><color='#999999ff'>Fuel Tank Type:</color></size>");
			GUI.Label(new Rect(450,80,270,25), GLOBAL_VARS.SHIP_fuel_module , l14);

			GUI.Label(new Rect(450,100,270,25),"<size='12'><color='#999999ff'>Fuel Tank Max:</color> "+GLOBAL_VARS.SHIP_fuel_max+"</size>"  );
			GUI.Label(new Rect(450,120,270,25),"<size='12'><color='#999999ff'>Current Fuel:</color> "+roundDecimal(GLOBAL_VARS.SHIP_fuel)+"</size>"  );
			
			// The price per liter is the station modifier times 2; a modifier of 1.5 gives 3 per
			// liter.
			var mult = System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]) * 2;
			
			var fuel_to_full = roundDecimal((GLOBAL_VARS.SHIP_fuel_max-GLOBAL_VARS.SHIP_fuel));
						
			// The field accepts up to 10 characters and is then passed through floatOnlyTextField.
			// An empty result is replaced with "0" so float.Parse receives a value. Amounts above
			// the missing fuel are clamped, so typing 40 with 25 missing leaves "25".
			fuel_to_buy = GUI.TextField(new Rect(500,330,200,40),fuel_to_buy,10);
			fuel_to_buy = floatOnlyTextField(fuel_to_buy);
			if(fuel_to_buy.Length < 1) fuel_to_buy = "0";
			
			if(float.Parse(fuel_to_buy) > fuel_to_full) fuel_to_buy = fuel_to_full.ToString();
			
			// Total charge for the typed amount; at 3 per liter, 25 liters cost 75.
			var bar_cost = mult * float.Parse(fuel_to_buy);
			
			GUI.Label(new Rect(450,220,300,25) , "<color='#FFFFFFff'>Fuel Price (per liter) :</color><color='#66FF99ff'> $ " + roundDecimal(mult) + "</color>"  , l14);
			GUI.Label(new Rect(450,240,300,25) , "<color='#FFFFFFff'>Max Refuel Cost: $</color><color='#66FF99ff'> " + roundDecimal(mult*fuel_to_full) + "</color>"  , l14);
			GUI.Label(new Rect(450,260,300,25) , "<color='#FFFFFFff'>Current Refuel Cost: </color><color='#66FF99ff'> $ " + mult*float.Parse(fuel_to_buy) + "</color>"  , l14);
			
			if( GUI.Button (new Rect(350,440,200,40),"<color='#FF0000ff'>CANCEL</color>") ) {
				if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
				buy_fuel = false;
			}
			if( GUI.Button (new Rect(640,440,200,40),"<color='#66FF99ff'>CONFIRM</color>") ) {
				// The purchase goes through only if credits cover the cost. Otherwise nothing
				// changes, no sound plays, and the panel stays open.
				if(GLOBAL_VARS.PLAYER_credits >= bar_cost) {
					GLOBAL_VARS.PLAYER_credits -= bar_cost;
					GLOBAL_VARS.SHIP_fuel += float.Parse(fuel_to_buy);
					if(GLOBAL_MUSIC.sound_fx_state) credits_sound.Play();
					buy_fuel = false;
				}
			}
		}
		
		if(buy_repair) {
			
			GUI.DrawTexture(new Rect(310,40,600,464),ship_buysell_box);	
			GUI.DrawTexture(new Rect(323,54,100,100),sprites[System.Convert.ToInt32(GLOBAL_VARS.DB_MODULE_sprite[GLOBAL_VARS.SHIP_hull_module_id])]);
			GUI.Label(new Rect(450,60,270,25),"<size='12'><color='#999999ff'>Hull Type:</color></size>");
			GUI.Label(new Rect(450,80,270,25), GLOBAL_VARS.SHIP_hull_module , l14);
			
			GUI.Label(new Rect(450,100,270,25),"<size='12'><color='#999999ff'>Hull Max:</color> "+GLOBAL_VARS.SHIP_hull_max+"</size>"  );
			GUI.Label(new Rect(450,120,270,25),"<size='12'><color='#999999ff'>Current Hull:</color> "+roundDecimal(GLOBAL_VARS.SHIP_hull)+"</size>"  );
			
			// Repair price per hull point is the station modifier times 5, so a modifier of 1.5
			// gives 7.5 per point.
			var mult2 = System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]) * 5;
			
			var repair_to_full = roundDecimal((GLOBAL_VARS.SHIP_hull_max-GLOBAL_VARS.SHIP_hull));
						
			// Same filtering, empty-to-"0" handling and clamping as the fuel field, here limited
			// to the hull points still missing.
			repairs_to_buy = GUI.TextField(new Rect(500,330,200,40),repairs_to_buy,10);
			repairs_to_buy = floatOnlyTextField(repairs_to_buy);
			if(repairs_to_buy.Length < 1) repairs_to_buy = "0";
			
			if(float.Parse(repairs_to_buy) > repair_to_full) repairs_to_buy = repair_to_full.ToString();
			
			var repair_cost = mult2 * float.Parse(repairs_to_buy);
			
			GUI.Label(new Rect(450,220,300,25) , "<color='#FFFFFFff'>Repair Price (per Hull point): </color><color='#66FF99ff'>$ " + mult2 + "</color>"  , l14);
			GUI.Label(new Rect(450,240,300,25) , "<color='#FFFFFFff'>Current Damage to Hull: </color><color='#FFFFFFff'>" + roundDecimal(GLOBAL_VARS.SHIP_hull_max-GLOBAL_VARS.SHIP_hull) +"</color>"  , l14);
			GUI.Label(new Rect(450,260,300,25) , "<color='#FFFFFFff'>Full Repair Cost: </color><color='#66FF99ff'>$ " + mult2*repair_to_full + "</color>"  , l14);
			GUI.Label(new Rect(450,280,300,25) , "<color='#FFFFFFff'>Current Repair Cost: </color><color='#66FF99ff'>$ " + mult2*float.Parse(repairs_to_buy) + "</color>"  , l14);
			
			if( GUI.Button (new Rect(350,440,200,40),"<color='#FF0000ff'>CANCEL</color>") ) {
				if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
				buy_repair = false;
			}
			if( GUI.Button (new Rect(640,440,200,40),"<color='#66FF99ff'>CONFIRM</color>") ) {
				if(GLOBAL_VARS.PLAYER_credits >= repair_cost) {
					GLOBAL_VARS.PLAYER_credits -= repair_cost;
					GLOBAL_VARS.SHIP_hull += float.Parse(repairs_to_buy);
					if(GLOBAL_MUSIC.sound_fx_state) credits_sound.Play();
					buy_repair = false;
				}
			}
		}

		// Configuration mode clears the other two flags and calls updateShipStats on every pass
		// before it draws the module grid.
		if(config) { 
			buy_repair = false;
			buy_fuel = false;
			GLOBAL_VARS.updateShipStats();
			
			// r is the next column in the static row and rs the next column in the slot row; sc
			// and scy are the column and row of the unused-module grid.
			var r = 0;
			var rs = 0;
			
			var sc = 0;
			var scy = 0;

			GUI.Label(new Rect(340,50,270,25),"<size='12'><color='#999999ff'>Static Ship Components:</color></size>");
			
			GUI.Label(new Rect(340,150,270,25),"<size='12'><color='#999999ff'>Ship Module Slots:</color></size>");
			
			GUI.Label(new Rect(340,250,544,25),"<size='12'><color='#999999ff'>Unused Modules:</color></size>");
			
			
			// Background tiles: seven in the static row, and one per SHIP_slot in the slot row.
			for(var i=0;i<7;i++) GUI.DrawTexture(new Rect(335+i*70,80,70,70),module_btn);
			for(var i=0;i<GLOBAL_VARS.SHIP_slot;i++) GUI.DrawTexture(new Rect(335+i*70,180,70,70),blank_module);
				
				
			var s=0;
			// Visits every module index. An installed module is drawn in the static row or the
			// slot row according to its class, and an uninstalled one goes into the unused grid.
			while(s < GLOBAL_VARS.MODULE_name.length) {
				
				if(System.Convert.ToBoolean(GLOBAL_VARS.MODULE_installed[s])) {
					if(object.Equals(GLOBAL_VARS.MODULE_class[s], "Static")) {
						sprite_id_string = s.ToString();
						// The tooltip carries the module index as a string, which moduleToolTip
						// receives further down. The button is drawn first and the sprite on top
						// of it. Because the installed flag is read again below, a module removed
						// by a click here also appears in the unused grid on the same pass.
						if(System.Convert.ToBoolean(GLOBAL_VARS.MODULE_installed[s]) && GUI.Button (new Rect(335+r*70,80,70,70), new GUIContent(module_btn,sprite_id_string))) {
							GLOBAL_VARS.MODULE_installed[s] = false;
							if(GLOBAL_MUSIC.sound_fx_state) uninstall_sound.Play();
						}
						GUI.DrawTexture(new Rect(335+r*70,80,70,70),sprites[System.Convert.ToInt32(GLOBAL_VARS.MODULE_sprite[s])]);
						r++;
					}
					if(object.Equals(GLOBAL_VARS.MODULE_class[s], "Active")) {
						sprite_id_string = s.ToString();
						if(GUI.Button (new Rect(335+rs*70,180,70,70), new GUIContent(module_btn,sprite_id_string) )) {
							GLOBAL_VARS.MODULE_installed[s] = false;
							if(GLOBAL_MUSIC.sound_fx_state) uninstall_sound.Play();
						}
						GUI.DrawTexture(new Rect(335+rs*70,180,70,70),sprites[System.Convert.ToInt32(GLOBAL_VARS.MODULE_sprite[s])]);
						rs++;
					}
				}
				
				if(!System.Convert.ToBoolean(GLOBAL_VARS.MODULE_installed[s])) {
					
					// Grid position from the column and row counters; with sc 1 and scy 1 the
					// button sits at x 405, y 350.
					var button_rect = new Rect(335+sc*70,280+scy*70,70,70);
					sprite_id_string = s.ToString();
					if(GUI.Button (button_rect, new GUIContent(module_btn,sprite_id_string) )) {
					
						// A static module is installed only when
						// GLOBAL_VARS.isInstalledStaticModule(s) returns false.
						if(object.Equals(GLOBAL_VARS.MODULE_class[s], "Static")) if(!GLOBAL_VARS.isInstalledStaticModule(s)) {
							GLOBAL_VARS.MODULE_installed[s] = true;
							if(GLOBAL_MUSIC.sound_fx_state) install_sound.Play();
						}					

						if(object.Equals(GLOBAL_VARS.MODULE_class[s], "Active")) {
							var activeCount = 0;
							// Counts the installed Active modules; a new one is installed only
							// while that count is below SHIP_slot, so with 3 slots and 3 active
							// modules the click is refused silently.
							for(var j=0;j<GLOBAL_VARS.MODULE_name.length;j++) if(object.Equals(GLOBAL_VARS.MODULE_installed[j], true) && object.Equals(GLOBAL_VARS.MODULE_class[j], "Active")) activeCount += 1;
							if(activeCount < GLOBAL_VARS.SHIP_slot) {
								GLOBAL_VARS.MODULE_installed[s] = true;
								if(GLOBAL_MUSIC.sound_fx_state) install_sound.Play();
							}
						}
					
					}
					GUI.DrawTexture(button_rect,sprites[System.Convert.ToInt32(GLOBAL_VARS.MODULE_sprite[s])]);
					sc++;
					// Wraps to a new row after seven columns, matching the width of the rows
					// above.
					if(sc == 7) {
						sc = 0;
						scy++;
					}
				}
									
				s++;
			}
			
			// GUI.tooltip holds the tooltip of the button under the pointer, here a module index,
			// and it is shown once all buttons have been drawn.
			if(!string.IsNullOrEmpty (GUI.tooltip)) moduleToolTip(GUI.tooltip);
			
		}
			
	}
	
	public void newsWindow(int windowID) {
		
		// Same alpha fade and toggling close button as the garage window.
		float gui_alpha;
		Color c;
		gui_alpha = GUI_alpha;
		c = GUI.color;
		c.a = gui_alpha;
		GUI.color = c;
		if( GUI.Button (new Rect(851,5,32,32),close_btn) ) { 
			if(GLOBAL_MUSIC.sound_fx_state) beep_click_sound.Play();
			if(GLOBAL_VARS.WINDOW_news) GLOBAL_VARS.WINDOW_news = false;
			else GLOBAL_VARS.WINDOW_news = true;
		}
		
		
		GUIStyle l14 = new GUIStyle(GUI.skin.label);
		l14.fontSize = 14;
		GUIStyle l12 = new GUIStyle(GUI.skin.label);
		l12.fontSize = 12;
		GUI.Label(new Rect(40,60,544,25),"Current News" , l14);
		
		// One row per NEWS_title entry, spaced 55 pixels apart from y 100, so the third item sits
		// at y 210. Each row uses the same fixed icon. NEWS_desc is read with the same index, so
		// it needs at least as many entries as NEWS_title.
		for(var i=0;i<GLOBAL_VARS.NEWS_title.length;i++) {
			GUI.DrawTexture(new Rect(50,i*55+100,50,50),sprites[102]);
			GUI.Label(new Rect(110,i*55+100,750,25) , "<color='#7474A3ff'>"+GLOBAL_VARS.NEWS_title[i]+"</color>"  , l14);
			GUI.Label(new Rect(110,i*55+115,750,50) , "<color='#999999ff'>"+GLOBAL_VARS.NEWS_desc[i]+"</color>"  , l12);
		}
		
	}
	
}
