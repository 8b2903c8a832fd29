/*
 * Draws and handles the in-game options window with Unity's immediate-mode GUI, where one call to
 * optionsWindow both lays out the controls and acts on any click it finds. Its buttons flip shared
 * static state on GLOBAL_VARS and GLOBAL_MUSIC (window visibility, music, sound effects,
 * tutorial), start saving or quitting, and fill the right-hand area with either achievements and
 * statistics or, while the debugcheat field is set, a column of cheat buttons. closeAllWindows
 * clears the nine window flags it lists so that any caller can hide those panels at once.
 */
using UnityEngine;

public partial class GLOBAL_GUI : MonoBehaviour
{
	/// <summary>
	/// Only clears flags and opens nothing. Being static, it needs no GLOBAL_GUI instance, and any
	/// window flag not listed here keeps its value.
	/// </summary>
	public static void closeAllWindows() {
		GLOBAL_VARS.WINDOW_options = false;
		GLOBAL_VARS.WINDOW_cargo = false;
		GLOBAL_VARS.WINDOW_refinery = false;
		GLOBAL_VARS.WINDOW_ship = false;
		GLOBAL_VARS.WINDOW_shop = false;
		GLOBAL_VARS.WINDOW_garage = false;
		GLOBAL_VARS.WINDOW_news = false;
		GLOBAL_VARS.WINDOW_jobs = false;
		GLOBAL_VARS.WINDOW_shipyard = false;
	}

	
	/// <summary>
	/// State that must last between calls lives in static fields and in the debugcheat field,
	/// because locals are rebuilt each time this runs.
	/// </summary>
	public virtual void optionsWindow(int windowID) {
		float ga = GUI_alpha;
		// GUI.color is a struct, so it is copied, its alpha is changed, and it is written back.
		// Every control drawn after this fades with GUI_alpha.
		var c = GUI.color;
		c.a = ga;
		GUI.color = c;
        // The close button toggles WINDOW_options. When the flag is set, it clicks and clears it.
        // When it is clear, it sets it without a sound.
        if(GUI.Button(new Rect(851, 5, 32, 32), (Texture)close_btn)){
			if(GLOBAL_VARS.WINDOW_options){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GLOBAL_VARS.WINDOW_options = false;
			}else{
				GLOBAL_VARS.WINDOW_options = true;
			}		
		}

		
		// These are fresh copies of the skin's label style, so changing the font size here leaves
		// the shared skin label unchanged.
		GUIStyle large_text = new GUIStyle(GUI.skin.label);
		large_text.fontSize = 14;
		
		GUIStyle regular_text = new GUIStyle(GUI.skin.label);
		regular_text.fontSize = 12;


		// str is reused as the ON/OFF suffix for each toggle button and is reassigned before every
		// use.
		var str="";

		GUI.Label (new Rect (90,60,340,25), "<color='#7474A3ff'>MAIN OPTIONS</color>",large_text);
		if(GUI.Button(new Rect(55,100,200,40),"Save Game")){
			if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
			GLOBAL_VARS.saveGame();
			GLOBAL_VARS.WINDOW_options = false;
		}
		// The caption shows the state before any click in this pass. After a toggle, the new text
		// appears on the next GUI pass.
		if(Screen.fullScreen){
			str = "ON";
		}else{
			str = "OFF";
		}
			
		if(GUI.Button(new Rect(55,140,200,40),"Fullscreen "+str)){
			if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
			Screen.fullScreen = !Screen.fullScreen;
		}

		if(GLOBAL_MUSIC.music_state){
			str = "ON";
		}else{
			str = "OFF";
		}
		if(GUI.Button(new Rect(55,180,200,40),"Music "+str)){
			if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
			GLOBAL_MUSIC.music_state = !GLOBAL_MUSIC.music_state;
		}

		if(GLOBAL_MUSIC.sound_fx_state){
			str = "ON";
		}else{
			str = "OFF";
		}
		if(GUI.Button(new Rect(55,220,200,40),"Sound FX "+str)){
			// The click sound is chosen from the state before the flip. Turning effects off still
			// clicks once, and turning them on is silent.
			if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
			GLOBAL_MUSIC.sound_fx_state = !GLOBAL_MUSIC.sound_fx_state;
		}
		if(GLOBAL_VARS.PLAYER_tutorial){
			str = "ON";
		}else{
			str = "OFF";
		}
		if(GUI.Button(new Rect(55,260,200,40),"Tutorial "+str)){
			if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
			GLOBAL_VARS.PLAYER_tutorial = !GLOBAL_VARS.PLAYER_tutorial;
		}

		// The order matters here: the window flag is cleared and the objects are wiped before the
		// "title" scene is loaded by name.
		if(GUI.Button(new Rect(55,300,200,40),"Quit Game")){
			if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
			GLOBAL_VARS.WINDOW_options = false;
			GLOBAL_VARS.wipeAllObjects();
			Application.LoadLevel("title");
		
		}

		// The comparison is an exact, case-sensitive match, so only the name "cheater" shows this
		// button. debugcheat stays as it was until the button is pressed again.
		if(GLOBAL_VARS.PLAYER_name == "cheater"){
			if(GUI.Button(new Rect(55,340,200,40),"Cheats")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				debugcheat = !debugcheat;
			}
		}
		// The achievements panel and the cheat panel share the same area, and debugcheat picks
		// which one is drawn.
		if(!debugcheat){	
			GUI.Label (new Rect (400,60,340,25), "<color='#7474A3ff'>ACHIEVEMENTS & STATISTICS</color>",large_text);
			// These sixteen buttons have no caption and their clicks are ignored. They exist only
			// to carry hover tooltips, laid out as a 4x4 grid whose rows start at y 103, 155, 205
			// and 255.
			GUI.Button(new Rect(339,103,125,50),new GUIContent(string.Empty,"Complete Tutorial"));
			GUI.Button(new Rect(464,103,124,50),new GUIContent(string.Empty,"Mine first Rock"));
			GUI.Button(new Rect(589,103,124,50),new GUIContent(string.Empty,"Kill First Pirate"));
			GUI.Button(new Rect(714,103,124,50),new GUIContent(string.Empty,"Mine 100 Rocks"));
			GUI.Button(new Rect(339,155,125,50),new GUIContent(string.Empty,"Kill 100 Pirates"));
			GUI.Button(new Rect(464,155,124,50),new GUIContent(string.Empty,"Earn 50k Credits"));
			GUI.Button(new Rect(589,155,124,50),new GUIContent(string.Empty,"Purchase Carrier"));
			GUI.Button(new Rect(714,155,124,50),new GUIContent(string.Empty,"Fire 1000 Missiles"));
			GUI.Button(new Rect(339,205,125,50),new GUIContent(string.Empty,"5000 Laser Shots"));
			GUI.Button(new Rect(464,205,124,50),new GUIContent(string.Empty,"5000 Ammo Fired"));
			GUI.Button(new Rect(589,205,124,50),new GUIContent(string.Empty,"10000 Minine Blasts"));
			GUI.Button(new Rect(714,205,124,50),new GUIContent(string.Empty,"10 Officers Killed"));
			GUI.Button(new Rect(339,255,125,50),new GUIContent(string.Empty,"Super Miner"));
			GUI.Button(new Rect(464,255,124,50),new GUIContent(string.Empty,"Earn 500k Credits"));
			GUI.Button(new Rect(589,255,124,50),new GUIContent(string.Empty,"Kill 1000 Pirates"));
			GUI.Button(new Rect(714,255,124,50),new GUIContent(string.Empty,"Kill Gate Keeper"));




			// The medal frame is drawn over the buttons only once GUI_alpha is above 0.95, so it
			// is hidden while the window is fading.
			if(GUI_alpha > 0.95f)GUI.DrawTexture(new Rect(330,95,517,219),(Texture)medals_box);

			// "-"[0] is the char '-'. Field i maps to grid cell i in row-major order, and only an
			// exact "0" draws a lock. For "1-0-...", the tutorial cell is unlocked and "Mine first
			// Rock" is locked. The string needs at least sixteen fields, or indexing throws.
			var badgeStr = GLOBAL_VARS.STATS_achievements.Split("-"[0]);
			if(badgeStr[0] == "0")GUI.DrawTexture(new Rect(339,103,125,50),(Texture)lock_icon);
			if(badgeStr[1] == "0")GUI.DrawTexture(new Rect(464,103,124,50),(Texture)lock_icon);
			if(badgeStr[2] == "0")GUI.DrawTexture(new Rect(589,103,124,50),(Texture)lock_icon);
			if(badgeStr[3] == "0")GUI.DrawTexture(new Rect(714,103,124,50),(Texture)lock_icon);
			if(badgeStr[4] == "0")GUI.DrawTexture(new Rect(339,155,125,50),(Texture)lock_icon);
			if(badgeStr[5] == "0")GUI.DrawTexture(new Rect(464,155,124,50),(Texture)lock_icon);
			if(badgeStr[6] == "0")GUI.DrawTexture(new Rect(589,155,124,50),(Texture)lock_icon);
			if(badgeStr[7] == "0")GUI.DrawTexture(new Rect(714,155,124,50),(Texture)lock_icon);
			if(badgeStr[8] == "0")GUI.DrawTexture(new Rect(339,205,125,50),(Texture)lock_icon);
			if(badgeStr[9] == "0")GUI.DrawTexture(new Rect(464,205,124,50),(Texture)lock_icon);
			if(badgeStr[10] == "0")GUI.DrawTexture(new Rect(589,205,124,50),(Texture)lock_icon);
			if(badgeStr[11] == "0")GUI.DrawTexture(new Rect(714,205,124,50),(Texture)lock_icon);
			if(badgeStr[12] == "0")GUI.DrawTexture(new Rect(339,255,125,50),(Texture)lock_icon);
			if(badgeStr[13] == "0")GUI.DrawTexture(new Rect(464,255,124,50),(Texture)lock_icon);
			if(badgeStr[14] == "0")GUI.DrawTexture(new Rect(589,255,124,50),(Texture)lock_icon);
			if(badgeStr[15] == "0")GUI.DrawTexture(new Rect(714,255,124,50),(Texture)lock_icon);



			// There are two columns of five labels, at x 350 and x 620. Each value is turned into
			// text by string concatenation.
			GUI.Label (new Rect (350,360,340,25), "<color='#FFFFFFff'>Total Pirates Killed: " + GLOBAL_VARS.STATS_Total_pirates_killed + "</color>",regular_text);
			GUI.Label (new Rect (350,380,340,25), "<color='#FFFFFFff'>Total Missiles Fired: " + GLOBAL_VARS.STATS_Total_missiles_fired + "</color>",regular_text);
			GUI.Label (new Rect (350,400,340,25), "<color='#FFFFFFff'>Total Laser Shots: " + GLOBAL_VARS.STATS_Total_laser_shots + "</color>",regular_text);
			GUI.Label (new Rect (350,420,340,25), "<color='#FFFFFFff'>Total Projectile Shots: " + GLOBAL_VARS.STATS_Total_projectile_shots + "</color>",regular_text);
			GUI.Label (new Rect (350,440,340,25), "<color='#FFFFFFff'>Total Mining Laser Shots: " + GLOBAL_VARS.STATS_Total_mining_shots + "</color>",regular_text);

			GUI.Label (new Rect (620,360,340,25), "<color='#FFFFFFff'>Total Credits Earned: " + GLOBAL_VARS.STATS_Total_credits_earned + "</color>",regular_text);
			GUI.Label (new Rect (620,380,340,25), "<color='#FFFFFFff'>Total Achievements: " + GLOBAL_VARS.STATS_Total_badges + "</color>",regular_text);
			GUI.Label (new Rect (620,400,340,25), "<color='#FFFFFFff'>Total Asteroids Mined: " + GLOBAL_VARS.STATS_Total_rocks_mined + "</color>",regular_text);
			GUI.Label (new Rect (620,420,340,25), "<color='#FFFFFFff'>Highest Level Officer Killed: " + GLOBAL_VARS.STATS_Highest_boss_commander_destroyed + "</color>",regular_text);
			GUI.Label (new Rect (620,440,340,25), "<color='#FFFFFFff'>Total Officers Killed: " + GLOBAL_VARS.STATS_Total_commanders_destroyed + "</color>",regular_text);
		}
		
		if(debugcheat){
			if(GUI.Button(new Rect(355,100,100,40),"Give Cargo")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GLOBAL_VARS.getCargoItem("random","","",0,0,"",0);
			}
			if(GUI.Button(new Rect(355,140,100,40),"Peaceful")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GLOBAL_VARS.PLAYER_peace = true;
			}
			if(GUI.Button(new Rect(355,180,100,40),"Spawn NPC")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GENERATOR.makeNpc(1);
			}
			if(GUI.Button(new Rect(355,220,100,40),"Spawn Pirate")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				// This reads PLAYER_ship's position, so the player ship object must exist when the
				// button is pressed.
				GENERATOR.makePirate(5,3,GLOBAL_VARS.PLAYER_ship.transform.position);
			}
			if(GUI.Button(new Rect(355,260,100,40),"Make Jobs")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GENERATOR.makeJob();
			}
			if(GUI.Button(new Rect(355,300,100,40),"Credits")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GLOBAL_VARS.PLAYER_credits += 100000;
			}
			if(GUI.Button(new Rect(355,340,100,40),"Spawn Boss")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				// makeBoss is a coroutine, so it runs through StartCoroutine on this MonoBehaviour
				// and stops if this object is destroyed or deactivated.
				StartCoroutine(GENERATOR.makeBoss("",1,GLOBAL_VARS.PLAYER_ship.transform.position));
			}
			if(GUI.Button(new Rect(355,380,100,40),"Get Special")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GENERATOR.getRareModule(GLOBAL_VARS.PLAYER_map_id);
			}
			if(GUI.Button(new Rect(355,420,100,40),"Mine Rock")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				GLOBAL_VARS.STATS_Total_rocks_mined++;
			}
			if(GUI.Button(new Rect(455,100,100,40),"Map ++")){
				if(GLOBAL_MUSIC.sound_fx_state)beep_click_sound.Play();
				// This raises the map id by one per click. The code here sets no upper bound.
				GLOBAL_VARS.PLAYER_map_id++;
			}
			// The value is read on every pass, so the pirate count shown stays current while the
			// cheat panel is open.
			GUI.Label (new Rect (355,460,100,25), "<color='#FFFFFFff'>Pirates: " + GLOBAL_VARS.GAME_pirates_on_map + "</color>",regular_text);

		}
		
		// GUI.tooltip holds the tooltip of the hovered control, so it is read once, here, after
		// every control has been laid out.
		if(!string.IsNullOrEmpty(GUI.tooltip))windowToolTip(GUI.tooltip);
		
	}
}
