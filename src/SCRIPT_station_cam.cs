using UnityEngine;

[System.Serializable]
public class SCRIPT_station_cam : MonoBehaviour
{
    public Transform target;
    
    /// <summary>
    /// Zoom range in world units; distance is clamped to [0.5, 3.7] each frame.
    /// </summary>
    private float max_distance = 3.7f;
    
    private float min_distance = 0.5f;
    
    /// <summary>
    /// Static, so the zoom level is shared by all instances and kept between docks.
    /// </summary>
    [System.NonSerialized]
    public static float distance = 0.7f;
    
    /// <summary>
    /// Zoom velocity: scroll adds or removes 0.055 and it decays by 0.8 per frame.
    /// </summary>
    private float distance_set = 1;
    
    private float zoom_speed = 0.055f;
    
    public float rotate_x_speed = 1;
    
    public float rotate_y_speed = 1;
    
    public float smooth_x;
    
    public float smooth_y;
    
    public float smooth_speed = 1.1f;
    
    public int minimum_y_limit = -80;
    
    public int maximum_y_limit = 80;
    
    private float x = 0;
    
    private float y = 0;
    
    [System.NonSerialized]
    public static bool mouseClicked_left;
    
    [System.NonSerialized]
    public static bool mouseClicked_right;
    
    // Start: Populate vars & play station_sounds
    public virtual void Start()
    {
        // Refresh ship to player ship
        target = GLOBAL_VARS.PLAYER_ship.transform;
        // Play a sound audiohit for station sound effects...
        if (GLOBAL_MUSIC.sound_fx_state)
        {
            // PLAY...
            GLOBAL_GUI.station_sound.Play();
        }
        else
        {
            // Do nothing...
        }
        // Clean up rotations & angles...
        Vector3 angles = transform.eulerAngles;
        // Euler x is pitch and y is yaw, so they are swapped into the orbit angles here.
        x = angles.y;
        y = angles.x;
        if (null != GetComponent("Rigidbody"))
        {
            // Stops physics from rotating the camera while the script sets its rotation.
            GetComponent<Rigidbody>().freezeRotation = true;
        }
        else
        {
            // Do nothing...
        }
    }
    
    // Update: Camera logic control
    public virtual void Update()
    {
        // Reads PLAYER_ship.transform before any null check, so PLAYER_ship itself must be set.
        if (null != GLOBAL_VARS.PLAYER_ship.transform)
        {
            target = GLOBAL_VARS.PLAYER_ship.transform;
        }
        else
        {
            // Do nothing...
        }
        if (null != target)
        {
            // TEST FOR MOUSECLICK.LEFT (GET MOUSE BUTTON DOWN)
            if (Input.GetMouseButtonDown(0))
            {
                // Button state is latched on down and up events so a hold lasts across frames.
                mouseClicked_left = true;
            }
            else
            {
                // Do nothing...
            }
            // TEST FOR MOUSECLICK.LEFT ~ (GET MOUSE BUTTON UP)
            if (Input.GetMouseButtonUp(0))
            {
                mouseClicked_left = false;
            }
            else
            {
                // Do nothing...
            }
            // TEST FOR MOUSECLICK.RIGHT ~ (GET MOUSE BUTTON DOWN)
            if (Input.GetMouseButtonDown(1))
            {
                mouseClicked_right = true;
            }
            else
            {
                // Do nothing...
            }
            // TEST FOR MOUSECLICK.RIGHT ~ (GET MOUSE BUTTON UP)
            if (Input.GetMouseButtonUp(1))
            {
                mouseClicked_right = false;
            }
            else
            {
                // Do nothing...
            }
            // IF right-mouse button is pressed then you can change camera view...
            if (mouseClicked_right)
            {
                // Keep mouse within screen_height when mouseclicked_zero state...
                if (40 < Input.mousePosition.y)
                {
                    // Update: Angles to use in equations to rotate camera around target ~ x is horizontal y is vertical...
                    x += Input.GetAxis("Mouse X") * rotate_x_speed;
                    // Dragging up lowers y, so the view pitches opposite to the mouse.
                    y -= Input.GetAxis("Mouse Y") * rotate_y_speed;
                    // Limits pitch to [-80, 80] so the camera never flips over the poles.
                    y = ClampAngle(y, minimum_y_limit, maximum_y_limit);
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
            // Create smoothing because I don't like that part between ... 
            // ~ vector+180 and vector-180 ~
            if (80 < y)
            {
                // Nudges pitch back inside the +/-80 band by 0.001 per frame.
                y = y - 0.001f;
            }
            else
            {
                // Do nothing...
            }
            if (-80 > y)
            {
                y = y + 0.001f;
            }
            else
            {
                // Do nothing...
            }
            // Constantly update SMOOTH vals for different gimbaling of ~ X & Y
            x = x + 0.005f;
            // Smooth moving between new adjusted values in degrees of X
            smooth_x = smooth_x - (smooth_x - x) / smooth_speed;
            // Smooth moving between new adjusted values in degrees of Y
            smooth_y = smooth_y - (smooth_y - y) / smooth_speed;
            // Create a quaternion to transform eular to 3D vector3 of New X & newY
            Quaternion rotation = Quaternion.Euler(smooth_y * -1, smooth_x * -1, 0);
            // Create vector3 postion transform so it converts back to orthogonal positon.
            Vector3 position = rotation * new Vector3(0, 0, -distance) + target.position;
            // Now set the vals from vector3 back into its respective parts (rotation & position)!!
            transform.rotation = rotation;
            // Position is set before this frame's zoom, so a scroll shows one frame later.
            transform.position = position;
            // TEST for mousescrollwheel lessthen zero (ZOOM OUT/DECELERATION)
            if (0 > Input.GetAxis("Mouse ScrollWheel"))
            {
                // Scrolling down zooms out.
                distance_set += zoom_speed;
            }
            else
            {
                // Do nothing...
            }
            // TEST for mousescrollwheel greaterthen zero (ZOOM IN/ACCELERAION)
            if (0 < Input.GetAxis("Mouse ScrollWheel"))
            {
                distance_set -= zoom_speed;
            }
            else
            {
                // Do nothing...
            }
            // Multiple value by value (nice smooth input into array)
            distance_set = distance_set * 0.8f;
            // Set distance values to forward unit vector...
            distance += distance_set;
            // CAP MAX ZOOM OUT WHEN DISTANCE CHANGE VALUE GREATERTHEN EQUAL MAX DISTANCE
            if (max_distance <= distance)
            {
                // Clamp comes after the integration step, so distance never leaves the range
                // between frames.
                distance = max_distance;
            }
            else
            {
                // Do nothing...
            }
            // CAP MAX ZOOM IN WHEN DISTANCE CHANGE VALUE LESSTHEN EQUAL MIN DISTANCE
            if (min_distance >= distance)
            {
                distance = min_distance;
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
    
    // ClampAngle: Sets min & max up/down/left/right rotate angles of camera angle to set targetted obj
    public static float ClampAngle(float angle, float min, float max)
    {
        // Done I noticed | vector3.0.0 | angle hits a wall
        if (-360.0f > angle)
        {
            // Wraps by one turn only; angles beyond +/-720 stay out of range until clamped.
            angle = angle + 360.0f;
        }
        else
        {
            // Do nothing...
        }
        if (360.0f < angle)
        {
            angle = angle - 360.0f;
        }
        else
        {
            // Do nothing...
        }
        // Clamp happens after the wrap so that 370 becomes 10 instead of being capped at max.
        return Mathf.Clamp(angle, min, max);
    }
    
    public virtual void Main()
    {
    }
    
}
