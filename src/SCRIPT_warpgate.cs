using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class SCRIPT_warpgate : MonoBehaviour
{
    public int WARPGATE_id;
    
    public int WARPGATE_map_id;
    
    public string WARPGATE_name;
    
    public int WARPGATE_sprite;
    
    public string WARPGATE_type;
    
    public Vector3 WARPGATE_dxyz;
    
    /// <summary>
    /// One flag is shared by click and hover, so either sound blocks the other until the mouse
    /// exits.
    /// </summary>
    public bool clicked_already;
    
    // Awake: Don't Destroy when loading new scenes!
    public virtual void Awake()
    {
        // Don't Destroy when loading new scenes!
        Object.DontDestroyOnLoad(transform.gameObject);
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    // OnMouseDown: Copy ship info to STATUS_MENU display
    public virtual void OnMouseDown()
    {
        // Set target name, id, and gameobject to WARPGATE
        GLOBAL_VARS.TARGET = gameObject;
        // Set mouseclick sound to PLAY
        if (!clicked_already && null != GLOBAL_GUI.mouse_click_sound)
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
            clicked_already = true;
        }
        else
        {
            // Do nothing...
        }
        GLOBAL_VARS.TARGET_id = WARPGATE_id;
        // Uses the inspector fields directly; unlike the station, nothing here loads them from
        // tables.
        GLOBAL_VARS.TARGET_sprite = WARPGATE_sprite;
        GLOBAL_VARS.TARGET_name = WARPGATE_name;
        GLOBAL_VARS.TARGET_type = "Warp Gate";
        // Clicking a gate also sets the requested speed to maximum.
        GLOBAL_VARS.SHIP_set_speed = GLOBAL_VARS.SHIP_speed_max;
    }
    
    public virtual void OnMouseOver()
    {
        // Do not show mouse over objects if mouse button is clicked for GLOBAL_CAMERA_CONTROL
        if (!SCRIPT_camera.mouseClicked_right)
        {
            // Set target name, id, and gameobject to WARPGATE
            GLOBAL_VARS.MO_TARGET = gameObject;
            // Gate hover shows only the name, with no price.
            GLOBAL_VARS.MO_TARGET_name = WARPGATE_name;
            // Set mouseover sound to PLAY
            if (!clicked_already && null != GLOBAL_GUI.mouse_over_sound)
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
                // Setting this on hover stops the click sound from playing while the pointer stays
                // over the gate.
                clicked_already = true;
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
    
    public virtual void OnMouseExit()
    {
        GLOBAL_VARS.MO_TARGET = null;
        // Re-arms both the click and hover sounds.
        clicked_already = false;
        // MO_TARGET is null here, so nothing is destroyed.
        Object.Destroy(GLOBAL_VARS.MO_TARGET);
    }
    
    public virtual void Main()
    {
    }
    
}
