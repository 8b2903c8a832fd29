/*
 * Holds the GUI's audio clips, textures and shared UI state, and handles the in-game keyboard
 * shortcuts. Awake wraps each clip in its own AudioSource on this object and stores it in a static
 * field, so other code can play it without a reference to this component. Update acts only in the
 * scene named "game". There, Space, = and - change the camera's target distance, Escape flips the
 * options window flag, and keys 1 to 7 toggle the state of the Nth installed module whose class is
 * "Active". These shortcuts read and write the parallel module arrays in GLOBAL_VARS.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class GLOBAL_GUI : MonoBehaviour
{
    [NonSerialized]
    public static string gomode = string.Empty;

    public AudioClip mouse_over_clip;

    public AudioClip mouse_click_clip;

    public AudioClip beep_click_clip;

    public AudioClip credits_clip;

    public AudioClip install_clip;

    public AudioClip uninstall_clip;

    public AudioClip station_clip;

    public AudioClip txtreadout_clip;

    /// <summary>
    /// These sources are static, so every GLOBAL_GUI instance shares one set; each instance's Awake
    /// reassigns them, and the last one to run wins.
    /// </summary>
    [NonSerialized]
    public static AudioSource mouse_over_sound;

    [NonSerialized]
    public static AudioSource mouse_click_sound;

    [NonSerialized]
    public static AudioSource beep_click_sound;

    [NonSerialized]
    public static AudioSource credits_sound;

    [NonSerialized]
    public static AudioSource install_sound;

    [NonSerialized]
    public static AudioSource uninstall_sound;

    [NonSerialized]
    public static AudioSource station_sound;

    [NonSerialized]
    public static AudioSource txtreadout_sound;

    public float total_pay;

    [NonSerialized]
    public static Vector2 scrollposition_0;

    [NonSerialized]
    public static Vector2 scrollpositionA;

    [NonSerialized]
    public static Vector2 scrollpositionB;

    [NonSerialized]
    public static Vector2 scrollpositionC;

    [NonSerialized]
    public static Vector2 scrollpositionD;

    [NonSerialized]
    public static Vector2 scrollpositionE;

    [NonSerialized]
    public static Vector2 scrollpositionF;

    [NonSerialized]
    public static Vector2 scrollpositionG;

    [NonSerialized]
    public static Vector2 scrollpositionH;

    private int screen_width;

    private int screen_height;

    [NonSerialized]
    public static float GUI_alpha;

    public float game_time;

    [NonSerialized]
    public static bool fader;

    [NonSerialized]
    public static bool faderin;

    [NonSerialized]
    public static float alphaFadeValue;

    public float number_owned;

    public float tslide;

    public bool xslider_state;

    public float xslider;

    [NonSerialized]
    public static bool pop_up_box;

    [NonSerialized]
    public static string pop_up_box_title;

    [NonSerialized]
    public static string pop_up_box_desc;

    [NonSerialized]
    public static int pop_up_box_sprite;

    [NonSerialized]
    public static int pop_up_box_slide;

    public GUISkin customSkin;

    public Texture2D ship_hud_box;

    public Texture2D ship_hud_box_bg;

    public Texture2D progress_bar;

    public Texture2D progress_bar_2;

    public Texture2D progress_bar_3;

    public Texture2D progress_bar_4;

    public Texture2D progress_bar_5;

    public Texture2D progress_bar_6;

    public Texture2D progress_bar_7;

    public Texture2D slider_bar;

    public Texture2D max_speed_btn;

    public Texture2D stop_speed_btn;

    public Texture2D cargo_bay_btn;

    public Texture2D ship_btn;

    public Texture2D unlock_btn;

    public Texture2D unlock_on_btn;

    public Texture2D autorange_on_btn;

    public Texture2D autorange_off_btn;

    public Texture2D dock_btn;

    public Texture2D map_btn;

    public Texture2D warp_btn;

    public Texture2D module_btn;

    public Texture2D close_btn;

    public Texture2D hr;

    public Texture2D target_list_box;

    public Texture2D target_close_btn;

    public Texture2D special_icon;

    public Texture2D module_ON;

    public Texture2D gui_box_deco_1;

    public Texture2D black_box;

    public Texture2D target_btn_1;

    public Texture2D target_btn_2;

    public Texture2D target_btn_3;

    public Texture2D target_btn_4;

    public Texture2D target_btn_5;

    public Texture2D ship_config_bg;

    public Texture2D loading_img;

    public Texture2D target_hud_1;

    public Texture2D target_hud_2;

    public Texture2D target_overlay_on;

    public Texture2D target_overlay_off;

    public Texture2D options_btn;

    public Texture2D mo_module_box;

    public Texture2D station_btns;

    public Texture2D target_list_selected;

    public Texture2D target_list_inrange;

    public Texture2D pop_box_0;

    public Texture2D camera_btn;

    public Texture2D zoom_in_btn;

    public Texture2D zoom_out_btn;

    public Texture2D mo_icons;

    public Texture2D ship_icons;

    public Texture2D ship_buysell_box;

    public Texture2D market_item_box;

    public Texture2D ship_item_box;

    public Texture2D medals_box;

    public Texture2D lock_icon;

    public Texture2D[] sprites;

    public bool cargo_mode;

    public bool config_mode;

    public bool debugcheat;

    public string used;

    public bool buy_mode;

    public bool sell_mode;

    public string number_to_buy;

    public string number_to_sell;

    public float total_price;

    public int module_id;

    public string show_mode_txt;

    public string show_mode;

    public bool shipbuy_mode;

    public int new_id;

    public int ship_id;

    public bool buy_fuel;

    public bool buy_repair;

    public bool config;

    public string fuel_to_buy;

    public string repairs_to_buy;

    public Texture2D blank_module;

    /// <summary>
    /// xslider starts at 50. The buy, sell, fuel and repair quantities are held as text rather than
    /// numbers, defaulting to "1" for buying and selling and "0" for fuel and repairs.
    /// </summary>
    public GLOBAL_GUI()
    {
        xslider = 50.0f;
        used = String.Empty;
        number_to_buy = "1";
        number_to_sell = "1";
        show_mode_txt = String.Empty;
        show_mode = String.Empty;
        fuel_to_buy = "0";
        repairs_to_buy = "0";

    }

    /// <summary>
    /// Every call attaches a new AudioSource component to this GameObject, so two calls with the
    /// same clip leave two separate sources; the returned reference is the caller's handle to that
    /// source.
    /// </summary>
    public virtual AudioSource AddAudio(AudioClip clip, bool loop, bool playAwake, float vol)
    {
		AudioSource newAudio;
		newAudio = ((AudioSource)(gameObject.AddComponent(typeof(AudioSource)))); 
		newAudio.clip = clip; 
		newAudio.loop = loop; 
		newAudio.playOnAwake = playAwake; 
		newAudio.volume = vol; 
		return newAudio; 
    }

    /// <summary>
    /// Awake runs before this object's Start, so the static sources are set up before anything in
    /// Start could need them.
    /// </summary>
    public virtual void Awake()
    {
        mouse_over_sound = AddAudio(mouse_over_clip, false, false, 1.0f);
        mouse_click_sound = AddAudio(mouse_click_clip, false, false, 1.0f);
        beep_click_sound = AddAudio(beep_click_clip, false, false, 1.0f);
        credits_sound = AddAudio(credits_clip, false, false, 1.0f);
        install_sound = AddAudio(install_clip, false, false, 1.0f);
        uninstall_sound = AddAudio(uninstall_clip, false, false, 1.0f);
        // The station clip is the only one set to loop, so once played it keeps sounding until
        // something stops it; every other source plays once per Play call.
        station_sound = AddAudio(station_clip, true, false, 1.0f);
        txtreadout_sound = AddAudio(txtreadout_clip, false, false, 1.0f);
    }

    /// <summary>
    /// fader is static, so its value is not tied to any one instance; Start clears it whenever a
    /// new GLOBAL_GUI starts.
    /// </summary>
    public virtual void Start()
    {
        fader = false;
    }

    public virtual void Update()
    {
        // Screen size is read again each frame, so the cached width and height follow window
        // resizes.
        screen_width = Screen.width;
        screen_height = Screen.height;
        // pressedSlot is the 1-based hotkey number, with 0 meaning no key was pressed; activeCount
        // counts the qualifying modules as the scan goes.
        int pressedSlot = 0;
        int activeCount = 0;
        if (Application.loadedLevelName == "game")
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                // When farther than 200, Space zooms in by a fifth of the current distance; at
                // 500, for example, the target drops by 100 to 400. At 200 or closer it jumps out
                // by 400, so repeated presses step in and then snap back out.
                if (!(SCRIPT_camera.distance <= 200.0))
                {
                    SCRIPT_camera.distance_set -= SCRIPT_camera.distance / 5.0f;
                }
                else
                {
                    SCRIPT_camera.distance_set += 400.0f;
                }
            }
            // GetKey is used rather than GetKeyDown, so holding = or - moves the target by 2 every
            // frame, and the zoom speed depends on the frame rate.
            if (Input.GetKey(KeyCode.Equals))
            {
                SCRIPT_camera.distance_set -= 2.0f;
            }
            if (Input.GetKey(KeyCode.Minus))
            {
                SCRIPT_camera.distance_set += 2.0f;
            }
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GLOBAL_VARS.WINDOW_options = (!GLOBAL_VARS.WINDOW_options);
            }
            // The digit checks run in order, so if several digits go down in the same frame, the
            // highest one wins.
            if (Input.GetKeyDown("1"))
            {
                pressedSlot = 1;
            }
            if (Input.GetKeyDown("2"))
            {
                pressedSlot = 2;
            }
            if (Input.GetKeyDown("3"))
            {
                pressedSlot = 3;
            }
            if (Input.GetKeyDown("4"))
            {
                pressedSlot = 4;
            }
            if (Input.GetKeyDown("5"))
            {
                pressedSlot = 5;
            }
            if (Input.GetKeyDown("6"))
            {
                pressedSlot = 6;
            }
            if (Input.GetKeyDown("7"))
            {
                pressedSlot = 7;
            }
            // Slot numbers count only modules whose class is "Active" and which are installed, in
            // array order; all other modules are skipped. For example, take module 0 as passive, 1
            // as active and installed, 2 as active but not installed, and 3 as active and
            // installed. Key 2 then toggles module 3. If fewer modules qualify than the key's
            // number, nothing changes.
            if (pressedSlot > 0)
            {
                // The scan is bounded by MODULE_name's length, so MODULE_class, MODULE_installed
                // and MODULE_state must be at least that long.
                for (int i = 0; i < GLOBAL_VARS.MODULE_name.length; i++)
                {
                    // RuntimeServices handles the loosely typed array elements: the class is
                    // compared with "Active" by value, and the installed entry is converted to a
                    // bool.
                    if (RuntimeServices.EqualityOperator(GLOBAL_VARS.MODULE_class[i], "Active") && RuntimeServices.ToBool(GLOBAL_VARS.MODULE_installed[i]))
                    {
                        activeCount++;
                        if (pressedSlot == activeCount)
                        {
                            GLOBAL_VARS.MODULE_state[i] = (!RuntimeServices.ToBool(GLOBAL_VARS.MODULE_state[i]));
                            // Resetting the slot and breaking here stops the scan at the first
                            // match, so each key press toggles exactly one module.
                            pressedSlot = 0;
                            break;
                        }
                    }
                }
            }
        }
    }
}
