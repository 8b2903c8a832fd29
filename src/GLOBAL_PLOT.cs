/*
 * Runs a scripted tutorial as a chain of popup dialogue steps, each with a title, a body text, a
 * next-step number and a group number, all held in four parallel arrays. Main fills the arrays
 * with steps 1 to 46. Each frame, Update checks the current step and game conditions and opens a
 * group by setting GLOBAL_VARS.PLAYER_plot_if, while OnGUI draws a step only when its group
 * matches that value. popBox types the text out one character per GUI call and offers a Continue
 * button that moves GLOBAL_VARS.PLAYER_plot to the step's next-step number.
 */
using UnityEngine;
using UnityScript;
using Boo;

/// <summary>
/// Tutorial popup controller. The four DB_PLOT arrays share one index, the step number in
/// GLOBAL_VARS.PLAYER_plot, so an entry must be filled at that index in all four before OnGUI reads
/// it.
/// </summary>
[System.SerializableAttribute]
public class GLOBAL_PLOT : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Only creates the four empty step arrays. Their contents come from Main, which writes indexes
    /// 1 to 46 and leaves index 0 unassigned.
    /// </summary>
    public GLOBAL_PLOT()
    {
        DB_PLOT_name = new UnityScript.Lang.Array();
        DB_PLOT_text = new UnityScript.Lang.Array();
        DB_PLOT_btn_go = new UnityScript.Lang.Array();
        DB_PLOT_if = new UnityScript.Lang.Array();
    }

    /// <summary>
    /// Popup title per step, read as a string in OnGUI.
    /// </summary>
    public UnityScript.Lang.Array DB_PLOT_name;
    /// <summary>
    /// Body text per step. popBox reveals it gradually, so its Length sets how long the typing
    /// effect runs.
    /// </summary>
    public UnityScript.Lang.Array DB_PLOT_text;
    /// <summary>
    /// Step that Continue jumps to. A value of 0 or less hides the Continue button for that step.
    /// </summary>
    public UnityScript.Lang.Array DB_PLOT_btn_go;
    /// <summary>
    /// Group number per step. The step is drawn only while GLOBAL_VARS.PLAYER_plot_if equals this
    /// value, which lets a run of steps wait until Update sees the game condition that opens its
    /// group.
    /// </summary>
    public UnityScript.Lang.Array DB_PLOT_if;
    //===============================================

    public UnityEngine.GUISkin customSkin;
    public UnityEngine.Texture2D pop_box_0;
    public UnityEngine.Texture2D face_0;
    public UnityEngine.Texture2D close_btn;
    /// <summary>
    /// Copies of the current step's entries, refreshed on every OnGUI call while a popup shows.
    /// </summary>
    public string popbox_name;
    public string popbox_text;
    public int popbox_btn_go;
    /// <summary>
    /// Visible prefix of popbox_text. It is cut from popbox_text using popbox_text_position, and
    /// the same position carries over between GUI calls to produce the typing effect.
    /// </summary>
    public string popbox_text_display;
    public int popbox_text_position;
    /// <summary>
    /// Cached in Update so that popBox can center its 450-pixel box at screen_width / 2 - 225.
    /// </summary>
    public float screen_width;
    public float screen_height;
    /// <summary>
    /// Static, so it is shared by every instance. The close button clears it, and Update sets it
    /// back to true on each frame in which one of its conditions holds.
    /// </summary>
    [System.NonSerializedAttribute]
    public static bool popbox_state = true;
    //=====================================================

    public virtual void Start()
    {
    }
    
    /// <summary>
    /// Polls every frame. For each trigger step it sets the group number, re-enables the popup and
    /// writes the objective text. The writes repeat on every frame while the condition holds, so
    /// they keep overriding other values until the step changes. Because the close button also
    /// turns off GLOBAL_VARS.PLAYER_tutorial, resetting popbox_state here does not bring back a
    /// closed tutorial.
    /// </summary>
    public virtual void Update()
    {
        screen_width = UnityEngine.Screen.width;
        screen_height = UnityEngine.Screen.height;
        
        // Opens group 0 (steps 1 to 17) for as long as the ship is undocked at step 1.
        if(GLOBAL_VARS.PLAYER_plot == 1 && GLOBAL_VARS.SHIP_docked == false)//Welcome popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 0;
            popbox_state = true;
            GLOBAL_VARS.PLAYER_plot_objective = "A) Learn the Basic Controls.\nB) DOCK with ASTROX STATION.";
        }
        // Step 17 sets Continue to 18, but step 18 belongs to group 1. So after Continue on step
        // 17 the popup stays hidden until the ship docks and this check switches the group to 1.
        if(GLOBAL_VARS.PLAYER_plot == 18 && GLOBAL_VARS.SHIP_docked == true)//upgrade popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 1;
            popbox_state = true;
            GLOBAL_VARS.PLAYER_plot_objective = "A) Purchase some UPGRADES.\nB) Install UPGRADES at GARAGE.\nC) UNDOCK from the station.";
        }
        if(GLOBAL_VARS.PLAYER_plot == 23 && GLOBAL_VARS.SHIP_docked == false)//mining popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 2;
            popbox_state = true;
            GLOBAL_VARS.PLAYER_plot_objective = "A) Select ADAMYTE ASTEROID.\nB) Activate BASIC MINER lasers.\nC) Mine ADAMYTE ASTEROID.\nD) Return to ASTROX STATION.";
        }
        // Opens the refinery group only when docked at step 31 and checkCargo(0, "Asteroid")
        // returns something other than 0.
        if(GLOBAL_VARS.PLAYER_plot == 31 && GLOBAL_VARS.SHIP_docked == true && GLOBAL_VARS.checkCargo(0,"Asteroid") != 0)//sell mining popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 3;
            popbox_state = true;
            GLOBAL_VARS.PLAYER_plot_objective = "A) Sell ADAMYTE ORE at Refinery.\nB) Install SMALL LASER.\nC) UNDOCK from station.";
        }
        // Combat group: undocked at step 34 and isInstalledActiveModule(24) returns true.
        if(GLOBAL_VARS.PLAYER_plot == 34 && GLOBAL_VARS.SHIP_docked == false && GLOBAL_VARS.isInstalledActiveModule(24))//attack RECONS popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 4;
            popbox_state = true;
            GLOBAL_VARS.PLAYER_plot_objective = "A) LIST PIRATES on TARGETING box.\nB) Select each PIRATE.\nC) Destroy all PIRATES in this system.";
        }
        // Needs at least one boss commander destroyed and no pirates left on the map before the
        // step 41 dialogue appears.
        if(GLOBAL_VARS.PLAYER_plot == 41 && GLOBAL_VARS.SHIP_docked == false && GLOBAL_VARS.STATS_Highest_boss_commander_destroyed >= 1 && GLOBAL_VARS.GAME_pirates_on_map <= 0)//pirate officer popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 5;
            popbox_state = true;
            GLOBAL_VARS.PLAYER_plot_objective = "A) Mine 10 rocks.";
        }



        // Strictly more than 10 rocks mined, so a total of exactly 10 does not open group 6.
        if(GLOBAL_VARS.PLAYER_plot == 44 && GLOBAL_VARS.STATS_Total_rocks_mined > 10)//outro popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 6;
            popbox_state = true;
            // The objective is set only for the "Destroy" and "Earn" win modes. With any other
            // genopt_game_win value, the objective keeps whatever text it held before.
            if(GENERATOR.genopt_game_win == "Destroy" )
            {
                    GLOBAL_VARS.PLAYER_plot_objective = "A) Destroy all Pirate Officers.";
            }
            if(GENERATOR.genopt_game_win == "Earn" )
            {
                    // For the "Earn" mode the text is built from genopt_game_win_a and
                    // genopt_game_win_b, separated by a space.
                    GLOBAL_VARS.PLAYER_plot_objective = "A) Earn " + GENERATOR.genopt_game_win_a + " " + GENERATOR.genopt_game_win_b + ".";
            }
        }
        // Step 46 needs no game condition; it opens group 7 as soon as Continue on step 45 reaches
        // it.
        if(GLOBAL_VARS.PLAYER_plot == 46)//good luck popup
        {
            GLOBAL_VARS.PLAYER_plot_if = 7;
            popbox_state = true;
        }
    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once for each GUI event. Every call re-reads
    /// the step entries and runs popBox, so the typing position advances once per call.
    /// </summary>
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = customSkin;
        // The >= 0 test comes before the array read, so the step number is never negative when it
        // is used as an index. The group comparison uses the Boo runtime equality on objects
        // because the array elements are untyped, and an int is compared with a boxed int.
        if(GLOBAL_VARS.PLAYER_plot >= 0 && GLOBAL_VARS.PLAYER_tutorial && popbox_state && Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object)GLOBAL_VARS.PLAYER_plot_if, DB_PLOT_if[GLOBAL_VARS.PLAYER_plot]))
        {
            popbox_name = (string)DB_PLOT_name[GLOBAL_VARS.PLAYER_plot];
            popbox_text = (string)DB_PLOT_text[GLOBAL_VARS.PLAYER_plot];
            // This cast needs the stored element to be an int. Main stores integer literals, which
            // satisfies it.
            popbox_btn_go = (int)DB_PLOT_btn_go[GLOBAL_VARS.PLAYER_plot];
            popBox();
        }
    }

    /// <summary>
    /// Draws the box, portrait, close button, title and the typed text, then either the Continue
    /// button or the readout sound. popbox_text must be non-null because its Length is read
    /// unconditionally.
    /// </summary>
    public virtual void popBox()
    {
        bool popbox_text_max;
        popbox_text_max = false;
        // An unlabeled button over the text area, drawn before the box texture so that the texture
        // is painted over it. A click on it shows the full text at once.
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(screen_width / 2 - 225, 40, 450, 120), ""))
        {
            popbox_text_max = true;
        }
        // Box background at 450 by 200 pixels from the top of the screen. The portrait sits 9
        // pixels in from the box's left edge.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(screen_width / 2 - 225, 0, 450, 200), pop_box_0);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(screen_width / 2 - 216, 42, 128, 150), face_0);
        // The close button is 30 pixels wide at center + 190, so it ends 5 pixels inside the box's
        // right edge at center + 225.
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(screen_width / 2 + 190, 5, 30, 30), close_btn))
        {
            // Turning off PLAYER_tutorial is what keeps the popup closed, since Update keeps
            // setting popbox_state back to true.
            GLOBAL_VARS.PLAYER_tutorial = false;
            popbox_state = false;
            if(GLOBAL_MUSIC.sound_fx_state) GLOBAL_GUI.beep_click_sound.Play();
        }

        //============================================
        if(popbox_text_position < popbox_text.Length - 1)
        {
            // Advances one character per call but stops at Length - 1. For example, with a
            // 10-character text the position climbs to 9, so Substring shows 9 characters until
            // the text area is clicked.
            popbox_text_position++;
        }
        if(popbox_text_max)
        {
            // Jumps to the full length, so the whole text shows at once. Substring accepts a
            // length equal to the string's Length.
            popbox_text_position = popbox_text.Length;
        }
        // For an empty text, Length - 1 is -1, so the position stays 0, Substring returns an empty
        // string, and the test below treats the text as finished.
        popbox_text_display = popbox_text.Substring(0, popbox_text_position);//strings start at element zero

        // Rich-text tags set the size and the white color. The title is offset 10 pixels inside
        // the box's left edge, and the body starts 160 pixels in, beside the portrait.
        UnityEngine.GUI.Label(new UnityEngine.Rect(screen_width / 2 - 215, 5, 450, 140), "<size='14'><color='#FFFFFFff'>" + popbox_name + "</color></size>");
        UnityEngine.GUI.Label(new UnityEngine.Rect(screen_width / 2 - 65, 40, 265, 140), "<size='11'><color='#FFFFFFff'>" + popbox_text_display + "</color></size>");    

        // Uses the same Length - 1 bound as the increment above, so typing counts as done once the
        // increment stops, even if the last character has not been revealed.
        if(popbox_text_position >= popbox_text.Length - 1)
        {
            GLOBAL_GUI.txtreadout_sound.Stop();
            // Steps whose next-step value is 0 or less show no Continue button.
            if(popbox_btn_go > 0)
            {
                if(UnityEngine.GUI.Button(new UnityEngine.Rect(screen_width / 2 - 35, 180, 200, 40), "Continue"))
                {
                    // Only changes the step. Whether the next step shows depends on its group
                    // matching PLAYER_plot_if, as checked in OnGUI.
                    GLOBAL_VARS.PLAYER_plot = popbox_btn_go;
                    // Resets the typing position so the next step's text starts from its first
                    // character. Without this, a longer next text would start partly revealed.
                    popbox_text_position = 0;
                    if(GLOBAL_MUSIC.sound_fx_state) GLOBAL_GUI.beep_click_sound.Play();
                }
            }
        }else
        {
            // Starts the readout sound only when it is not already playing, so repeated GUI calls
            // do not restart it. It plays only if sound effects are enabled.
            if(GLOBAL_GUI.txtreadout_sound.isPlaying == false)
            {
                if(GLOBAL_MUSIC.sound_fx_state) GLOBAL_GUI.txtreadout_sound.Play();
            }
        }
    }

    /// <summary>
    /// Fills steps 1 to 46. Each step is four assignments at the same index: title, text, next step
    /// and group. Groups run from 0 to 7 and match the numbers set in Update. A new step needs all
    /// four entries, and a new group needs a matching check in Update, or its steps never show.
    /// </summary>
    public virtual void Main()
    {
        //plot--PLAYER_plot_if
        DB_PLOT_name[1] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[1] = "Welcome to Astrox, the most hostile mining prison in the galaxy. I don't even want to know what you did to catch a sentence like this... although I suspect it wasn't much considering the Corporate Feds are low on profits. ";
        // Steps 1 to 16 each point to the following step and share group 0, so they play straight
        // through once group 0 is open.
        DB_PLOT_btn_go[1] = 2;
        DB_PLOT_if[1] = 0;

        DB_PLOT_name[2] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[2] = "If you want to have any chance of escaping this frozen hell, you best listen carefully to my instructions. My last partner was killed at the warpgate because he was stubborn and thought he knew it all. ";
        DB_PLOT_btn_go[2] = 3;
        DB_PLOT_if[2] = 0;

        DB_PLOT_name[3] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[3] = "These newbies are all the same, they want to get rich quick without paying their dues. Hopefully you won't fall victim to the same fate as they. ";
        DB_PLOT_btn_go[3] = 4;
        DB_PLOT_if[3] = 0;

        DB_PLOT_name[4] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[4] = "I'm already sick and tired of training you idiots, although I must admit, your exploding ships do look like pretty fireworks... Anyway, I've got a few credits riding on you in the pool. ";
        DB_PLOT_btn_go[4] = 5;
        DB_PLOT_if[4] = 0;

        DB_PLOT_name[5] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[5] = "If you don't want my help, just open your OPTIONS by pressing (ESC) or pressing the small GEAR icon on the far bottom left of your ship HUD... Unless you are a veteran, I would NOT recommend that. ";
        DB_PLOT_btn_go[5] = 6;
        DB_PLOT_if[5] = 0;

        DB_PLOT_name[6] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[6] = "Alrighty, enough of the pleasantries. Forget everything you know about space cruisers, these hunks of junk aren't anything like the ones back home, so pay attention. ";
        DB_PLOT_btn_go[6] = 7;
        DB_PLOT_if[6] = 0;

        DB_PLOT_name[7] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[7] = "Each mining ship has all the basic stock components you will need to get started. However, you can upgrade just about every aspect of the ship, as well as purchasing new ships. ";
        DB_PLOT_btn_go[7] = 8;
        DB_PLOT_if[7] = 0;

        DB_PLOT_name[8] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[8] = "In the upper right corner of your screen, you have a targeting system. This can display all the objects located on the map. When a target is selected, additional info will be displayed there as well. ";
        DB_PLOT_btn_go[8] = 9;
        DB_PLOT_if[8] = 0;

        DB_PLOT_name[9] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[9] = "At the bottom of the screen, you can see a basic ship overview. This will show you the status of your SHIELDS, HULL, CARGO , ENERGY, and FUEL, as well as the active MODULES you current have installed. ";
        DB_PLOT_btn_go[9] = 10;
        DB_PLOT_if[9] = 0;

        DB_PLOT_name[10] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[10] = "Active MODULES will allow your ship to do some really cool things. you can see you currently have a basic MINING LASER. This laser when activated will allow your ship to harvest dust from asteroids. ";
        DB_PLOT_btn_go[10] = 11;
        DB_PLOT_if[10] = 0;

        DB_PLOT_name[11] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[11] = "Mining is the easiest way to make money out here, but it's not the only way. Once you get a few upgrades under your belt, you may choose to transport TRADE GOODS, or even hunt PIRATES. ";
        DB_PLOT_btn_go[11] = 12;
        DB_PLOT_if[11] = 0;

        DB_PLOT_name[12] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[12] = "For now, just stick to mining until you can afford a ship with some meat on it's bones. It won't take you very long before the money comes rolling in, just be smart about how you spend your earnings. ";
        DB_PLOT_btn_go[12] = 13;
        DB_PLOT_if[12] = 0;

        DB_PLOT_name[13] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[13] = "Now, before you head to the station, lets talk about the remote camera that follows your ship. you can HOLD RIGHT CLICK and move your mouse around to rotate the view. your MOUSE WHEEL will zoom you in and out. ";
        DB_PLOT_btn_go[13] = 14;
        DB_PLOT_if[13] = 0;

        DB_PLOT_name[14] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[14] = "When navigating around, CLICKING an OBJECT will take you to it, but you can always turn off your AUTO PILOT and use the WASD or ARROW keys to manually fly your ship. This can be helpful sometimes in combat. ";
        DB_PLOT_btn_go[14] = 15;
        DB_PLOT_if[14] = 0;

        DB_PLOT_name[15] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[15] = "Go ahead and CLICK on the station on the screen. This will bring your ship into DOCKING range. Once in range, you will notice a button appears underneath the STATION targeting box. ";
        DB_PLOT_btn_go[15] = 16;
        DB_PLOT_if[15] = 0;

        DB_PLOT_name[16] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[16] = "A DOCK button will also appear in the targeting system display, either of these will send a DOCK request to the STATION, thus allowing you inside. From there you can access all of the STATION SERVICES. ";
        DB_PLOT_btn_go[16] = 17;
        DB_PLOT_if[16] = 0;

        DB_PLOT_name[17] = "Orientation Officer - Welcome to Astrox";
        DB_PLOT_text[17] = "DOCK your ship now, I'll see you on the inside. From there, I will help you spend some of your start up cash to purchase a few simple upgrades. Don't fool around out here, it's dangerous without upgrades. ";
        DB_PLOT_btn_go[17] = 18;
        DB_PLOT_if[17] = 0;

        // First step of group 1. It is reached from step 17 but shows only after Update sees the
        // ship docked.
        DB_PLOT_name[18] = "Orientation Officer - Station Overview";
        DB_PLOT_text[18] = "Okay, lets take a look at the services these stations have to offer. Most options are self explanatory, but for now, lets take a look at the market. ";
        DB_PLOT_btn_go[18] = 19;
        DB_PLOT_if[18] = 1;

        DB_PLOT_name[19] = "Orientation Officer - Station Overview";
        DB_PLOT_text[19] = "Open the MARKET window and take a moment to look at what is available. Your first purchase should be a second MINING laser. After that, I would suggest a CARGO upgrade and an ENERGY core. ";
        DB_PLOT_btn_go[19] = 20;
        DB_PLOT_if[19] = 1;

        DB_PLOT_name[20] = "Orientation Officer - Station Overview";
        DB_PLOT_text[20] = "Once you have a few small upgrades purchased, open the GARAGE window and INSTALL / UNINSTALL your MODULES by clicking them. MOUSE OVER the icons to view additional info about each MODULE you have. ";
        DB_PLOT_btn_go[20] = 21;
        DB_PLOT_if[20] = 1;

        DB_PLOT_name[21] = "Orientation Officer - Station Overview";
        DB_PLOT_text[21] = "Once you have your MODULES installed, take note that the GARAGE will also provide you the means to REFUEL and REPAIR your ship. You don't want to run out of FUEL out there, pirates will eat you alive! ";
        DB_PLOT_btn_go[21] = 22;
        DB_PLOT_if[21] = 1;

        DB_PLOT_name[22] = "Orientation Officer - Station Overview";
        DB_PLOT_text[22] = "Take a moment to explore the station services a bit. When you are ready to MINE your first ASTEROID, click the UNDOCK button, I will meet you on the outside of the station. ";
        DB_PLOT_btn_go[22] = 23;
        DB_PLOT_if[22] = 1;

        // Group 2 opens once the ship has undocked at step 23.
        DB_PLOT_name[23] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[23] = "Alright... so far, so good. I'm glad to see you are paying attention here. Most newbies are cocky and try to figure this shit out on their own. Needless to say, we have a place for them... it's called a graveyard. ";
        DB_PLOT_btn_go[23] = 24;
        DB_PLOT_if[23] = 2;

        DB_PLOT_name[24] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[24] = "Try to avoid being detected by PIRATES when mining. They have really crappy sensors and will only engage you if you get too close to them. They mostly hang out at the WARPGATES and try to jump unsuspecting pilots. ";
        DB_PLOT_btn_go[24] = 25;
        DB_PLOT_if[24] = 2;

        DB_PLOT_name[25] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[25] = "Your best bet is to ZOOM OUT a little (MOUSE WHEEL), and find an ASTEROID that isn't too far from the STATION, and not near any PIRATES. Rotate the camera around before selecting an ASTEROID. (RIGHT CLICK + DRAG) ";
        DB_PLOT_btn_go[25] = 26;
        DB_PLOT_if[25] = 2;

        DB_PLOT_name[26] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[26] = "Go ahead and SELECT an (ADAMYTE) ASTEROID if you haven't already... Your ship will automatically fly and stop within range of any object you select, provided you didn't toggle your AUTOPILOT. ";
        DB_PLOT_btn_go[26] = 27;
        DB_PLOT_if[26] = 2;

        DB_PLOT_name[27] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[27] = "Now, to activate an ACTIVE MODULE, just click on it's icon down there in your MODULE DISPLAY. Go ahead and fire up your BASIC MINERS. This will start the process of harvesting the ASTEROID. ";
        DB_PLOT_btn_go[27] = 28;
        DB_PLOT_if[27] = 2;

        DB_PLOT_name[28] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[28] = "While the ASTEROID is being harvested, take note of the ENERGY being drained. Also note your CARGO space meter. When your ENERGY is depleted, you will need to allow it to recharge before the laser will fire again. ";
        DB_PLOT_btn_go[28] = 29;
        DB_PLOT_if[28] = 2;

        DB_PLOT_name[29] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[29] = "Once your CARGO hold is full, your mining laser will automatically deactivate. That's when it's time to head back to a STATION and sell your ORE at the REFINERY. ";
        DB_PLOT_btn_go[29] = 30;
        DB_PLOT_if[29] = 2;

        DB_PLOT_name[30] = "Orientation Officer - Mining Tutorial";
        DB_PLOT_text[30] = "When ready, SELECT the ASTROX STATION to dock with so we can sell that ORE. Some STATIONS buy ORE at higher prices, so it's not a bad idea to price shop alittle. ";
        DB_PLOT_btn_go[30] = 31;
        DB_PLOT_if[30] = 2;

        // Group 3 opens only while docked with asteroid cargo present.
        DB_PLOT_name[31] = "Orientation Officer - Refinery Overview";
        DB_PLOT_text[31] = "It's time to get paid! Open the REFINERY and SELL the ORE you have collected. You will notice that each station has a PRICE MODIFIER, this is important when buying and selling stuff. ";
        DB_PLOT_btn_go[31] = 32;
        DB_PLOT_if[31] = 3;

        DB_PLOT_name[32] = "Orientation Officer - Refinery Overview";
        DB_PLOT_text[32] = "You can SELL unwanted cargo items as SCRAP at the REFINERY as well, although it is always best to sell these items at the MARKET for a higher price, provided the staion is buying it. ";
        DB_PLOT_btn_go[32] = 33;
        DB_PLOT_if[32] = 3;

        DB_PLOT_name[33] = "Orientation Officer - Refinery Overview";
        DB_PLOT_text[33] = "For now, make a few more MINING runs and collect enough CREDITS to buy yourself a few ship upgrades. Once you are ready, Install your SMALL LASER and I will help you wax a few PIRATE RECONS. ";
        DB_PLOT_btn_go[33] = 34;
        DB_PLOT_if[33] = 3;

        DB_PLOT_name[34] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[34] = "Great job! It looks like you are ready to pop that combat cherry of yours... don't worry though, PIRATE RECONS are more of an annoyance than anything. ";
        DB_PLOT_btn_go[34] = 35;
        DB_PLOT_if[34] = 4;

        DB_PLOT_name[35] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[35] = "You can manually zoom out and select a PIRATE RECON to engage, but this time, lets use your TARGETING SYSTEM. CLICK the small 'LIST PIRATES' icon (TRIANGLE ship Button) under the TARGETING BOX. ";
        DB_PLOT_btn_go[35] = 36;
        DB_PLOT_if[35] = 4;

        DB_PLOT_name[36] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[36] = "This displays a list of all the PIRATES in this system. Now, find the closest one and CLICK on it from the list. Again, with AUTOPILOT on, this will bring your ship within range of the PIRATE RECON. ";
        DB_PLOT_btn_go[36] = 37;
        DB_PLOT_if[36] = 4;

        DB_PLOT_name[37] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[37] = "Before you get into range, fire up that SMALL LASER. This will help you get off an early shot before the RECON has time to bring its guns to bare on you. Always have your weapons ready to go! ";
        DB_PLOT_btn_go[37] = 38;
        DB_PLOT_if[37] = 4;

        DB_PLOT_name[38] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[38] = "PIRATE RECONS are weak, and not really designed for heavy combat. Just a few shots from your SMALL LASER should pop him. They are a bit fast though, so you may need to switch off your AUTOPILOT. ";
        DB_PLOT_btn_go[38] = 39;
        DB_PLOT_if[38] = 4;

        DB_PLOT_name[39] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[39] = "You shouldn't have any problem clearing the map of these PIRATE RECONS, however... Pirate OFFICERS warp in with escorts when they don't receive any transmissions from their squad. Be prepared for a fight! ";
        DB_PLOT_btn_go[39] = 40;
        DB_PLOT_if[39] = 4;

        DB_PLOT_name[40] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[40] = "The upside is those COMMANDERS have some pretty decent equipment... sometimes you find something special in the wreckage. Just don't forget about me when your rich! ";
        DB_PLOT_btn_go[40] = 41;
        DB_PLOT_if[40] = 4;

        // Group 5 needs a destroyed commander and an empty pirate map, as checked in Update.
        DB_PLOT_name[41] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[41] = "Well Ga'Damn... You handled that like a pro! Something tells me you've been target practising on those wamp-rats back home. The Pirates won't stay gone unless you wipe out the Officer of this sector. ";
        DB_PLOT_btn_go[41] = 42;
        DB_PLOT_if[41] = 5;

        DB_PLOT_name[42] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[42] = "If your warp out of this sector without waxing the OFFICER, you can bet those pirates will come swarming back in. Officers can drop special items too, so that always helps compensate you for the effort. ";
        DB_PLOT_btn_go[42] = 43;
        DB_PLOT_if[42] = 5;

        DB_PLOT_name[43] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[43] = "Well, I guess this means you got things under control here. I've got some business of my own to attend to. Don't worry though, I'll check back in with you from time to time, just to see how you are making out. ";
        DB_PLOT_btn_go[43] = 44;
        DB_PLOT_if[43] = 5;

        DB_PLOT_name[44] = "Orientation Officer - Resourcing Operation";
        DB_PLOT_text[44] = "Wow! You are turning into a regular bad ass! I'll be calling on you for help if I ever get into a jam... although that is fairly unlikely considering I am practically top dog around here. ";
        DB_PLOT_btn_go[44] = 45;
        DB_PLOT_if[44] = 6;

        // Step 45 leads to step 46. Update opens group 7 for step 46 with no further condition.
        DB_PLOT_name[45] = "Orientation Officer - Combat Tutorial";
        DB_PLOT_text[45] = "Anyway, Lets see how fast you can mine 10 rocks. Just make the appropriate upgrades and it shouldn't be that difficult. ";
        DB_PLOT_btn_go[45] = 46;
        DB_PLOT_if[45] = 6;

        DB_PLOT_name[46] = "Orientation Officer - Good Luck!";
        DB_PLOT_text[46] = "What do you want? I can't help you any more. I may have to take some lessons from you here soon enough.";
        // Continue on step 46 returns to step 45. Step 45 is in group 6, while PLAYER_plot_if is
        // still 7, and Update has no check for step 45, so the popup stays hidden after this
        // button.
        DB_PLOT_btn_go[46] = 45;
        DB_PLOT_if[46] = 7;
    }
}
