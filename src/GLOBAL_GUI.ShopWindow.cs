/*
 * Draws the market window of the docked station with Unity's immediate-mode GUI and is called once
 * per GUI pass with the window id. On every pass the left side shows station details and the
 * ship's cargo figures. The right side shows one of three views, chosen by the shared fields
 * buy_mode and sell_mode: a filterable scrolling list of market items, a buy panel, or a sell
 * panel. The list stores the chosen database index in module_id before it sets a mode, and both
 * panels read module_id back on later passes. Buying and selling change credits, cargo and the
 * module stacks in GLOBAL_VARS directly.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class GLOBAL_GUI : MonoBehaviour
{
	/// <summary>
	/// Runs on every GUI pass, so all of its state across frames lives in fields: buy_mode,
	/// sell_mode, show_mode, module_id, the quantity strings and scrollpositionC. The locals start
	/// fresh on each call.
	/// </summary>
	public virtual  void  shopWindow ( int  windowID  )
	{
		// Refreshes the derived ship stats first, so the cargo space figures drawn below match the
		// current modules and cargo.
		GLOBAL_VARS.updateShipStats();
		var    str          =  string.Empty;
		var    moduleId     =  0;
		var    yCount       =  0;
		GUIStyle TitleLabel7;
		GUIStyle TitleLabel9;
		GUIStyle TitleLabel10;
		// Starts at -1 so that the first item passing the filter is incremented to row 0. It is
		// set to -1 again before the list is drawn.
		var    count        =  - 1;
		float  priceALT     =  0;
		var    desc         =  string.Empty;
		var    sDesc        =  string.Empty;
		var    modulePrice  =  0;
		// Copies the window-wide fade GUI_alpha into the alpha of GUI.color, which every later
		// draw uses until GUI.color is assigned again.
		float  alphaValue   =  (float)GUI_alpha;
		Color  guiColor     =  GUI.color;
		guiColor.a = alphaValue;
		GUI.color = guiColor;
		// The close button toggles WINDOW_shop and plays the click sound only when sound effects
		// are on.
		if (GUI.Button( new Rect(851, 5, 32, 32), close_btn ))
		{
			if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
			if (GLOBAL_VARS.WINDOW_shop == true) GLOBAL_VARS.WINDOW_shop = false;
			else  GLOBAL_VARS.WINDOW_shop = true;
		}
		// The three label styles are rebuilt from the current skin on every call, at font sizes
		// 14, 10 and 12.
		TitleLabel7           =  new GUIStyle(GUI.skin.label);
		TitleLabel7.fontSize  =  14;
		TitleLabel9           =  new GUIStyle(GUI.skin.label);
		TitleLabel9.fontSize  =  10;
		TitleLabel10          =  new GUIStyle(GUI.skin.label);
		TitleLabel10.fontSize = 12;
		count                 = -1;
		// The market entry for the docked station is a comma-separated id list, for example
		// "3,7,12". It is split on the char ',' taken from the one-letter string. Its length gives
		// the Market Items count, and each piece is parsed later as an index into the DB_MODULE
		// arrays.
		var    modulesInStation =  GLOBAL_VARS.DB_STATION_market[GLOBAL_VARS.SHIP_docked_with_id];
		var    idsArray         =  UnityRuntimeServices.Invoke(modulesInStation, "Split", new object[]{(object)","[0]}, typeof(MonoBehaviour));
		GUI.DrawTexture( new Rect(10,40,299,464), mo_module_box );
		// The station sprite index is unboxed from the station table and selects a texture from
		// sprites.
		GUI.DrawTexture( new Rect(23,54,100,100), sprites[RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_STATION_sprite[GLOBAL_VARS.SHIP_docked_with_id])] );
		GUI.Label( new Rect(130,50,170,40), "<color='#7474A3ff'><size='14'>" + GLOBAL_VARS.SHIP_docked_with_name + "</size></color>", TitleLabel7 );
		// The price multiplier is shown through roundDecimal. The same multiplier is applied to
		// every item price in the list and in the buy panel.
		GUI.Label( new Rect(130,80,170,40), "<size='11'><color='#999999ff'>Price Multiplier: </color>" + roundDecimal(RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id])) + "</size>", TitleLabel7 );
		GUI.Label( new Rect(130,100,170,40), "<size='11'><color='#999999ff'>Market Items: </color>" + UnityRuntimeServices.GetProperty(idsArray, "length") + "</size>", TitleLabel7 );
		GUI.Label( new Rect(30,160,250,200), "<size='11'><color='#999999ff'>Description:</color> \nThe market provides you with various trade goods, weapons, and upgrades for your ship. Spend your credits wisely, prices can vary between shops, no sense in wasting your hard earned credits.</size>", TitleLabel7 );
		GUI.Label( new Rect(50,340,270,60), "<color='#999999ff'>Max Capacity:</color>\n<size='20'>" + GLOBAL_VARS.SHIP_cargo_space_max + "</size>", TitleLabel9 );
		GUI.Label( new Rect(50,380,270,60), "<color='#999999ff'>Space Used:</color>\n<size='20'>" + roundDecimal(GLOBAL_VARS.SHIP_cargo_space_used) + "</size>", TitleLabel9 );
		GUI.Label( new Rect(50,420,270,60), "<color='#999999ff'>Space Free:</color>\n<size='20'>" + roundDecimal(GLOBAL_VARS.SHIP_cargo_space_free) + "</size>", TitleLabel9 );
		// The list view shows only when neither mode is set. When both are set, buy_mode is tested
		// first and wins.
		if ( buy_mode == false && sell_mode == false )
		{
			// An empty show_mode means no class filter, so the heading reads 'All'. Clicking the
			// All button clears show_mode_txt, and this line fills it back in on the next pass.
			if (string.IsNullOrEmpty(show_mode)) show_mode_txt = "All";
			GUI.Label( new Rect(330,50,470,25), "<color='#999999ff'>Showing '" + show_mode_txt + "' Items</color>", TitleLabel7 );
			// Each filter button sets show_mode to a value compared against DB_MODULE_class in
			// both loops below, and sets a matching display text.
			if ( GUI.Button(new Rect(330,80, 100,70), "<color='#FFFFFFff'>All</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				show_mode     = string.Empty;
				show_mode_txt = string.Empty;
			}
			if ( GUI.Button(new Rect(435,80, 100,70), "<color='#FFFFFFff'>Ship\nUpgrades</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				show_mode     = "Static";
				show_mode_txt = "Ship Upgrades";
			}
			if ( GUI.Button(new Rect(540,80, 100,70), "<color='#FFFFFFff'>Active\nModules</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				show_mode     = "Active";
				show_mode_txt = "Active Modules";
			}
			if ( GUI.Button(new Rect(645,80, 100,70), "<color='#FFFFFFff'>Utility\nItems</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				show_mode     = "Utility";
				show_mode_txt = "Utility Items";
			}
			if ( GUI.Button(new Rect(750,80, 100,70), "<color='#FFFFFFff'>Trade\nGoods</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				show_mode     = "Cargo";
				show_mode_txt = "Trade Goods";
			}
			// The first pass over the ids only counts the items that pass the filter, to size the
			// scroll content at 55 pixels per row. For example, six matches give a content height
			// of 330.
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(idsArray);
			while (enumerator.MoveNext())
			{
				object i = enumerator.Current;
				// Each piece must be an integer string. int.Parse throws on an empty or
				// non-numeric piece, which would stop the rest of the window from drawing on that
				// pass.
				moduleId = int.Parse(((string)RuntimeServices.Coerce(i, typeof(string))));
				UnityRuntimeServices.Update(enumerator, i);
				if (string.IsNullOrEmpty(show_mode) || RuntimeServices.EqualityOperator(show_mode, GLOBAL_VARS.DB_MODULE_class[moduleId]))
				{
					yCount++;
				}
			}
			
			var    totalListHeight  =  yCount * 55;
			// The viewport is 550 by 330 pixels at (320,165), and the content is 400 wide by
			// totalListHeight tall. Every Rect up to EndScrollView uses coordinates inside the
			// content.
			scrollpositionC = GUI.BeginScrollView(new Rect (320, 165, 550, 330), scrollpositionC, new Rect (0, 0, 400, totalListHeight));			
			// The second pass repeats the same filter and draws the rows. Because count increases
			// only for items that match, the drawn rows stay contiguous even when filtered items
			// are skipped.
			IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(idsArray);
			while (enumerator2.MoveNext())
			{
				object i2 = enumerator2.Current;
				moduleId = int.Parse(((string)RuntimeServices.Coerce(i2, typeof(string))));
				UnityRuntimeServices.Update(enumerator2, i2);
				if (string.IsNullOrEmpty(show_mode) || RuntimeServices.EqualityOperator(show_mode, GLOBAL_VARS.DB_MODULE_class[moduleId]))
				{
					count++;
					// Culls rows far from the visible area. A row is drawn only when its top,
					// count*55, lies below scroll y + 400 and scroll y lies below its top + 400.
					// With scroll y = 0, rows 0 to 7 (tops 0 to 385) are drawn and row 8 (top 440)
					// is skipped.
					if (!(((scrollpositionC.y+400) <= (count*55)) || ((scrollpositionC.y) >= ((count*55)+400)))){
					// The station price is the base price times the station multiplier. The arrays
					// hold boxed values, so the multiplication goes through runtime operator
					// dispatch before the result is unboxed to float.
					priceALT =  RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", GLOBAL_VARS.DB_MODULE_price[moduleId], GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]));
					priceALT =  roundDecimal(priceALT);
					// After rounding, prices above 10 are truncated to whole numbers, so 123.45
					// shows as 123, while a price of 9.75 or lower keeps its decimals.
					if (!(priceALT <= 10)) priceALT = (int)(priceALT);
					GUI.DrawTexture( new Rect(10,(count*55),520,55), market_item_box );
					GUI.DrawTexture( new Rect(10,(count*55),50,50), sprites[RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[moduleId])] );
					GUI.Label( new Rect(70,((count*55)-2),544,25), "<color='#7474A3ff'>" + GLOBAL_VARS.DB_MODULE_name[moduleId] + "</color>", TitleLabel7 );
					GUI.Label( new Rect(70,((count*55)+13),414,25), "<color='#FFFFFFff'>Type: " + GLOBAL_VARS.DB_MODULE_type[moduleId] + "</color>", TitleLabel9 );
					GUI.Label( new Rect(70,((count*55)+26),544,25), "<color='#66FF99ff'><size='13'>$ " + priceALT + "</size></color>" );
					// && short-circuits, so the SELL button is only drawn (and only clickable)
					// when hasModule returns a nonzero count. A click records the id and opens the
					// sell panel on the next pass.
					if ((((GLOBAL_VARS.hasModule(moduleId)) != 0)) && GUI.Button(new Rect(322,((count*55)+6),100,40), "<color='#66FF99ff'>SELL</color>") )
					{
						if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
						module_id = moduleId;
						sell_mode = true;
					}
					// Uses the same test for items held as cargo, and draws its button at the same
					// position as the module SELL button.
					if ((((GLOBAL_VARS.hasCargo(moduleId)) != 0)) && GUI.Button(new Rect(322,((count*55)+6),100,40), "<color='#66FF99ff'>SELL</color>") )
					{
						if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
						module_id = moduleId;
						sell_mode = true;
					}
					// BUY is only drawn when the player's credits cover the station price just
					// computed.
					if ((GLOBAL_VARS.PLAYER_credits >= priceALT) && GUI.Button(new Rect(424,((count*55)+6),100,40), "<color='#66FF99ff'>BUY</color>") )
					{
						if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
						module_id = moduleId;
						buy_mode  = true;
					}
					// An invisible button covering the whole row carries the module id as its
					// tooltip text, and clicking it does nothing. GUI.tooltip picks up this text
					// on hover and is read at the end of the method. Afterwards GUI.color becomes
					// opaque white, not the GUI_alpha colour set at the top.
					str       =  moduleId.ToString();
					GUI.color = new Color (1f, 1f, 1f, 0);
					if (GUI.Button(new Rect(10,(count*55),520,55), new GUIContent(string.Empty,str) )) {}
					GUI.color = new Color (1f, 1f, 1f, 1f);
					}
				}
			}	
			// Must pair with the BeginScrollView above. Both calls sit in this branch, so they are
			// always called together.
			GUI.EndScrollView();
		}
		else if( buy_mode == true )
		{
			// Clears the label prefixes and the price, so an item type not matched below shows
			// blank prefixes.
			desc     = string.Empty;
			sDesc    = string.Empty;
			priceALT = 0;
			GUI.DrawTexture( new Rect(310,40,600,464), ship_buysell_box );
			// Draws the item's sprite large behind the panel at 10% alpha, then sets alpha back to
			// fully opaque for the rest of the panel.
			Color fadedColor = GUI.color;
			fadedColor.a = 0.1f;
			GUI.color = fadedColor;
			GUI.DrawTexture( new Rect(300,0,550,500),  sprites[ RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[ module_id ])], ScaleMode.ScaleAndCrop, true );
			Color fullColor = GUI.color;
			fullColor.a = 1.0f;
			GUI.color = fullColor;
			// modulePrice here holds module_id parsed to an int, and the lines below use it as the
			// database index.
			modulePrice = UnityBuiltins.parseInt(module_id);
			// The station price is the base price times the multiplier, passed through
			// roundDecimal. Unlike the list, this value is not truncated above 10, so the panel
			// can show decimals where the list row showed a whole number.
			priceALT = roundDecimal( RuntimeServices.UnboxSingle( RuntimeServices.InvokeBinaryOperator( "op_Multiply",  GLOBAL_VARS.DB_MODULE_price[module_id], GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id])) );
			// These separate type checks pick the label prefixes for the strength and special
			// fields. The type strings are all distinct, so at most one of them matches.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Mining Laser") )
			{
				desc  = "Laser Strength (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Beam Weapon") )
			{
				desc  = "Damage Factor (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Projectile Weapon") )
			{
				desc  = "Base Strength (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Missile Launcher") )
			{
				desc  = "Launch Velocity (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Shield Booster") )
			{
				desc  = "Boost Factor (Per Cycle): ";
				sDesc = "Rate of Boost: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Booster") )
			{
				desc  = "Max Speed Multipler: x";
				sDesc = "Energy Use: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Engine") )
			{
				desc  = "Max Speed:";
				sDesc = "Fuel Burn (Per Cycle): ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Cargo") )
			{
				desc  = "Max Cargo Capacity: ";
				sDesc = "-Brake Modifier: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Fuel Tank") )
			{
				desc  = "Max Fuel Capacity: ";
				sDesc = "-Turn Modifier: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Target") )
			{
				desc  = "Lock Range: ";
				sDesc = "Unused: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Energy") )
			{
				desc  = "Max Energy Capacity: ";
				sDesc = "Recharge Rate: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Shield") )
			{
				desc  = "Max Shield Points: ";
				sDesc = "Unused: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Hull") )
			{
				desc  = "Max Armor Points: ";
				sDesc = "Unused: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Trade Good") )
			{
				desc  = "Weight: ";
				sDesc = "Class: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Utility") )
			{
				desc  = "Strength Points: ";
				sDesc = "Unused: ";
			}
			GUI.DrawTexture( new Rect(323,54,100,100), sprites[RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[ modulePrice ])] );
			GUI.DrawTexture( new Rect(323,165,34,139), mo_icons );
			GUI.Label( new Rect(440,53,370,50), "<color='#7474A3ff'><size='20'>" + GLOBAL_VARS.DB_MODULE_name[modulePrice] + "</size></color>", TitleLabel10 );
			GUI.Label( new Rect(440,80,170,40), "<size='11'><color='#999999ff'>Type: </color>" + GLOBAL_VARS.DB_MODULE_type[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(440,100,170,40), "<size='11'><color='#999999ff'>Class: </color>" + GLOBAL_VARS.DB_MODULE_class[modulePrice] + "</size>", TitleLabel10 );
			// Market Price shows the raw database price, while Station Price at the right shows
			// priceALT with the station multiplier applied.
			GUI.Label( new Rect(370,165,250,40), "<size='11'><color='#999999ff'>Market Price: $</color>" + GLOBAL_VARS.DB_MODULE_price[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,200,250,40), "<size='11'><color='#999999ff'>Energy Use: </color>" + GLOBAL_VARS.DB_MODULE_energy_use[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,235,250,40), "<size='11'><color='#999999ff'>" + desc + "</color> " + GLOBAL_VARS.DB_MODULE_strength[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,270,250,40), "<size='11'><color='#999999ff'>" + sDesc + "</color> " + GLOBAL_VARS.DB_MODULE_special[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(610,170,250,200), "<size='11'><color='#999999ff'>Description:</color> \n" + GLOBAL_VARS.DB_MODULE_desc[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(630,75,250,140), "<size='11'><color='#999999ff'>Station Price:</color></size>\n<size='21'><color='#66FF99ff'>$ " + priceALT + "</color></size>", TitleLabel10 );
			// Trade Good and Utility items are counted in the cargo hold, and every other type is
			// counted as an owned module.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good") || RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") ) number_owned = GLOBAL_VARS.hasCargo(module_id);
			else number_owned = GLOBAL_VARS.hasModule(module_id);
			GUI.Label( new Rect(440,125,340,200), "On Hand: " + number_owned, TitleLabel10 );
			// Only stackable types (Trade Good and Utility) get a quantity field. Every other item
			// is bought one at a time.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good") || RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") )
			{
				GUI.Label( new Rect(500,330,100,40), "<color='#999999ff'>Quantity:</color>", TitleLabel10 );
				// The text field keeps at most 10 characters and is then filtered by
				// floatOnlyTextField. An empty string or a value whose parseInt is below 1, such
				// as "0", is reset to "1".
				number_to_buy = GUI.TextField(new Rect(500,350,100,40), number_to_buy, 10);
				number_to_buy = floatOnlyTextField(number_to_buy);
				if( number_to_buy.Length < 1 || UnityBuiltins.parseInt(number_to_buy) < 1 )
				{
					number_to_buy = "1";
				}
				// The total is quantity times station price, so 3 units at $12 come to $36. The
				// BUY check and the credit deduction both use this total.
				total_price = UnityBuiltins.parseFloat(number_to_buy) * Convert.ToSingle(priceALT);
				GUI.Label( new Rect(610,350,340,200), "<size='12'>" + number_to_buy + " x $" + roundDecimal(priceALT) + " = <color='#66FF99ff'>$" + roundDecimal(total_price) + "</color></size>", TitleLabel10 );
			}
			else
			{
				// A non-stackable item is always bought as one unit at the station price.
				number_to_buy = "1";
				total_price   = Convert.ToSingle(priceALT);
			}
			// Cancel only clears buy_mode, which returns the window to the list. module_id keeps
			// its value.
			if( GUI.Button(new Rect(350,440,200,40), "<color='#FF0000ff'>CANCEL</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				buy_mode = false;
			}
			// GUI.Button is evaluated first, so the button is always drawn, but a click has an
			// effect only when credits are at least total_price. buy_mode stays true after a cargo
			// purchase, so the panel remains open for repeat buys.
			if( GUI.Button(new Rect(640,440,200,40), "<color='#66FF99ff'>BUY</color>") && !(GLOBAL_VARS.PLAYER_credits < total_price) )
			{
				if(RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good"))
				{
					// Needs free cargo space of at least the quantity, which counts one unit of
					// space per unit bought. If space is short, the click does nothing.
					if( !(GLOBAL_VARS.SHIP_cargo_space_free < UnityBuiltins.parseFloat(number_to_buy)) )
					{
						if (GLOBAL_MUSIC.sound_fx_state == true){credits_sound.Play();}
						GLOBAL_VARS.PLAYER_credits -= total_price;
						// The cargo entry is added under category "Cargo" with type "Trade Good",
						// together with the database price, the parsed quantity, the description
						// and the sprite index.
						GLOBAL_VARS.getCargoItem("Cargo", "Trade Good", ((string)RuntimeServices.Coerce(GLOBAL_VARS.DB_MODULE_name[module_id], typeof(string))), RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_MODULE_price[module_id]), UnityBuiltins.parseFloat(number_to_buy), ((string)RuntimeServices.Coerce(GLOBAL_VARS.DB_MODULE_desc[module_id], typeof(string))), RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[module_id]));				
					}
				}
				else if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") )
				{
					// Utility items pass the same free-space check as trade goods.
					if( !(GLOBAL_VARS.SHIP_cargo_space_free < UnityBuiltins.parseFloat(number_to_buy)) )
					{
						if (GLOBAL_MUSIC.sound_fx_state == true){credits_sound.Play();}
						GLOBAL_VARS.PLAYER_credits -= total_price;
						// Here the first argument is the item's own database type rather than a
						// fixed category.
						GLOBAL_VARS.getCargoItem( ((string)RuntimeServices.Coerce(GLOBAL_VARS.DB_MODULE_type[module_id], typeof(string))) , "Utility", ((string)RuntimeServices.Coerce(GLOBAL_VARS.DB_MODULE_name[module_id], typeof(string))), RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_MODULE_price[module_id]), UnityBuiltins.parseFloat(number_to_buy), ((string)RuntimeServices.Coerce(GLOBAL_VARS.DB_MODULE_desc[module_id], typeof(string))), RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[module_id]));
					}
				}
				else
				{
					// A module purchase charges priceALT and then pushes one entry onto every
					// parallel MODULE_ stack. Each stack gets exactly one push, so a single index
					// refers to the same module in all of them.
					if (GLOBAL_MUSIC.sound_fx_state == true){credits_sound.Play();}
					GLOBAL_VARS.PLAYER_credits -= priceALT;
					GLOBAL_VARS.MODULE_id.Push( module_id );
					GLOBAL_VARS.MODULE_type.Push( GLOBAL_VARS.DB_MODULE_type[module_id] );
					GLOBAL_VARS.MODULE_class.Push( GLOBAL_VARS.DB_MODULE_class[module_id] );
					GLOBAL_VARS.MODULE_name.Push( GLOBAL_VARS.DB_MODULE_name[module_id] );
					GLOBAL_VARS.MODULE_sprite.Push( GLOBAL_VARS.DB_MODULE_sprite[module_id]);
					// A new module starts uninstalled, switched off, with no live prefab, and with
					// its charge at 0 (pushed last).
					GLOBAL_VARS.MODULE_installed.Push( false );
					GLOBAL_VARS.MODULE_state.Push( false );
					GLOBAL_VARS.MODULE_prefab_is_live.Push( false );					
					GLOBAL_VARS.MODULE_energy_use.Push( GLOBAL_VARS.DB_MODULE_energy_use[module_id] );
					GLOBAL_VARS.MODULE_strength.Push( GLOBAL_VARS.DB_MODULE_strength[module_id] );
					GLOBAL_VARS.MODULE_special.Push( GLOBAL_VARS.DB_MODULE_special[module_id] );										
					GLOBAL_VARS.MODULE_price.Push( GLOBAL_VARS.DB_MODULE_price[module_id] );
					GLOBAL_VARS.MODULE_desc.Push( GLOBAL_VARS.DB_MODULE_desc[module_id] );
					GLOBAL_VARS.MODULE_charge.Push( 0f );
					// Only a module purchase closes the panel, because only one copy can be bought
					// per click.
					buy_mode = false;
				}
			}
		}
		else if( sell_mode == true )
		{
			// The sell panel repeats the buy panel's layout. The only difference is that it shows
			// sPriceStation as the price.
			float  sPriceStation    =  0;
			modulePrice             =  UnityBuiltins.parseInt(module_id);
			GUI.DrawTexture( new Rect(310,40,600,464), ship_buysell_box );
			Color fadedColor = GUI.color;
			fadedColor.a = 0.1f;
			GUI.color = fadedColor;
			GUI.DrawTexture( new Rect(300,0,550,500), sprites[ RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[ module_id ])], ScaleMode.ScaleAndCrop, true );
			Color fullColor = GUI.color;
			fullColor.a = 1.0f;
			GUI.color = fullColor;
			// Stackable items sell at the station price (base times multiplier, rounded). Modules
			// sell for half the base price whatever the station multiplier is, so a base price of
			// 500 gives 250.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good") || RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") ) sPriceStation = roundDecimal( RuntimeServices.UnboxSingle( RuntimeServices.InvokeBinaryOperator( "op_Multiply", GLOBAL_VARS.DB_MODULE_price[module_id], GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id])) );
			else sPriceStation = RuntimeServices.UnboxSingle( RuntimeServices.InvokeBinaryOperator( "op_Division", GLOBAL_VARS.DB_MODULE_price[module_id], 2) );
			// This is the same set of label prefixes as in the buy panel, selected by the item's
			// database type.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Mining Laser") )
			{
				desc  = "Laser Strength (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Beam Weapon") )
			{
				desc  = "Damage Factor (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Projectile Weapon") )
			{
				desc  = "Base Strength (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Missile Launcher") )
			{
				desc  = "Launch Velocity (Per Cycle): ";
				sDesc = "Rate of Fire: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Shield Booster") )
			{
				desc  = "Boost Factor (Per Cycle): ";
				sDesc = "Rate of Boost: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Booster") )
			{
				desc  = "Max Speed Multipler: x";
				sDesc = "Energy Use: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Engine") )
			{
				desc  = "Max Speed:";
				sDesc = "Fuel Burn (Per Cycle): ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Cargo") )
			{
				desc  = "Max Cargo Capacity: ";
				sDesc = "-Brake Modifier: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Fuel Tank") )
			{
				desc  = "Max Fuel Capacity: ";
				sDesc = "-Turn Modifier: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Target") )
			{
				desc  = "Lock Range: ";
				sDesc = "Unused: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Energy") )
			{
				desc  = "Max Energy Capacity: ";
				sDesc = "Recharge Rate: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Shield") )
			{
				desc  = "Max Shield Points: ";
				sDesc = "Unused: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Hull") )
			{
				desc  = "Max Armor Points: ";
				sDesc = "Unused: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Trade Good") )
			{
				desc  = "Weight: ";
				sDesc = "Class: ";
			}
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[modulePrice], "Utility") )
			{
				desc  = "Strength Points: ";
				sDesc = "Unused: ";
			}
			GUI.DrawTexture( new Rect(323,54,100,100), sprites[RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_MODULE_sprite[ modulePrice ])] );
			GUI.DrawTexture( new Rect(323,165,34,139), mo_icons );
			GUI.Label( new Rect(440,53,370,50), "<color='#7474A3ff'><size='20'>" + GLOBAL_VARS.DB_MODULE_name[modulePrice] + "</size></color>", TitleLabel10 );
			GUI.Label( new Rect(440,80,170,40), "<size='11'><color='#999999ff'>Type: </color>" + GLOBAL_VARS.DB_MODULE_type[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(440,100,170,40), "<size='11'><color='#999999ff'>Class: </color>" + GLOBAL_VARS.DB_MODULE_class[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,165,250,40), "<size='11'><color='#999999ff'>Market Price: $</color>" + GLOBAL_VARS.DB_MODULE_price[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,200,250,40), "<size='11'><color='#999999ff'>Energy Use: </color>" + GLOBAL_VARS.DB_MODULE_energy_use[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,235,250,40), "<size='11'><color='#999999ff'>" + desc + "</color> " + GLOBAL_VARS.DB_MODULE_strength[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(370,270,250,40), "<size='11'><color='#999999ff'>" + sDesc + "</color> " + GLOBAL_VARS.DB_MODULE_special[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(610,170,250,200), "<size='11'><color='#999999ff'>Description:</color> \n" + GLOBAL_VARS.DB_MODULE_desc[modulePrice] + "</size>", TitleLabel10 );
			GUI.Label( new Rect(630,75,250,140), "<size='11'><color='#999999ff'>Station Price:</color></size>\n<size='21'><color='#66FF99ff'>$ " + sPriceStation + "</color></size>", TitleLabel10 );
			// The owned count is taken from cargo or from modules in the same way as in the buy
			// panel. It is stored in number_owned so that the SELL check below can use it.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good") || RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") ) number_owned = GLOBAL_VARS.hasCargo(module_id);
			else number_owned = GLOBAL_VARS.hasModule(module_id);
			GUI.Label( new Rect(440,125,340,200), "On Hand: " + number_owned, TitleLabel10 );
			// For trade goods, only an empty quantity is reset to "1". The total and unit price
			// are shown unrounded.
			if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good") )
			{
				GUI.Label( new Rect(500,330,100,40), "<color='#999999ff'>Quantity:</color>", TitleLabel10 );
				number_to_sell = GUI.TextField(new Rect(500,350,100,40), number_to_sell, 10);
				number_to_sell = floatOnlyTextField(number_to_sell);
				if( number_to_sell.Length < 1 )
				{
					number_to_sell = "1";
				}
				total_price = UnityBuiltins.parseFloat(number_to_sell) * Convert.ToSingle(sPriceStation);
				GUI.Label( new Rect(610,350,340,200), "<size='12'>" + number_to_sell + " x $" + sPriceStation + " = <color='#66FF99ff'>$" + total_price + "</color></size>", TitleLabel10 );
			}
			else if( RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") )
			{
				GUI.Label( new Rect(500,330,100,40), "<color='#999999ff'>Quantity:</color>", TitleLabel10 );
				number_to_sell = GUI.TextField(new Rect(500,350,100,40), number_to_sell, 10);
				number_to_sell = floatOnlyTextField(number_to_sell);
				if( number_to_sell.Length < 1 )
				{
					number_to_sell = "1";
				}
				total_price = UnityBuiltins.parseFloat(number_to_sell) * Convert.ToSingle(sPriceStation);
				GUI.Label( new Rect(610,350,340,200), "<size='20'>" + number_to_sell + " x $" + roundDecimal(sPriceStation) + " = <color='#66FF99ff'>$" + roundDecimal(total_price) + "</color></size>", TitleLabel10 );
			}
			else
			{
				// A module is always sold as a single unit at sPriceStation.
				number_to_sell = "1";
				total_price      = Convert.ToSingle(sPriceStation);
			}
			if( GUI.Button(new Rect(350,440,200,40), "<color='#FF0000ff'>CANCEL</color>") )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){beep_click_sound.Play();}
				sell_mode = false;
			}
			// A click only takes effect when the requested quantity is no more than the
			// number_owned computed on this pass. The credits sound plays before the type-specific
			// checks below.
			if( GUI.Button(new Rect(640,440,200,40), "<color='#66FF99ff'>SELL</color>") && !(UnityBuiltins.parseFloat(number_to_sell) > number_owned) )
			{
				if (GLOBAL_MUSIC.sound_fx_state == true){credits_sound.Play();}
				if(RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Trade Good") || RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_type[module_id], "Utility") )
				{
					// Rechecks the cargo count before paying out total_price and removing the
					// quantity. The panel closes once none of the item is left.
					if( !(GLOBAL_VARS.hasCargo(module_id) < UnityBuiltins.parseFloat(number_to_sell)) )
					{
						GLOBAL_VARS.PLAYER_credits += total_price;
						GLOBAL_VARS.reduceCargo( module_id, "Module", UnityBuiltins.parseFloat(number_to_sell) );
					}
					if( GLOBAL_VARS.hasCargo(module_id) == 0 ) sell_mode = false;
				}
				else
				{
					// A module sale pays sPriceStation, removes one copy and refreshes the ship
					// stats. The panel stays open while more copies remain.
					GLOBAL_VARS.PLAYER_credits += sPriceStation;
					GLOBAL_VARS.reduceModule(module_id);
					GLOBAL_VARS.updateShipStats();
					if( GLOBAL_VARS.hasModule(module_id) == 0 ) sell_mode = false;
				}
			}
		}
		// When a tooltip is set during this pass, such as the module id from an invisible row
		// button, it is passed to databaseToolTip for display.
		if( !string.IsNullOrEmpty(GUI.tooltip) ) databaseToolTip(GUI.tooltip);
	}
}
