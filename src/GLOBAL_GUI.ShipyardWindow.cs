/*
 * Draws the shipyard window on each GUI pass for the station the player is docked with. The left
 * panel shows the station and the stats of the player's current ship. The right side has two
 * modes, switched by the shipbuy_mode field: a scrolling list of the ships this station sells, and
 * a confirmation panel for the ship stored in new_id. Choosing BUY SHIP in the list only records
 * the choice. Confirming charges the truncated price, replaces the player's ship object,
 * recomputes its stats and refills the hull. Hovering a list row passes that ship's id to
 * shipToolTip at the end of the pass.
 */
using UnityEngine;

public partial class GLOBAL_GUI : MonoBehaviour{
	
	/// <summary>
	/// State that must survive between GUI passes lives in fields, not locals: shipbuy_mode, new_id
	/// and scrollpositionH.
	/// </summary>
	public virtual void shipyardWindow(int windowID)
	{
		string tooltip = string.Empty;
		// The color is captured with the window alpha applied so it can be restored after the
		// transparent tooltip buttons in the list.
		Color guiColor = GUI.color;
		guiColor.a = GLOBAL_GUI.GUI_alpha;
		GUI.color = guiColor;
		
		tooltip = "";
		// The close button flips WINDOW_shipyard rather than clearing it, so a click while the
		// window is open closes it.
		if(GUI.Button(new Rect(851, 5, 32, 32),close_btn))
		{
			if(GLOBAL_MUSIC.sound_fx_state)
				beep_click_sound.Play();
			
			if(GLOBAL_VARS.WINDOW_shipyard)
				GLOBAL_VARS.WINDOW_shipyard = false;
			else
				GLOBAL_VARS.WINDOW_shipyard = true;
			
		}
		
		//stats
		GUIStyle stats = new GUIStyle(GUI.skin.label);
		stats.fontSize = 14;
		
		GUIStyle stats2 = new GUIStyle(GUI.skin.label);
		stats2.fontSize = 11;
		
		GUIStyle stats3 = new GUIStyle(GUI.skin.label);
		stats3.fontSize = 12;
		
		// Starts at -1 so the first increment in the loop gives row 0. Each row sits at
		// shipsinslot * 105, so the third ship is drawn at y = 210.
		int shipsinslot = -1;
		
		
		//shipyard general info
		var station = GLOBAL_VARS.DB_STATION_shipyard[GLOBAL_VARS.SHIP_docked_with_id].ToString();
		// The station entry is a comma-separated list of ship ids. Each entry must parse as an
		// integer at the int.Parse call in the loop, and the entry count is what Ships Available
		// shows.
		string[] shiparray = station.Split(","[0]); 
		
		GUI.DrawTexture(new Rect(10, 40, 299, 464), mo_module_box);
		
		
		
		GUI.DrawTexture(new Rect(23, 54, 100, 100),sprites[System.Convert.ToInt32(GLOBAL_VARS.DB_STATION_sprite[GLOBAL_VARS.SHIP_docked_with_id])]);
		
		
		
		GUI.Label(new Rect(130, 50, 170, 40), "<color='#7474A3ff'><size='14'>"+GLOBAL_VARS.SHIP_docked_with_name+"</size></color>",stats);
		
		GUI.Label(new Rect(130, 80, 170, 40), "<size='11'><color='#999999ff'>Price Multiplier: </color>"+roundDecimal(System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]))+"</size>",stats);
		GUI.Label(new Rect(130, 100, 170, 40), "<size='11'><color='#999999ff'>Ships Available: </color>"+shiparray.Length+"</size>",stats);
		
		
		
		
		//ships description
		GUI.Label(new Rect(30, 168, 250, 40), "<size='12'>Ship Overview</size>", stats2);
		GUI.DrawTexture(new Rect(23, 195, 150, 139), ship_icons);
		GUI.Label(new Rect(70, 198, 250, 40), "<color='#999999ff'>Ship: </color>", stats2);
		GUI.Label(new Rect(70, 204, 250, 40), "<size='8'><color='#FFFFFFff'>"+GLOBAL_VARS.DB_SHIP_name[GLOBAL_VARS.SHIP_id]+"</color></size>", stats2);
		GUI.Label(new Rect(70, 233, 250, 40), "<color='#999999ff'>Slots: </color>\n"+GLOBAL_VARS.DB_SHIP_slot[GLOBAL_VARS.SHIP_id], stats2);
		GUI.Label(new Rect(70, 268, 250, 40), "<color='#999999ff'>Hull: </color>\n"+GLOBAL_VARS.DB_SHIP_base_hull[GLOBAL_VARS.SHIP_id],stats2);
		GUI.Label(new Rect(70, 303, 250, 40), "<color='#999999ff'>Shield: </color>\n"+GLOBAL_VARS.DB_SHIP_base_shield[GLOBAL_VARS.SHIP_id],stats2);
		
		GUI.Label(new Rect(180, 198, 270, 60), "<color='#999999ff'>Speed: </color>\n"+GLOBAL_VARS.DB_SHIP_base_speed[GLOBAL_VARS.SHIP_id],stats2);
		GUI.Label(new Rect(180, 233, 270, 60), "<color='#999999ff'>Targeting: </color>\n"+GLOBAL_VARS.DB_SHIP_base_targeting[GLOBAL_VARS.SHIP_id],stats2);
		GUI.Label(new Rect(180, 268, 270, 60), "<color='#999999ff'>Energy: </color>\n"+GLOBAL_VARS.DB_SHIP_base_energy[GLOBAL_VARS.SHIP_id],stats2);
		GUI.Label(new Rect(180, 303, 270, 60), "<color='#999999ff'>Cargo: </color>\n"+GLOBAL_VARS.DB_SHIP_base_cargo[GLOBAL_VARS.SHIP_id],stats2);
		
		//description
		GUI.Label(new Rect(30,350,250,200), "<size='11'><color='#999999ff'>Description:</color> \n"+GLOBAL_VARS.DB_SHIP_desc[GLOBAL_VARS.SHIP_id]+"</size>", stats);
		
		
		if(!shipbuy_mode)
		{
			GUI.Label(new Rect(330,50, 470,25), "<color='#999999ff'>Shipyard Selection</color>",stats2);
			
			// Content height grows by 105 per ship. For example, 4 ships give 420, which is taller
			// than the 415-high view, so scrolling begins.
			scrollpositionH = GUI.BeginScrollView (new Rect (320, 79, 564, 415), scrollpositionH, new Rect(0, 0, 400 , shiparray.Length * 105 ));
			
			
			
			
			foreach(string shp in shiparray)
			{
				// This assigns the shared ship_id field on every pass of the loop, so after the
				// loop it holds the last ship in the list.
				this.ship_id = int.Parse(shp);
				shipsinslot++;
				
				float price = 0;
				
				//ship pricing
				price = System.Convert.ToSingle(GLOBAL_VARS.DB_SHIP_price[ship_id])* System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]); 
				// Truncation, not rounding. For example, a base price of 1000 with a multiplier of
				// 1.25 gives 1250, and a raw result of 999.9 becomes 999.
				price = (int)(price);
				
				
				GUI.DrawTexture(new Rect(10, shipsinslot* 105, 520, 105), ship_item_box);
				GUI.DrawTexture(new Rect(10, shipsinslot * 105, 100, 100),sprites[System.Convert.ToInt32(GLOBAL_VARS.DB_SHIP_sprite[ship_id])]);
				
				
				
				GUI.Label(new Rect(120, shipsinslot * 105, 414, 35),"<size='22'><color='#7474A3ff'>"+ GLOBAL_VARS.DB_SHIP_name[ship_id]+"</color></size>", stats);
				
				GUI.Label(new Rect(120, shipsinslot * 105 + 40, 414, 25), "Active Module Slots: "+ GLOBAL_VARS.DB_SHIP_slot[ship_id] );
				GUI.Label(new Rect(120, shipsinslot* 105 + 58, 414, 45), "<color='#66FF99ff'><size='20'>$"+ ((int)(price)) +"</size></color>");
				
				
				
				// The buy button appears only when the player can afford the ship. A click charges
				// nothing yet; it just stores the id and switches to the confirmation panel.
				if(GLOBAL_VARS.PLAYER_credits >= price)
				{
					if(GUI.Button(new Rect(424, shipsinslot* 105 + 4, 100,40),"<color='#66FF99ff'>BUY SHIP</color>"))
					{
						if(GLOBAL_MUSIC.sound_fx_state)
							beep_click_sound.Play();
						
						
						new_id = ship_id;
						shipbuy_mode = true;
						
					}	
				}
				
				//tooltips
				tooltip = ship_id.ToString();
				// Alpha 0 makes the full-row button below invisible. Its tooltip string is the
				// ship id, which GUI.tooltip reports while that row is hovered.
				GUI.color = new Color(1, 1, 1, 0);	
				
				if (GUI.Button (new Rect (10, shipsinslot * 105, 520, 105), new GUIContent(string.Empty, tooltip))) 
				{
				}
				// Restores the saved window color so the next row is drawn visibly.
				GUI.color = guiColor;
				
			}
			
			GUI.EndScrollView ();
			
		}
		else if(shipbuy_mode)
		{
			float price = 0;
			
			GUI.DrawTexture(new Rect(310, 40, 600, 464), ship_buysell_box);
			
			
			// Truncated as in the list, so the final credit check and the deduction use the
			// price the label shows.
			price = System.Convert.ToSingle(GLOBAL_VARS.DB_SHIP_price[new_id])* System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]); 
			price = (int)(price);
			
			
			GUI.DrawTexture(new Rect(323, 54, 100, 100),sprites[System.Convert.ToInt32(GLOBAL_VARS.DB_SHIP_sprite[new_id])]);
			
			
			GUI.Label(new Rect(450, 60, 570,45), "<color='#7474A3ff'><size='22'>"+ GLOBAL_VARS.DB_SHIP_name[new_id]+"</size></color>", stats2);
			GUI.Label(new Rect(450, 90, 250, 140), "<size='11'><color='#999999ff'>Station Price:</color></size>\n" +"<size='21'><color='#66FF99ff'>$ "+ ((int)(price)) +"</color></size>", stats2);
			
			
			
			//ships description
			GUI.Label(new Rect(330, 168, 250, 40), "<size='12'>New Ship Overview</size>", stats2);
			GUI.DrawTexture(new Rect(323, 195, 150, 139), ship_icons);
			GUI.Label(new Rect(370, 198, 250, 40), "<color='#999999ff'>Ship: </color>", stats2);
			GUI.Label(new Rect(370, 204, 250, 40), "<size='8'><color='#FFFFFFff'>"+GLOBAL_VARS.DB_SHIP_name[new_id]+"</color></size>", stats2);
			GUI.Label(new Rect(370, 233, 250, 40), "<color='#999999ff'>Slots: </color>\n"+GLOBAL_VARS.DB_SHIP_slot[new_id], stats2);
			GUI.Label(new Rect(370, 268, 250, 40), "<color='#999999ff'>Hull: </color>\n"+GLOBAL_VARS.DB_SHIP_base_hull[new_id],stats2);
			GUI.Label(new Rect(370, 303, 250, 40), "<color='#999999ff'>Shield: </color>\n"+GLOBAL_VARS.DB_SHIP_base_shield[new_id],stats2);
			
			GUI.Label(new Rect(480, 198, 270, 60), "<color='#999999ff'>Speed: </color>\n"+GLOBAL_VARS.DB_SHIP_base_speed[new_id],stats2);
			GUI.Label(new Rect(480, 233, 270, 60), "<color='#999999ff'>Targeting: </color>\n"+GLOBAL_VARS.DB_SHIP_base_targeting[new_id],stats2);
			GUI.Label(new Rect(480, 268, 270, 60), "<color='#999999ff'>Energy: </color>\n"+GLOBAL_VARS.DB_SHIP_base_energy[new_id],stats2);
			GUI.Label(new Rect(480, 303, 270, 60), "<color='#999999ff'>Cargo: </color>\n"+GLOBAL_VARS.DB_SHIP_base_cargo[new_id],stats2);
			
			
			//description
			GUI.Label(new Rect(600,165,250,200), "<size='11'><color='#999999ff'>Description:</color> \n"+GLOBAL_VARS.DB_SHIP_desc[new_id]+"</size>", stats2);
			
			
			// Cancel returns to the list without changing credits or ship.
			if(GUI.Button(new Rect(350, 440, 200,40),"<color='#FF0000ff'>CANCEL</color>"))
			{
				
				if(GLOBAL_MUSIC.sound_fx_state)
					beep_click_sound.Play();
				
				shipbuy_mode = false;	
			}
			
			// The button is evaluated first, so it is always drawn. Credits are checked again at
			// the click, against the same truncated price shown in the label.
			if(GUI.Button(new Rect(640, 440, 200,40), "<color='#66FF99ff'>BUY SHIP</color>") && GLOBAL_VARS.PLAYER_credits >= price)
			{
				if(GLOBAL_MUSIC.sound_fx_state)
					credits_sound.Play();
				
				// The new balance is passed through GLOBAL_VARS.roundDecimal before it is stored.
				GLOBAL_VARS.PLAYER_credits = GLOBAL_VARS.roundDecimal(GLOBAL_VARS.PLAYER_credits - price);
				
				// The current ship's position is recorded while the ship object is still
				// referenced, before it is destroyed two steps later.
				GLOBAL_VARS.SHIP_last_vector = GLOBAL_VARS.PLAYER_ship.transform.position;
				
				// SHIP_id is switched before updateShipStats and makeShip are called, so both run
				// after the new id is in place.
				GLOBAL_VARS.SHIP_id = new_id;
				
				if(new_id == 9)
				GLOBAL_VARS.TMP_carrier_purchased = true;
				
				Destroy(GLOBAL_VARS.PLAYER_ship);
				
				
				// The hull is refilled further down, after this call, so it takes whatever
				// SHIP_hull_max holds once the stats are updated.
				GLOBAL_VARS.updateShipStats();
				
				GENERATOR.makeShip("",0,0,0);
				
				
				GLOBAL_VARS.SHIP_hull = GLOBAL_VARS.SHIP_hull_max;
				
				// After the purchase the window returns to the list view.
				shipbuy_mode = false;	
				
			}
		}
		
		
		// A tooltip exists only when a list row is hovered, so in the confirmation panel this call
		// is skipped.
		if (!string.IsNullOrEmpty(GUI.tooltip))
			shipToolTip(GUI.tooltip);
	}
}
