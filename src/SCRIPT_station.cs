using UnityEngine;

[System.Serializable]
public class SCRIPT_station : MonoBehaviour
{
    public int STATION_id;
    
    public int STATION_prefab_id;
    
    public int STATION_sprite;
    
    public string STATION_name;
    
    public string STATION_type;
    
    public string STATION_desc;
    
    public float STATION_price_modifier = 1;
    
    public Vector3 STATION_vector;
    
    public bool mouse_over_station_sound_state;
    
    public bool mouse_click_station_sound_state;
    
    public virtual void Start()
    {
        // All lookups index the DB_STATION tables by STATION_id, so the id must be set before
        // Start runs and be in range for every table.
        STATION_sprite = System.Convert.ToInt32(GLOBAL_VARS.DB_STATION_sprite[STATION_id]);
        STATION_name = (GLOBAL_VARS.DB_STATION_name[STATION_id]) as string;
        STATION_type = "Station";
        STATION_desc = GLOBAL_VARS.DB_STATION_desc[STATION_id] as string;
        // Parsed as float; the hover label and docking costs scale with this value.
        STATION_price_modifier = System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[STATION_id]);
        // Captured once at Start, so later moves of the station do not update it.
        STATION_vector = transform.position;
    }
    
    public virtual void Update()
    {
    }
    
    // Awake: Don't Destroy when loading new scenes!
    public virtual void Awake()
    {
        // Don't Destroy when loading new scenes!
        Object.DontDestroyOnLoad(transform.gameObject);
    }
    
    // OnMouseDown: Copy ship info to STATUS_MENU display
    public virtual void OnMouseDown()
    {
        // Set target name, id, and gameobject to STATION
        GLOBAL_VARS.TARGET = gameObject;
        // Set mouseclick sound to PLAY
        if (!mouse_click_station_sound_state && null != GLOBAL_GUI.mouse_click_sound)
        {
            // Mouse click sound...
            if (GLOBAL_MUSIC.sound_fx_state)
            {
                // PLAY sound...
                GLOBAL_GUI.mouse_click_sound.Play();
            }
            else
            {
                // Do nothing...
            }
            // Set even when sound effects are off, so the click sound plays at most once per
            // station until something resets this flag.
            mouse_click_station_sound_state = true;
        }
        else
        {
            // Do nothing...
        }
        // Target fields are written on every click, whether or not the sound played.
        GLOBAL_VARS.TARGET_id = STATION_id;
        // Read again from the table instead of the cached STATION_sprite, so both must agree.
        GLOBAL_VARS.TARGET_sprite = System.Convert.ToInt32(GLOBAL_VARS.DB_STATION_sprite[STATION_id]);
        GLOBAL_VARS.TARGET_name = STATION_name;
        GLOBAL_VARS.TARGET_type = "Station";
        GLOBAL_VARS.TARGET_desc = STATION_desc;
        // Clicking a station sets the ship's requested speed to its maximum.
        GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
    }
    
    // OnMouseOver: UI display for station...
    public virtual void OnMouseOver()
    {
        // Do not show mouse over objects if mouse button is clicked for GLOBAL_CAMERA_CONTROL
        if (!SCRIPT_camera.mouseClicked_right)
        {
            // Set target name, id, and gameobject to STATION
            GLOBAL_VARS.MO_TARGET = gameObject;
            // Show station name and price in credit for refueling per one litre... 
            GLOBAL_VARS.MO_TARGET_name = STATION_name + " " + GLOBAL_VARS.roundDecimal(STATION_price_modifier);
            // Set mouseover sound to PLAY
            if (!mouse_over_station_sound_state && null != GLOBAL_GUI.mouse_over_sound)
            {
                // Mouse over sound...
                if (GLOBAL_MUSIC.sound_fx_state)
                {
                    // PLAY sound...
                    GLOBAL_GUI.mouse_over_sound.Play();
                }
                else
                {
                    // Do nothing...
                }
                // Cleared in OnMouseExit, so the hover sound plays once per entry, not every
                // frame.
                mouse_over_station_sound_state = true;
            }
            else
            {
                // Do nothing...
            }
        }
        else
        {
            // Do nothing...
        }
    }
    
    /// <summary>
    /// Clears the hover target and re-arms the hover sound; the click flag stays set.
    /// </summary>
    public virtual void OnMouseExit()
    {
        GLOBAL_VARS.MO_TARGET = null;
        mouse_over_station_sound_state = false;
        // MO_TARGET was just set to null, so this Destroy call gets null and the station object is
        // not destroyed.
        Object.Destroy(GLOBAL_VARS.MO_TARGET);
    }
    
    public virtual void Main()
    {
    }
    
}
