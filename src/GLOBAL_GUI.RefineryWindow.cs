/*
 * Draws the refinery window for the docked station: a close button, a station panel showing its
 * price multiplier and running payout, and a scrolling list of things that can be sold. Cargo rows
 * come first, then every module whose installed flag is false, all stacked 105 pixels apart by one
 * shared row counter. Selling cargo credits the player and removes that entry from each parallel
 * CARGO list. Scrapping a module credits a quarter of its adjusted price and passes the matching
 * database index to GLOBAL_VARS.reduceModule. Both paths then call GLOBAL_VARS.updateShipStats.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class GLOBAL_GUI : MonoBehaviour {
	
	public virtual void refineryWindow( int windowID  ){
		Color window_color = GUI.color;
		window_color.a = GUI_alpha;
		GUI.color = window_color;
		// The close button flips WINDOW_refinery rather than only clearing it.
		if (GUI.Button (new Rect (851, 5, 32, 32), close_btn)) {
			if( GLOBAL_MUSIC.sound_fx_state ){
			beep_click_sound.Play();
			}
			if( GLOBAL_VARS.WINDOW_refinery ){
				GLOBAL_VARS.WINDOW_refinery = false;
			} else {
				GLOBAL_VARS.WINDOW_refinery = true;
			}
		}
		
		GUIStyle h_text_05  = new GUIStyle( GUI.skin.label );
			h_text_05.fontSize = 14;
		GUIStyle  d_text_00 = new GUIStyle( GUI.skin.label );
			d_text_00.fontSize = 10;
		GUIStyle  d_text_00_RIGHT = new GUIStyle( GUI.skin.label );
			d_text_00_RIGHT.fontSize = 10;
			d_text_00_RIGHT.alignment = TextAnchor.MiddleCenter;
		// Row counter shared by the cargo and module loops; starting at -1 means the first
		// pre-increment puts the first row at y = 0.
		var that_item_number = -1;
		
		GUI.DrawTexture(  new Rect( 10, 40, 299, 464) , mo_module_box );
		GUI.DrawTexture( new Rect(23, 54, 100, 100) , sprites[ System.Convert.ToInt32( GLOBAL_VARS.DB_STATION_sprite[ GLOBAL_VARS.SHIP_docked_with_id ] ) ] );
		GUI.Label( new Rect(130, 50, 170, 40), "<color='#7474A3ff'><size='14'>"+GLOBAL_VARS.SHIP_docked_with_name+"</size></color>"  , h_text_05 );
		GUI.Label( new Rect(130, 80, 170, 40), "<size='11'><color='#999999ff'>Price Multiplier: </color>"+roundDecimal( System.Convert.ToSingle( GLOBAL_VARS.DB_STATION_price_modifier[ GLOBAL_VARS.SHIP_docked_with_id ] ) )+"</size>"  , h_text_05 );
		GUI.Label( new Rect(130, 100, 170, 40), "<size='11'><color='#999999ff'>Total Payout: </color>"+total_pay+"</size>", h_text_05 );


		GUI.Label( new Rect(30, 160, 250, 200), "<size='11'><color='#999999ff'>Description:</color> \nThe Refinery is a place where an item can be broken down into dust, and sold by weight. Items and modules can be refined, however it is always best to find a buyer instead.</size>"  , h_text_05 );
		
		
		GUI.Label(new Rect(330, 50, 470, 25), "Refinable Materials", h_text_05 );
		// Scroll content height counts every cargo entry plus each uninstalled module at 105
		// pixels per row, so 3 cargo entries and 2 loose modules give 525.
		var totalcount = GLOBAL_VARS.CARGO_name.length;
		for(var c = 0; c < GLOBAL_VARS.MODULE_name.length; c++){
			if( object.Equals( GLOBAL_VARS.MODULE_installed[c], false ) ){
				totalcount++;
			}
		}
		// scrollpositionC is a field, so the scroll offset is kept from one GUI pass to the next.
		scrollpositionC = GUI.BeginScrollView (new Rect (320,79,564,415), scrollpositionC, new Rect (0,0,400,totalcount*105));					
		//-------------------CARGO ASSETS FOR SALE FIRST-------------------------------
		for(var x = 0; x < GLOBAL_VARS.CARGO_name.length; x++ ){			
			// Per-unit pay is the cargo price times the station multiplier; asteroids keep all of
			// it and other cargo half. With price 10 and multiplier 1.5, an asteroid pays 15 and
			// other cargo 7.5, both after roundDecimal.
			float pay = (System.Convert.ToSingle( GLOBAL_VARS.CARGO_price[x] )*System.Convert.ToSingle( GLOBAL_VARS.DB_STATION_price_modifier[ GLOBAL_VARS.SHIP_docked_with_id ] ));
			if( object.Equals( GLOBAL_VARS.CARGO_class[x], "Asteroid" ) ){
				pay = GLOBAL_VARS.roundDecimal( pay );//round up asteroids
			}
			if( !object.Equals( GLOBAL_VARS.CARGO_class[x], "Asteroid" ) ){
				pay = GLOBAL_VARS.roundDecimal( pay/2 );
			}
			// Row total is the rounded unit pay times the quantity.
			float total = ( pay*System.Convert.ToSingle( GLOBAL_VARS.CARGO_qty[x] ) );
			
			that_item_number++;			
			GUI.DrawTexture( new Rect(10, that_item_number*105, 100, 100) , sprites[ System.Convert.ToInt32( GLOBAL_VARS.CARGO_sprite[x] ) ] );
			GUI.Label( new Rect(15, (that_item_number*105)+4, 50, 25), string.Empty+GLOBAL_VARS.roundDecimal( System.Convert.ToSingle( GLOBAL_VARS.CARGO_qty[x] ) )  , d_text_00 );		
			GUI.Label( new Rect(120, that_item_number*105, 414, 25), "<color='#7474A3ff'>"+GLOBAL_VARS.CARGO_name[x]+"</color>"  , h_text_05 );
			GUI.Label( new Rect(120, (that_item_number*105)+20, 414, 25), "Type: "+GLOBAL_VARS.CARGO_type[x] );
			GUI.Label( new Rect(120, (that_item_number*105)+38, 414, 25), "<color='#66FF99ff'><i>Price: "+pay+"</i></color>" );
			GUI.Label( new Rect(120, (that_item_number*105)+56, 414, 50), "<color='#999999ff'>"+GLOBAL_VARS.CARGO_desc[x]+"</color>" );
			
			if (GUI.Button (new Rect (424,that_item_number*105,100,40), "<color='#66FF99ff'>SELL</color>")) {
				if( GLOBAL_MUSIC.sound_fx_state ){
				credits_sound.Play();
				}
				total_pay += GLOBAL_VARS.roundDecimal(total);
				// The stats counter gets the total truncated by parseInt, while the player's
				// credits get the full total and are then rounded.
				GLOBAL_VARS.STATS_Total_credits_earned += UnityBuiltins.parseInt(total);
				GLOBAL_VARS.PLAYER_credits += total;
				GLOBAL_VARS.PLAYER_credits = GLOBAL_VARS.roundDecimal( GLOBAL_VARS.PLAYER_credits );
				// Index x is removed from all seven parallel cargo lists together so that they
				// stay aligned.
				GLOBAL_VARS.CARGO_class.RemoveAt(x);
				GLOBAL_VARS.CARGO_name.RemoveAt(x);
				GLOBAL_VARS.CARGO_type.RemoveAt(x);
				GLOBAL_VARS.CARGO_price.RemoveAt(x);
				GLOBAL_VARS.CARGO_qty.RemoveAt(x);
				GLOBAL_VARS.CARGO_desc.RemoveAt(x);
				GLOBAL_VARS.CARGO_sprite.RemoveAt(x);
				GLOBAL_VARS.updateShipStats();
			}
			GUI.Label( new Rect(424, (that_item_number*105)+13, 100, 40), "<color='#66FF99ff'>$ "+UnityBuiltins.parseInt(total)+"</color>"  , d_text_00_RIGHT );
		}
		
		//REMOVABLE MODULES
		for(var i = 0; i < GLOBAL_VARS.MODULE_name.length; i++ ){
			if( object.Equals( GLOBAL_VARS.MODULE_installed[i], false ) ){
				// Module pay is the price times the station multiplier, then rounded.
				float pay2 = (System.Convert.ToSingle( GLOBAL_VARS.MODULE_price[i] )*System.Convert.ToSingle( GLOBAL_VARS.DB_STATION_price_modifier[ GLOBAL_VARS.SHIP_docked_with_id ] ));
				pay2 = GLOBAL_VARS.roundDecimal( pay2 );
				// Scrapping pays a quarter of the rounded pay, so price 100 with multiplier 1.2
				// gives 120 and then 30.
				var total2 = ( pay2/4 );
				that_item_number++;			
				GUI.DrawTexture( new Rect(10, that_item_number*105, 100, 100) , sprites[ System.Convert.ToInt32( GLOBAL_VARS.MODULE_sprite[i] ) ] );
				
				GUI.Label( new Rect(120, that_item_number*105, 414, 25), "<color='#7474A3ff'>"+GLOBAL_VARS.MODULE_name[i]+"</color>"  , h_text_05 );
				GUI.Label( new Rect(120, (that_item_number*105)+20, 414, 25), "Type: "+GLOBAL_VARS.MODULE_type[i] );
				GUI.Label( new Rect(120, (that_item_number*105)+38, 414, 25), "<color='#66FF99ff'><i>Price: "+pay2+"</i></color>" );
				GUI.Label( new Rect(120, (that_item_number*105)+56, 414, 50), "<color='#999999ff'>"+GLOBAL_VARS.MODULE_desc[i]+"</color>" );
				
				if (GUI.Button (new Rect (424,that_item_number*105,100,40), "<color='#FF0000ff'>SCRAP</color>")) {
					total_pay += GLOBAL_VARS.roundDecimal(total2);
					GLOBAL_VARS.PLAYER_credits += total2;
					GLOBAL_VARS.PLAYER_credits = GLOBAL_VARS.roundDecimal( GLOBAL_VARS.PLAYER_credits );
					// Finds the first database module with the same sprite, so reduceModule
					// receives the database index gg rather than the cargo-side index i.
					for(var gg = 0; gg < GLOBAL_VARS.DB_MODULE_name.length; gg++ ){
						if( object.Equals( GLOBAL_VARS.DB_MODULE_sprite[gg], GLOBAL_VARS.MODULE_sprite[i] ) && object.Equals( GLOBAL_VARS.MODULE_installed[i], false ) ){
							GLOBAL_VARS.reduceModule( gg );
							break;
						}
					}
						GLOBAL_VARS.updateShipStats();
						if( GLOBAL_MUSIC.sound_fx_state ){
						credits_sound.Play();
						}					
				}
				// The button label shows the scrap value truncated by parseInt, while the credits
				// above receive the unrounded value.
				GUI.Label( new Rect(424, (that_item_number*105)+13, 100, 40), "<color='#66FF99ff'>$ "+UnityBuiltins.parseInt(total2)+"</color>"  , d_text_00_RIGHT );
			}
		}
		GUI.EndScrollView();
	}
}
