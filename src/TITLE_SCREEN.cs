/*
 * Runs the main menu with Unity's immediate-mode GUI: on every OnGUI pass it reads the screen name
 * held in gomode, draws that screen's controls and moves to another screen when a button is
 * clicked. The main menu leads to a save-slot list, name entry, credits, a story screen and an
 * options screen that steps the static GENERATOR settings. Launching or loading a game sets fader,
 * and later passes raise a black overlay's alpha until it passes 1. At that point the code records
 * New or Load in PLAYER_gamemode, calls GLOBAL_VARS.wipeAllObjects and loads the "game" scene.
 * Awake must run first so the shared click sound exists before any button plays it.
 */
using UnityEngine;

[System.Serializable]
public class TITLE_SCREEN : MonoBehaviour
{

    public GUISkin customSkin;
    public Texture2D banner;
    public Texture2D logo;
    public Texture2D loading_img;
    public Texture2D blackTexture;
    /// <summary>
    /// When true, each OnGUI pass adds to alphaFadeValue and draws blackTexture over the whole
    /// screen at that alpha. Launch and picking a saved slot set it; only Start sets it back to
    /// false.
    /// </summary>
    public bool fader;
	/// <summary>
	/// Opacity of the fade overlay, from 0 upward; the scene load fires once it exceeds 1.
	/// </summary>
	public float alphaFadeValue;
	/// <summary>
	/// Name of the current menu screen; null or empty means the main menu. The values used here are
	/// Select Game, New Player, Credits, Intro 1, Intro 2, New Game and Load Game.
	/// </summary>
	public string gomode;
	/// <summary>
	/// Camera that Update turns slowly, panning the view across the skybox behind the menu.
	/// </summary>
	public Camera maincam;

	public Texture2D title_box;
	public Texture2D back_btn;
	public Texture2D empty_box;
	public Texture2D music_btn_on;
	public Texture2D music_btn_off;
	public Texture2D close_btn;
	public Texture2D fs_btn;
	public Texture2D prisoner_face;
	public Texture2D window_box;

	/// <summary>
	/// Static, so the chosen slot (1 to 3) outlives Application.LoadLevel; it is written when a
	/// saved game's button is clicked.
	/// </summary>
	[System.NonSerialized]
	public static int save_slot;
	/// <summary>
	/// Set to New or Load just before the game scene loads, matching whichever fade branch fired.
	/// </summary>
	[System.NonSerialized]
	public static string PLAYER_gamemode = "New";
	/// <summary>
	/// Edited by the name field (at most 10 characters) and shown on the Intro 1 screen; static
	/// like the fields above, so it survives the scene change.
	/// </summary>
	[System.NonSerialized]
	public static string player_name = "enter name";
	
	public Material skyboxOBJ;
    public AudioClip click_clip;
    /// <summary>
    /// Shared by every button handler, and built once in Awake.
    /// </summary>
    [System.NonSerialized]
    public static AudioSource click_sound;

    /// <summary>
    /// Built here rather than in Start because Awake runs before the first OnGUI, and every handler
    /// calls click_sound.Play without a null check. The source does not loop, does not play on
    /// awake and has volume 1.
    /// </summary>
    public void Awake()
    {
        click_sound = AddAudio(click_clip, false, false, 1);
    }

    /// <summary>
    /// Resets the fade, then sets the skybox material's _Tint to (0.7, 0.6, 0.7) and installs that
    /// material as the scene skybox.
    /// </summary>
    public void Start () 
	{		
		fader = false;
		alphaFadeValue = 0;
		Color skybox_tint = new Color(0.7f,0.6f,0.7f,1);
		skyboxOBJ.SetColor("_Tint", skybox_tint);
		RenderSettings.skybox = skyboxOBJ;
	}
	
	/// <summary>
	/// Turns the camera 0.01 degrees about its own Y axis per frame, so the pan speed follows the
	/// frame rate.
	/// </summary>
	public void Update () 
	{		
		maincam.transform.Rotate(0,0.01f,0);	
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event such as layout and repaint,
	/// so every block below runs on each call. The screen blocks are separate ifs in sequence, so a
	/// change to gomode takes effect further down in the same call. For example, clicking New Game
	/// sets New Player, and the name-entry block then draws in that same pass.
	/// </summary>
	public void OnGUI()
	{
		GUI.skin = customSkin;
		
		// The banner, logo and menu box stay behind every screen except the two full-window intro
		// screens and the fade into a new game.
		if(gomode != "Intro 1" && gomode != "Intro 2" && gomode != "New Game")
		{
			GUI.DrawTexture(new Rect(0, Screen.height/2-70,1920,307), banner);	
			GUI.DrawTexture(new Rect(Screen.width/2-269, Screen.height/2-200,538,106), logo);

			GUI.DrawTexture(new Rect(Screen.width/2-264, Screen.height/2-55,528,275), title_box);
		}
  
      	// Main-menu toolbar with the music toggle, the full-screen toggle and the build label,
      	// drawn only while no sub-screen is open.
      	if(string.IsNullOrEmpty(gomode))
		{
			// Which toggle image is drawn depends on music_state. Either click inverts music_state
			// and sound_fx_state together.
			if(GLOBAL_MUSIC.music_state)
			{
				if(GUI.Button( new Rect(Screen.width/2 + 230, Screen.height/2-53, 32, 32)  , music_btn_on))
				{
					GLOBAL_MUSIC.music_state = !GLOBAL_MUSIC.music_state;
					GLOBAL_MUSIC.sound_fx_state = !GLOBAL_MUSIC.sound_fx_state;
				}
			}
			
			if(!GLOBAL_MUSIC.music_state)
			{
				if(GUI.Button( new Rect(Screen.width/2 + 230, Screen.height/2-53, 32, 32)  , music_btn_off))
				{
					GLOBAL_MUSIC.music_state = !GLOBAL_MUSIC.music_state;
					GLOBAL_MUSIC.sound_fx_state = !GLOBAL_MUSIC.sound_fx_state;
				}
			}
			
			if(GUI.Button( new Rect(Screen.width/2 + 196, Screen.height/2-53, 32, 32)  , fs_btn))
				Screen.fullScreen = !Screen.fullScreen;

            GUI.Label(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 50, 400, 50), "<size='10'><color='#888888ff'>Version 1.0 / Build: 12</color></size>");
		}
		
		// Each main-menu button repeats the empty-gomode test because a button above may have
		// changed gomode in this same pass. Once one is clicked, the buttons below it are skipped.
		if(string.IsNullOrEmpty(gomode))
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2, 200, 40), "New Game"))
		{
			if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
				click_sound.Play();					
			
			// The slot list opens instead of name entry only when all three save keys hold data,
			// so the player must pick or delete a slot first. One free slot is enough to go
			// straight to naming.
			if(PlayerPrefs.GetString("main_data_1") != string.Empty && PlayerPrefs.GetString("main_data_2") != string.Empty && PlayerPrefs.GetString("main_data_3") != string.Empty)
				gomode = "Select Game";
			else
				gomode = "New Player";
		}

		if(string.IsNullOrEmpty(gomode))
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+45, 200, 40), "Load Game"))
		{
			gomode = "Select Game";
			
			if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
				click_sound.Play();
				
		}

        if(string.IsNullOrEmpty(gomode))
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 90, 200, 40), "Credits"))
        {
            gomode = "Credits";

            if (GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
                click_sound.Play();

        } 
		
		// Application.Quit has no effect when running inside the Unity editor.
		if(string.IsNullOrEmpty(gomode))
		if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+135, 200, 40), "Exit"))
			Application.Quit();
		
		// Only the heading is drawn here; loadSavedGameDetails draws the slots and their back
		// button.
		if(gomode == "Select Game")
		{
			GUI.Label(new Rect(Screen.width/2-195, Screen.height/2-13, 300, 30), "<size='14'><color='#FFFFFFff'>Load Saved Game</color></size>");

			loadSavedGameDetails();			
		}
		
		if(gomode == "New Player")
		{
			GUI.Label(new Rect(Screen.width/2-195, Screen.height/2-13, 300, 30), "<size='14'><color='#FFFFFFff'>Create New Game</color></size>");
			
			GUI.Label(new Rect(Screen.width/2-195, Screen.height/2+20, 400, 60), "<size='11'><color='#FFFFFFff'>Please enter your Player Name in the box below. When finished, click the CREATE button to continue.</color></size>");
						
			// Naming the field and focusing it on every pass keeps typing in the box without a
			// click. The 10 passed to TextField caps the name length.
			GUI.SetNextControlName ("MyTextField");			
			player_name = GUI.TextField(new Rect(Screen.width/2-200, Screen.height/2+100, 200, 40), player_name, 10); 
			GUI.FocusControl ("MyTextField");
			
			if(GUI.Button(new Rect(Screen.width/2, Screen.height/2+100, 200, 40), "Create"))
			{
				// Create moves to the story screen; player_name already holds what was typed, so
				// nothing else is stored here.
				gomode = "Intro 1";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			
			// The back button takes the music toggle's spot, which the toolbar leaves free because
			// the toolbar draws only on the main menu.
			if(GUI.Button( new Rect(Screen.width/2 + 230, Screen.height/2-53, 32, 32)  , back_btn))
			{
				gomode = string.Empty;	
			
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
		}

		if(gomode == "Intro 1")
		{
			GUI.DrawTexture(new Rect(Screen.width/2-450, Screen.height/2-256,900,512), window_box);
			GUI.Label(new Rect(Screen.width/2-435, Screen.height/2-252, 800, 50), "<size='20'><color='#FFFFFFff'>Sentenced to : Astrox</color></size>");
			
			GUI.DrawTexture(new Rect(Screen.width/2-420, Screen.height/2-196, 340, 400), prisoner_face);
			
			GUI.Label(new Rect(Screen.width/2-40, Screen.height/2-190, 440, 500), "<size='14'><color='#FFFFFFff'>" +
				"For 'Thought crimes against the Corporate Federation (CoFed)'. You have been sentenced to Astrox, a deep space, Financial Rehabilitation Sector. Your assignment, pay ypur debt, and earn your freedom.\n\n"+
				"Astrox is a very dangerous place, it is up to you to provide adequate defences against pirates who have taken control of this sector. Local merchants provide all the equipment you will need to survive, so spend your earnings wisely if you want to live.\n\n"+
				"Everyone out here has a job to do... </color></size>");
			
			// The objective text follows GENERATOR.genopt_game_win: Destroy and Earn have wording,
			// and any other value leaves the space after OBJECTIVE blank. Earn joins the amount
			// and the type, so 1500 and Kills read as "Earn 1500 Kills".
			string objective = string.Empty;
			
			if(GENERATOR.genopt_game_win == "Destroy")
				objective = "Destroy All Officers";
			
			if(GENERATOR.genopt_game_win == "Earn")
				objective = "Earn "+GENERATOR.genopt_game_win_a+" "+GENERATOR.genopt_game_win_b;
				
			GUI.Label(new Rect(Screen.width/2-30, Screen.height/2+90, 500, 50), "<size='20'><color='#7474A3ff'>OBJECTIVE: </color>"+objective+"</size>");

			GUI.Label(new Rect(Screen.width/2-270, Screen.height/2+158, 160, 50), "<size='20'><color='#FFFFFFff'>"+player_name+"</color></size>");
			
			if(GUI.Button(new Rect(Screen.width/2-40, Screen.height/2+150, 200, 50), "Customize"))
			{
				gomode = "Intro 2";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			
			// Launch only starts the fade. The load itself happens in the fader block at the end
			// of OnGUI, once the alpha passes 1.
			if(GUI.Button(new Rect(Screen.width/2+200, Screen.height/2+150, 200, 50), "<size='23'>Launch</size>"))
			{
				gomode = "New Game";
				fader = true;
				alphaFadeValue = 0;
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
		}
		
		// Each option button below plays the click, steps its GENERATOR value and wraps it at a
		// fixed bound. The wraps test with ==, so a value must land exactly on the bound to wrap.
		if(gomode == "Intro 2")
		{
			GUI.DrawTexture(new Rect(Screen.width/2-450, Screen.height/2-256,900,512), window_box);
			GUI.Label(new Rect(Screen.width/2-435, Screen.height/2-252, 800, 50), "<size='20'><color='#FFFFFFff'>Customize the Astrox System</color></size>");
			
			GUI.Label(new Rect(Screen.width/2-400, Screen.height/2-190, 800, 100), "<size='14'>From here you can customize the galactic prison that awaits you. Choose your fate wisely.</size>");

			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2-120, 200, 30), "Number of Systems: "+GENERATOR.number_of_systems))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();					
				
				// Steps by 5 and sends 25 back to 10, so starting from 10 the cycle is 10, 15, 20,
				// 10.
				GENERATOR.number_of_systems += 5;
				
				if(GENERATOR.number_of_systems == 25)
					GENERATOR.number_of_systems = 10;				
			}
						
			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2-90, 200, 30), "Max Stations / System: "+GENERATOR.number_of_stations_per_map))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();					
				
				// Cycles through 1 to 5, with 6 going back to 1. The pirate, asteroid and
				// station-price buttons below use the same 1-to-5 pattern.
				GENERATOR.number_of_stations_per_map++;
				
				if(GENERATOR.number_of_stations_per_map == 6)
					GENERATOR.number_of_stations_per_map = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2-60, 200, 30), "Pirate Spawn Rate: "+GENERATOR.genopt_pirate_spawn_rate))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();					
				
				GENERATOR.genopt_pirate_spawn_rate++;
				
				if(GENERATOR.genopt_pirate_spawn_rate == 6)
					GENERATOR.genopt_pirate_spawn_rate = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2-30, 200, 30), "Pirate Squad Count: "+GENERATOR.genopt_pirate_count))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_pirate_count++;
				
				if(GENERATOR.genopt_pirate_count == 6)
					GENERATOR.genopt_pirate_count = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2+0, 200, 30), "Pirate Strength: "+GENERATOR.genopt_pirate_strength))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_pirate_strength++;
				
				if(GENERATOR.genopt_pirate_strength == 6)
					GENERATOR.genopt_pirate_strength = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2+30, 200, 30), "Pirate Speed: "+GENERATOR.genopt_pirate_speed))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_pirate_speed++;
				
				if(GENERATOR.genopt_pirate_speed == 6)
					GENERATOR.genopt_pirate_speed = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-400, Screen.height/2+60, 200, 30), "Pirate Respawn: "+GENERATOR.genopt_pirate_respawn))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Alternates between 0 and 1.
				GENERATOR.genopt_pirate_respawn++;
				
				if(GENERATOR.genopt_pirate_respawn == 2)
					GENERATOR.genopt_pirate_respawn = 0;				
			}
						
			//cluster
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-120, 200, 30), "Asteroid Cluster: "+GENERATOR.genopt_rocks_count))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_rocks_count++;
				
				if(GENERATOR.genopt_rocks_count == 6)
					GENERATOR.genopt_rocks_count = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-90, 200, 30), "Asteroid Size: "+GENERATOR.genopt_rocks_size))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_rocks_size++;
				
				if(GENERATOR.genopt_rocks_size == 6)
					GENERATOR.genopt_rocks_size = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-60, 200, 30), "Asteroid Rarity: "+GENERATOR.genopt_rocks_rarity))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_rocks_rarity++;
				
				if(GENERATOR.genopt_rocks_rarity == 6)
					GENERATOR.genopt_rocks_rarity = 1;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-30, 200, 30), "Station Prices: "+GENERATOR.genopt_stations_prices))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_stations_prices++;
				
				if(GENERATOR.genopt_stations_prices == 6)
					GENERATOR.genopt_stations_prices = 1;				
			}
			
			
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-0, 200, 30), "Station Shipyard: "+GENERATOR.genopt_stations_ships))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Cycles through 0 to 3, with 4 going back to 0; the shop button below does the
				// same.
				GENERATOR.genopt_stations_ships++;
				
				if(GENERATOR.genopt_stations_ships == 4)
					GENERATOR.genopt_stations_ships = 0;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+30, 200, 30), "Station Shop: "+GENERATOR.genopt_stations_shop))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_stations_shop++;
				
				if(GENERATOR.genopt_stations_shop == 4)
					GENERATOR.genopt_stations_shop = 0;				
			}
			
			//map
			if(GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-120, 200, 30), "Map Design: "+GENERATOR.genopt_map_design))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Swaps between the two named designs; any other value is left unchanged. The
				// gates and map-color buttons below work the same way.
				if(GENERATOR.genopt_map_design == "Spiral")
					GENERATOR.genopt_map_design = "Random";
				else
				if(GENERATOR.genopt_map_design == "Random")
					GENERATOR.genopt_map_design = "Spiral";				
			}
			
			if(GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-90, 200, 30), "Warp Gates: "+GENERATOR.genopt_map_gates))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				if(GENERATOR.genopt_map_gates == "Linear")
					GENERATOR.genopt_map_gates = "Mixed";
				else
				if(GENERATOR.genopt_map_gates == "Mixed")
					GENERATOR.genopt_map_gates = "Linear";				
			}
			
			if(GUI.Button(new Rect(Screen.width/2+0, Screen.height/2-60, 200, 30), "Map Color: "+GENERATOR.genopt_map_color))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				if(GENERATOR.genopt_map_color == "Random")
					GENERATOR.genopt_map_color = "Default";
				else
				if(GENERATOR.genopt_map_color == "Default")
					GENERATOR.genopt_map_color = "Random";				
			}
			
			if(GUI.Button(new Rect(Screen.width/2+200, Screen.height/2-120, 200, 30), "Win By: "+GENERATOR.genopt_game_win))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Destroy and Earn alternate. Collect, which no click here produces, is moved to
				// Destroy.
				if(GENERATOR.genopt_game_win == "Destroy")
					GENERATOR.genopt_game_win = "Earn";
				else
				if(GENERATOR.genopt_game_win == "Earn")
					GENERATOR.genopt_game_win = "Destroy";				
				else
				if(GENERATOR.genopt_game_win == "Collect")
					GENERATOR.genopt_game_win = "Destroy";	
			}
			
			if(GUI.Button(new Rect(Screen.width/2+200, Screen.height/2-90, 200, 30), "Aquire Ammount: "+GENERATOR.genopt_game_win_a))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Adds 100 plus the current value, so each click gives 2a + 100: 100, 300, 700,
				// 1500 and on up to 819100. The next click makes 1638300, which exceeds 1250000
				// and resets to 100.
				GENERATOR.genopt_game_win_a += 100+GENERATOR.genopt_game_win_a;
				
				if(GENERATOR.genopt_game_win_a > 1250000)
					GENERATOR.genopt_game_win_a = 100;				
			}
			
			if(GUI.Button(new Rect(Screen.width/2+200, Screen.height/2-60, 200, 30), "Aquire Type: "+GENERATOR.genopt_game_win_b))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Cycles through Credits, Kills, Boss Kills and Rocks Mined in that order; any
				// other value stays as it is.
				if(GENERATOR.genopt_game_win_b == "Credits")
					GENERATOR.genopt_game_win_b = "Kills";	
				else	
				if(GENERATOR.genopt_game_win_b == "Kills")
					GENERATOR.genopt_game_win_b = "Boss Kills";	
				else			
				if(GENERATOR.genopt_game_win_b == "Boss Kills")
					GENERATOR.genopt_game_win_b = "Rocks Mined";		
				else			
				if(GENERATOR.genopt_game_win_b == "Rocks Mined")
					GENERATOR.genopt_game_win_b = "Credits";
			}
						
			if(GUI.Button(new Rect(Screen.width/2+200, Screen.height/2-30, 200, 30), "<size='11'>Start Credits: "+GENERATOR.genopt_game_start_credits+"</size>"))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				// Doubles the value on each click. From 2500 it runs 5000 and on up to 320000; the
				// next click makes 640000, which exceeds 500000 and resets to 2500.
				GENERATOR.genopt_game_start_credits += GENERATOR.genopt_game_start_credits;
				
				if(GENERATOR.genopt_game_start_credits > 500000)
					GENERATOR.genopt_game_start_credits = 2500;				
			}
			
			// Display names for the start ship. genopt_game_start_ship indexes this array, and the
			// button below keeps it between 0 and 9 by wrapping at 10.
			string list = "Scout,Interceptor,Infiltrator,Corvette,Frigate,Cruiser,Destroyer,Battlecruiser,Battleship,Carrier";
			string[] ships = list.Split(","[0]);
			
			if(GUI.Button(new Rect(Screen.width/2+200, Screen.height/2, 200, 30), "Start Ship: "+ships[GENERATOR.genopt_game_start_ship]))
			{
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
				
				GENERATOR.genopt_game_start_ship++;
				
				if(GENERATOR.genopt_game_start_ship == 10)
					GENERATOR.genopt_game_start_ship = 0;				
			}
			
			// Done returns to Intro 1, whose objective line then reflects the new win settings.
			if(GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+150, 200, 50), "Done"))
			{
				gomode = "Intro 1";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
		}
		
		// The back button is drawn before the labels; clicking it empties gomode, which ends the
		// credits screen from the next pass.
		if(gomode == "Credits")
		{
			if(GUI.Button( new Rect(Screen.width/2 + 230, Screen.height/2-53, 32, 32)  , back_btn))
			{
				gomode = string.Empty;	
			
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			
			GUI.Label(new Rect(Screen.width/2-195, Screen.height/2-13, 400, 50), "<size='14'><color='#FFFFFFff'>Credits:\nAstrox - by Alex Doe (stardev)</color></size>");
			
			GUI.Label(new Rect(Screen.width/2-195, Screen.height/2+40, 400, 200), "<size='11'><color='#999999ff'>All Music and Sound FX were created using FLstudio 10.\n3D Models were created and textured using Blender.\n2d Art was created using Fireworks.\nContact me via alex@alexdoe.example\nDownload music at soundcloud.com/alexdoe</color></size>");		
		}

		// Runs after every screen, so the overlay covers whatever was drawn earlier in this pass.
		// At 0.007 per OnGUI call the alpha needs 143 calls to pass 1 (142 calls give 0.994).
		// Because OnGUI fires several times per frame, the fade's length depends on event count
		// and frame rate.
		if(fader)
		{			
			alphaFadeValue += 0.007f;
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alphaFadeValue);					
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), blackTexture);
			// Restores full opacity so GUI drawn later, including on the next pass, is not faded.
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1);
			
			
			// Both conditions must hold, so the load waits for the full fade. The loading image is
			// drawn in the same pass that calls LoadLevel.
			if(gomode == "New Game")
			if(alphaFadeValue > 1)
			{
				alphaFadeValue = 1;			

				// Records that this launch is a new game before objects are wiped and the scene is
				// loaded.
				PLAYER_gamemode = "New";
							
				GUI.DrawTexture(new Rect(Screen.width/2-256,Screen.height/2-115,512,153), loading_img);
			
				GLOBAL_VARS.wipeAllObjects();		
				Application.LoadLevel("game");
				// Cleared so that the other GUI events of this frame don't load it again.
				gomode = string.Empty;
			}
				
			// Same sequence for a saved game; save_slot was already set by the slot button in
			// loadSavedGameDetails.
			if(gomode == "Load Game")
			if(alphaFadeValue > 1)
			{
				alphaFadeValue = 1;			

				PLAYER_gamemode = "Load";
							
				GUI.DrawTexture(new Rect(Screen.width/2-256,Screen.height/2-115,512,153), loading_img);
				
				GLOBAL_VARS.wipeAllObjects();		
				Application.LoadLevel("game");
				gomode = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Draws the three save slots from the PlayerPrefs keys main_data_1 to main_data_3 and handles
	/// their clicks; OnGUI calls it only while gomode is Select Game. Each stored string is split
	/// on ^, and its first part is split on ~. Field 0 is the play time in seconds, field 1 the
	/// slot button's label and field 2 a money amount. Both numbers are parsed with the invariant
	/// culture, so a '.' decimal point reads correctly under any locale.
	/// </summary>
	public virtual void loadSavedGameDetails()
	{

		// Back returns to the main menu; the slots below are still drawn for the rest of this
		// pass.
		if(GUI.Button( new Rect(Screen.width/2 + 230, Screen.height/2-53, 32, 32)  , back_btn))
		{
			gomode = string.Empty;	
		}
	
		string data1 = PlayerPrefs.GetString("main_data_1");
		string data2 = PlayerPrefs.GetString("main_data_2");
		string data3 = PlayerPrefs.GetString("main_data_3");
		
		string[] game_split;
		string[] a1;
		string a2;

		if(!string.IsNullOrEmpty(data1))
		{
			game_split = data1.Split("^"[0]);
			a2 = game_split[0];
			a1 = a2.Split("~"[0]);
			// Shows the time through getTimeString and the money after a $ sign; a stored time of
			// 3725 displays as 01:02:05.
			GUI.Label(new Rect(Screen.width/2+20, Screen.height/2+25, 200, 60), "<size='11'><color='#FFFFFFff'>Time "+getTimeString(float.Parse(a1[0], System.Globalization.CultureInfo.InvariantCulture))+"\n$"+float.Parse(a1[2], System.Globalization.CultureInfo.InvariantCulture)+"</color></size>");
			// Picking the slot records its number and starts the fade; the Load Game branch in
			// OnGUI then loads the scene.
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+30, 200, 40),a1[1]))
			{
				save_slot = 1;
				fader = true;
				alphaFadeValue = 0;
				gomode = "Load Game";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			
			// The delete button for this slot overwrites its stored string with null, without
			// asking for confirmation.
			if(GUI.Button(new Rect(Screen.width/2+180, Screen.height/2+30, 32, 32), close_btn))
			{
				PlayerPrefs.SetString("main_data_1", null);
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
		}
		else
		{
			// Clicking an empty slot opens name entry to start a new game.
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+30, 200, 40), empty_box))
			{
				gomode = "New Player";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			GUI.Label(new Rect(Screen.width/2-135, Screen.height/2+34, 200, 40), "<size='11'><color='#FFFFFFff'>Empty Slot</color></size>");
		}
		
		// Slots 2 and 3 repeat slot 1 with each row moved 45 pixels lower and their own key and
		// slot number.
		if(!string.IsNullOrEmpty(data2))
		{
			game_split = data2.Split("^"[0]);
			a2 = game_split[0];
			a1 = a2.Split("~"[0]);
			GUI.Label(new Rect(Screen.width/2+20, Screen.height/2+70, 200, 60), "<size='11'><color='#FFFFFFff'>Time "+getTimeString(float.Parse(a1[0], System.Globalization.CultureInfo.InvariantCulture))+"\n$"+float.Parse(a1[2], System.Globalization.CultureInfo.InvariantCulture)+"</color></size>");
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+75, 200, 40), a1[1]))
			{
				save_slot = 2;
				fader = true;
				alphaFadeValue = 0;
				gomode = "Load Game";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			if(GUI.Button(new Rect(Screen.width/2+180, Screen.height/2+75, 32, 32), close_btn))
			{
				PlayerPrefs.SetString("main_data_2", null);
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+75, 200, 40), empty_box))
			{
				gomode = "New Player";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			GUI.Label(new Rect(Screen.width/2-135, Screen.height/2+79, 200, 40), "<size='11'><color='#FFFFFFff'>Empty Slot</color></size>");
		}
		
		if(!string.IsNullOrEmpty(data3))
		{
			game_split = data3.Split("^"[0]);
			a2 = game_split[0];
			a1 = a2.Split("~"[0]);
			GUI.Label(new Rect(Screen.width/2+20, Screen.height/2+115, 200, 60), "<size='11'><color='#FFFFFFff'>Time "+getTimeString(float.Parse(a1[0], System.Globalization.CultureInfo.InvariantCulture))+"\n$"+float.Parse(a1[2], System.Globalization.CultureInfo.InvariantCulture)+"</color></size>");
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+120, 200, 40), a1[1]))
			{
				save_slot = 3;
				fader = true;
				alphaFadeValue = 0;
				gomode = "Load Game";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			if(GUI.Button(new Rect(Screen.width/2+180, Screen.height/2+120, 32, 32), close_btn))
			{
				PlayerPrefs.SetString("main_data_3", null);
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+120, 200, 40), empty_box))
			{
				gomode = "New Player";
				
				if( GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state && GLOBAL_MUSIC.sound_fx_state)
					click_sound.Play();
			}
			GUI.Label(new Rect(Screen.width/2-135, Screen.height/2+124, 200, 40), "<size='11'><color='#FFFFFFff'>Empty Slot</color></size>");
		}
					
	}
	
	
		
	/// <summary>
	/// Splits a count of seconds into whole hours, minutes and seconds, each truncated and padded
	/// to two digits. For example, 3725.4 gives 1, 2 and 5, shown as 01:02:05. Hours are not
	/// capped, so 100 hours prints as 100.
	/// </summary>
	public virtual string getTimeString(float t)	
	{
		int hours = (int) (t / 3600);
		int minutes = (int) (t % 3600 / 60);
		int seconds = (int) (t % 60);
		return hours.ToString("00") + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
	}
	
	/// <summary>
	/// Adds a new AudioSource component to this GameObject on every call and configures it from the
	/// arguments. Awake calls it once for the click sound.
	/// </summary>
	public virtual AudioSource AddAudio (AudioClip clip, bool loop, bool playAwake, float vol)
	{ 
	  AudioSource newAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
	  newAudio.clip = clip; 
	  newAudio.loop = loop; 
	  newAudio.playOnAwake = playAwake; 
	  newAudio.volume = vol;
	  return newAudio; 
	}
}
