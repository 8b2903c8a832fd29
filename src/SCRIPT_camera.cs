/*
 * Runs an orbit camera around the player's ship and draws the in-game targeting overlay. Update
 * turns mouse buttons, mouse motion and the scroll wheel into static flags, a smoothed yaw and
 * pitch, and a zoom distance. OnGUI reads those same statics to draw target markers and the
 * rubber-band selection box, and to fill the shared target lists in GLOBAL_VARS. The click and
 * drag flags are set in Update and used in the next OnGUI pass, so box selection depends on Update
 * running before the GUI in each frame. The static distance also decides which overlays OnGUI
 * draws.
 */
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Runtime = Boo.Lang.Runtime;
[System.Serializable]
public class SCRIPT_camera : MonoBehaviour {
    /// <summary>
    /// Orbit centre; whenever GLOBAL_VARS.PLAYER_ship exists, Update reassigns it to the ship's
    /// transform every frame, so a value set in the inspector only lasts until a ship appears.
    /// </summary>
    public Transform target;
    [System.NonSerialized]
    public static bool mouseClicked_left;
    [System.NonSerialized]
    public static bool mouseClicked_left_drag;
    [System.NonSerialized]
    public static bool mouseClicked_right;
    [System.NonSerialized]
    public static float mousedrag_posx;
    [System.NonSerialized]
    public static float mousedrag_posy;
    [System.NonSerialized]
    public static int start_corner_x;
    [System.NonSerialized]
    public static int start_corner_y;
    [System.NonSerialized]
    public static bool band_box_state;
    [System.NonSerialized]
    public static Rect selection_box;
    /// <summary>
    /// Zoom limits; Update clamps distance to the range from 1 to 75000 after applying each frame's
    /// zoom step.
    /// </summary>
    private float max_distance = 75000f;
    private float min_distance = 1f;
    /// <summary>
    /// Recomputed every Update from the current distance, so the starting value is only a
    /// placeholder.
    /// </summary>
    private float zoom_speed = 13.5f;
    public float rotate_x_speed = 1f;
    public float rotate_y_speed = 1f;
    /// <summary>
    /// Eased copies of x and y that the camera actually uses, so rotation trails the raw mouse
    /// input.
    /// </summary>
    public float smooth_x;
    public float smooth_y;
    /// <summary>
    /// Divisor for the easing; each frame the smoothed angle covers 1/smooth_speed of the remaining
    /// gap, about 91% at 1.1. A value below 1 would overshoot.
    /// </summary>
    public float smooth_speed = 1.1f;
    /// <summary>
    /// Pitch limits in degrees passed to ClampAngle for y.
    /// </summary>
    public int minimum_y_limit = -80;
    public int maximum_y_limit = 80;
    /// <summary>
    /// Raw yaw and pitch accumulated from mouse motion while the right button is held.
    /// </summary>
    private float x;
    private float y;
    public GUISkin customSkin;
    public GUISkin customSkin2;
    public Texture2D targeter_box;
    public Texture2D health_box;
    public Texture2D mo_targeter_box;
    public Texture2D band_box_image;
    public Texture2D band_box_target;
    public Texture2D dock_btn;
    public Texture2D sensors_asteroid;
    public Texture2D sensors_station;
    public Texture2D sensors_pirate;
    public Texture2D sensors_gate;
    public Texture2D sensors_you;
    public Texture2D sensors_ship;
    public Texture2D blank;
    public Camera CAM;
    /// <summary>
    /// Camera pixel size, refreshed each Update; OnGUI uses camera_h to flip screen y into GUI y.
    /// </summary>
    public float camera_w;
    public float camera_h;
    public GameObject bb_target;
    /// <summary>
    /// Scratch screen position reused for each entry while the selected-target list is drawn.
    /// </summary>
    public Vector3 gui_cord;
    [System.NonSerialized]
    public static float distance = 2.5f;
    [System.NonSerialized]
    public static float distance_set = 10f;
    /// <summary>
    /// Seeds the raw yaw and pitch from the camera's starting orientation so the first orbit step
    /// does not snap, and freezes physics rotation if a rigidbody is attached.
    /// </summary>
    public virtual void  Start () {
        ((Behaviour)(CAM)).enabled = true;
        Vector3 angles = ((Component)(this)).transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        if (((Object)(((Component)(this)).rigidbody))) ((Component)(this)).rigidbody.freezeRotation = true;
    }
    /// <summary>
    /// Per-frame input and camera placement: updates the click and drag flags, rotates on right
    /// drag, eases toward the raw angles, places the camera behind the target, then integrates
    /// zoom. Zoom runs outside the target check, so the wheel keeps changing distance even in pilot
    /// mode.
    /// </summary>
    public virtual void  Update () {
        camera_w = ((Component)(this)).camera.pixelWidth;
        camera_h = ((Component)(this)).camera.pixelHeight;
        // Follows the player's ship whenever one exists; without a ship and without an earlier
        // target, the orbit branch below is skipped.
        if (((Object)(GLOBAL_VARS.PLAYER_ship))) target = GLOBAL_VARS.PLAYER_ship.transform;
        // Orbit mode applies only outside pilot mode; in pilot mode the else branch copies the
        // target's pose instead.
        if (((Object)(target)) && !(GLOBAL_VARS.PLAYER_pilot_mode)) {
            if (Input.GetMouseButtonDown(0)) {
                // Presses within 16 pixels of the right screen edge do not start a left click, so
                // they cannot start a drag or a box selection.
                if (!(Input.mousePosition.x>=(Screen.width - 16))) {
                    mouseClicked_left = true;
                    mousedrag_posx = Input.mousePosition.x;
                    mousedrag_posy = Input.mousePosition.y;
                }
            }
            // Releasing clears both flags; OnGUI then sees an unclicked state with band_box_state
            // still set, and that is what resolves a selection.
            if (Input.GetMouseButtonUp(0)) {
                mouseClicked_left = false;
                mouseClicked_left_drag = false;
            }
            if (Input.GetMouseButtonDown(1)) {
                mouseClicked_right = true;
            }
            if (Input.GetMouseButtonUp(1)) {
                mouseClicked_right = false;
            }
            // Drag test: more than 10 pixels from the press point on either axis. For example, a
            // press at (100,100) with the cursor at (111,100) counts as a drag, while (110,100)
            // does not.
            if (((mousedrag_posx>(Input.mousePosition.x + 10)) || (mousedrag_posx<(Input.mousePosition.x - 10))) || ((mousedrag_posy>(Input.mousePosition.y + 10)) || !(mousedrag_posy>=(Input.mousePosition.y - 10)))) {
                mouseClicked_left_drag = true;
            }
            else {
                mouseClicked_left_drag = false;
            }
            if (mouseClicked_right) {
                // Rotation is ignored while the cursor is within 110 pixels of the bottom of the
                // screen (input y runs upward from the bottom).
                if (!(Input.mousePosition.y<=110)) {
                    x = x + Input.GetAxis("Mouse X")*rotate_x_speed;
                    y = y - Input.GetAxis("Mouse Y")*rotate_y_speed;
                    // Only pitch is clamped; yaw accumulates without limit.
                    y = ClampAngle(y, minimum_y_limit, maximum_y_limit);
                }
            }
            // Exponential easing: with smooth_x at 0, x at 11 and smooth_speed 1.1, the result is
            // 0 - (0 - 11)/1.1 = 10, so about 91% of the gap closes in one frame.
            smooth_x = smooth_x - ((smooth_x - x)/smooth_speed);
            smooth_y = smooth_y - ((smooth_y - y)/smooth_speed);
            // Both eased angles are negated before the rotation is built, so positive mouse motion
            // turns the view the opposite way to a direct Euler mapping.
            Quaternion rotation = Quaternion.Euler(smooth_y*-1, smooth_x*-1, (float)(0));
            // The offset (0,0,-distance) is rotated into world space and added to the target
            // position, which puts the camera distance units behind the target along its own view
            // direction, facing the target.
            Vector3 position = rotation*new Vector3((float)(0), (float)(0), -distance) + target.position;
            ((Component)(this)).transform.rotation = rotation;
            ((Component)(this)).transform.position = position;
            // Publishes the camera position for other scripts.
            GLOBAL_VARS.CAM_position = position;
        }
        else if (GLOBAL_VARS.PLAYER_pilot_mode) {
            ((Component)(this)).transform.position = ((Component)(target)).transform.position;
            ((Component)(this)).transform.rotation = ((Component)(target)).transform.rotation;
        }
        // Zoom step grows with distance: at distance 750 it is 750/75000*4500 = 45, and at the
        // 75000 cap it is 4500, so the wheel feels similar at every range.
        zoom_speed = distance/max_distance*1500*3;
        // A negative wheel value (scrolling toward the user) adds to the velocity and zooms out; a
        // positive one zooms in.
        if (!(Input.GetAxis("Mouse ScrollWheel")>=0)) {
            distance_set = distance_set + zoom_speed;
        }
        if (!(Input.GetAxis("Mouse ScrollWheel")<=0)) {
            distance_set = distance_set - zoom_speed;
        }
        // Damping happens after the wheel input, so one notch contributes 0.8 of the step in its
        // own frame and less in each later frame.
        distance_set = distance_set*0.8f;
        distance = distance + distance_set;
        // Clamping only limits distance; distance_set keeps its value, so a push against a limit
        // decays away over the next frames.
        if (!(distance<=max_distance)) {
            distance = max_distance;
        }
        if (!(distance>=min_distance)) {
            distance = min_distance;
        }
    }
    /// <summary>
    /// Wraps an angle by at most one turn when it lies outside ±360, then clamps it to [min,max].
    /// For example, -370 becomes -10 and stays there within ±80, while 100 becomes 80.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max) {
        if (!(angle>=-360)) {
            angle = angle + 360;
        }
        if (!(angle<=360)) {
            angle = angle - 360;
        }
        return (float)(Mathf.Clamp(angle, min, max));
    }
    /// <summary>
    /// Draws the in-game HUD in the "game" scene. Everything below is drawn only while distance is
    /// under 2000: the selected target, the target under the mouse, the box-selected list and the
    /// selection box itself, with the sensor icons added once distance is over 150.
    /// </summary>
    public virtual void  OnGUI () {
        float dist;
        GUIStyle style;
        string target_distance_text;
        float ru_value;
        float ru_value_max;
        int per;
        float health;
        float health_max;
        int per2;
        string mo_target_distance_text;
        int z;
        GUIStyle style2;
        GameObject target_obj;
        string entry;
        string[] p;
        if ((Application.loadedLevelName==("game"))) {
            GUI.skin = customSkin;
            dist = 0;
            // Shared label style, also passed to the sensor name labels further down.
            style = new GUIStyle(GUI.skin.label);
            style.fontSize = (int)(12);
            style.alignment = TextAnchor.MiddleLeft;
            // The whole overlay, including box selection, works only below a zoom distance of
            // 2000.
            if (!(distance>=2000)) {
                if (((Object)(GLOBAL_VARS.TARGET)) && GLOBAL_VARS.TARGET_overlay) {
                    // The world position is projected to the screen and stored globally; z is the
                    // depth in front of the camera, and z <= 0 means the target is behind it and
                    // is not drawn.
                    GLOBAL_VARS.TARGET_gui_position = ((Component)(this)).camera.WorldToScreenPoint(GLOBAL_VARS.TARGET.transform.position);
                    if (!(GLOBAL_VARS.TARGET_gui_position.z<=0)) {
                        // The distance value is converted to an integer before " KM" is appended.
                        target_distance_text = (string)(Runtime.RuntimeServices.op_Addition((object)(UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_target_distance)), " KM"));
                        // GUI y runs down from the top while screen y runs up, so y is flipped
                        // with camera_h; the 100x100 box is centred on the target.
                        GUI.Label(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y - 50, (float)(100), (float)(40)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(GLOBAL_VARS.TARGET_name, "\n("), GLOBAL_VARS.TARGET_type), ")"));
                        GUI.Label(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y + 30, (float)(100), (float)(20)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<color=green>", target_distance_text), "</color>"));
                        GUI.DrawTexture(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y - 50, (float)(100), (float)(100)), targeter_box);
                        if ((GLOBAL_VARS.TARGET_type==("Asteroid"))) {
                            ru_value = ((SCRIPT_asteroid)GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_RUvalue;
                            ru_value_max = ((SCRIPT_asteroid)GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_RUvalue_max;
                            // The remaining share, as a percentage, is used directly as the bar
                            // width in pixels; for example, 30 of 120 gives a bar 25 pixels wide.
                            // Only negative values are clamped.
                            per = (int)((ru_value/ru_value_max)*100);
                            if (per<0) {
                                per = 0;
                            }
                            GUI.DrawTexture(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y + 53, (float)(per), (float)(10)), health_box);
                        }
                        if ((GLOBAL_VARS.TARGET_type==("Pirate"))) {
                            health = ((SCRIPT_pirate_ship)GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_health;
                            health_max = ((SCRIPT_pirate_ship)GLOBAL_VARS.TARGET.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_health_max;
                            per2 = (int)((health/health_max)*100);
                            if (per2<0) {
                                per2 = 0;
                            }
                            GUI.DrawTexture(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y + 53, (float)(per2), (float)(10)), health_box);
                        }
                        // The Dock button appears only for a Station within lock range, and not
                        // while GLOBAL_GUI.faderin is set.
                        dist = Vector3.Distance(GLOBAL_VARS.PLAYER_ship.transform.position, GLOBAL_VARS.TARGET.transform.position);
                        if (!(dist>GLOBAL_VARS.SHIP_lock_range)) {
                            if ((GLOBAL_VARS.TARGET_type==("Station"))) {
                                if (!(GLOBAL_GUI.faderin)) {
                                    if (GUI.Button(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y + 50, (float)(100), (float)(33)), "DOCK SHIP")) {
                                        GLOBAL_VARS.dockShip();
                                    }
                                }
                            }
                        }
                        // The Warp button uses the same range test and position as Dock; a target
                        // has one type, so at most one of the two buttons shows.
                        dist = Vector3.Distance(GLOBAL_VARS.PLAYER_ship.transform.position, GLOBAL_VARS.TARGET.transform.position);
                        if (!(dist>GLOBAL_VARS.SHIP_lock_range)) {
                            if ((GLOBAL_VARS.TARGET_type==("Warp Gate"))) {
                                if (GUI.Button(new Rect(GLOBAL_VARS.TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.TARGET_gui_position.y + 50, (float)(100), (float)(33)), "WARP SHIP")) {
                                    GLOBAL_VARS.warpShip();
                                }
                            }
                        }
                    }
                }
                // The target under the mouse is drawn only when it is not also the selected
                // target, so the two markers never stack.
                if (((Object)(GLOBAL_VARS.MO_TARGET)) && ((Object)GLOBAL_VARS.MO_TARGET)!=((Object)(GLOBAL_VARS.TARGET))) {
                    GLOBAL_VARS.MO_TARGET_gui_position = ((Component)(this)).camera.WorldToScreenPoint(GLOBAL_VARS.MO_TARGET.transform.position);
                    if (!(GLOBAL_VARS.MO_TARGET_gui_position.z<=0)) {
                        mo_target_distance_text = (string)(Runtime.RuntimeServices.op_Addition((object)(UnityBuiltins.parseInt(GLOBAL_VARS.SHIP_mo_target_distance)), " KM"));
                        GUI.DrawTexture(new Rect(GLOBAL_VARS.MO_TARGET_gui_position.x - 50, camera_h - GLOBAL_VARS.MO_TARGET_gui_position.y - 50, (float)(100), (float)(100)), mo_targeter_box);
                        // Each label is drawn twice, a black copy first and the coloured copy 1
                        // pixel up and left, which gives the text a drop shadow.
                        GUI.Label(new Rect(GLOBAL_VARS.MO_TARGET_gui_position.x - 71, camera_h - GLOBAL_VARS.MO_TARGET_gui_position.y + 18, (float)(140), (float)(30)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='9'><color=black>", GLOBAL_VARS.MO_TARGET_name), "</color></size>"));
                        GUI.Label(new Rect(GLOBAL_VARS.MO_TARGET_gui_position.x - 70, camera_h - GLOBAL_VARS.MO_TARGET_gui_position.y + 17, (float)(140), (float)(30)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='9'><color=white>", GLOBAL_VARS.MO_TARGET_name), "</color></size>"));
                        GUI.Label(new Rect(GLOBAL_VARS.MO_TARGET_gui_position.x - 71, camera_h - GLOBAL_VARS.MO_TARGET_gui_position.y + 31, (float)(140), (float)(40)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='12'><color=black>", mo_target_distance_text), "</color></size>"));
                        GUI.Label(new Rect(GLOBAL_VARS.MO_TARGET_gui_position.x - 70, camera_h - GLOBAL_VARS.MO_TARGET_gui_position.y + 30, (float)(140), (float)(40)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='12'><color=grey>", mo_target_distance_text), "</color></size>"));
                    }
                }
                // z walks ALL_TARGETS_name in step with ALL_TARGETS; the two lists are filled in
                // the same order below, so entries at the same index belong together.
                z = 0;
                style2 = new GUIStyle(GUI.skin.label);
                style2.fontSize = (int)(7);
                style2.alignment = TextAnchor.UpperLeft;
                // Marks every box-selected object that is still present and in front of the camera
                // with a small icon and its name.
                for (System.Collections.IEnumerator iterator = UnityRuntimeServices.GetEnumerator(GLOBAL_VARS.ALL_TARGETS); iterator.MoveNext(); ) {
                    object iterator2 = iterator.Current;
                    target_obj = ((iterator2 is GameObject) ? (GameObject)iterator2 : (GameObject)Runtime.RuntimeServices.Coerce(iterator2, typeof(GameObject)));
                    // Objects destroyed since selection are skipped, but z still advances, so
                    // later names stay matched to their objects.
                    if (((Object)(target_obj))) {
                        gui_cord = ((Component)(this)).camera.WorldToScreenPoint(target_obj.transform.position);
                        UnityRuntimeServices.Update(iterator, target_obj);
                        if (!(gui_cord.z<=0)) {
                            GUI.DrawTexture(new Rect(gui_cord.x, camera_h - gui_cord.y, (float)(9), (float)(9)), band_box_target);
                            entry = ((object)GLOBAL_VARS.ALL_TARGETS_name[z]).ToString();
                            // Each name entry is "name,type,id,sprite" as built below; only the
                            // first field is shown.
                            p = entry.Split(new char[]{",".ToCharArray()[0]});
                            GUI.Label(new Rect(gui_cord.x + 15, camera_h - gui_cord.y - 4, (float)(200), (float)(20)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<color=grey>", p[0]), "</color>"), style2);
                        }
                    }
                    z++;
                }
                //click and drag box
                if (mouseClicked_left) {
                    if (mouseClicked_left_drag) {
                        if (!(band_box_state)) {
                            start_corner_x = (int)(Input.mousePosition.x);
                            start_corner_y = (int)(Screen.height - Input.mousePosition.y);
                            band_box_state = true;
                        }
                    }
                }
                if (mouseClicked_left) {
                    if (mouseClicked_left_drag) {
                        if (band_box_state) {
                            // The box runs from the start corner to the cursor and can have
                            // negative width or height while dragging left or upward.
                            selection_box = new Rect(start_corner_x, start_corner_y, Input.mousePosition.x - start_corner_x, Screen.height - Input.mousePosition.y - start_corner_y);
                            GUI.DrawTexture(new Rect(selection_box), band_box_image);
                        }
                    }
                }
                // On release after a drag, the previous selection is replaced. A plain click
                // without a drag never sets band_box_state, so it leaves the lists as they were.
                if (!mouseClicked_left) {
                    if (band_box_state) {
                        GLOBAL_VARS.ALL_TARGETS.Clear();
                        GLOBAL_VARS.ALL_TARGETS_name.Clear();
                        float max_x = Input.mousePosition.x;
                        float max_y = Screen.height - Input.mousePosition.y;
                        int min;
                        // Swaps corners so the box has non-negative size; for example, a start of
                        // (300,200) and a release at (100,50) give a box at (100,50) that is 200
                        // wide and 150 high.
                        if (!(max_x>=start_corner_x)) {
                            min = (int)(start_corner_x);
                            start_corner_x = (int)(max_x);
                            max_x = (float)(min);
                        }
                        if (!(max_y>=start_corner_y)) {
                            min = (int)(start_corner_y);
                            start_corner_y = (int)(max_y);
                            max_y = (float)(min);
                        }
                        // The box is rebuilt from the normalised corners because Rect.Contains
                        // below is used on it.
                        selection_box = new Rect((float)(start_corner_x), (float)(start_corner_y), (float)(max_x - start_corner_x), (float)(max_y - start_corner_y));
                        //CRATES
                        GameObject[] barget = GameObject.FindGameObjectsWithTag((string)("CRATE"));
                        int i = 0;
                        GameObject[] tmp = barget;
                        for (int tmp_len = tmp.Length; i<tmp_len; i++) {
                            Vector3 screen_Pos = ((Component)(this)).camera.WorldToScreenPoint(tmp[i].transform.position);
                            if (!(screen_Pos.z<=0)) {
                                if (selection_box.Contains((Vector2)(new Vector2(screen_Pos.x, Screen.height - screen_Pos.y)))) {
                                    SCRIPT_crate c1 = (SCRIPT_crate)tmp[i].GetComponent(typeof(SCRIPT_crate));
                                    GLOBAL_VARS.ALL_TARGETS.push(tmp[i]);
                                    // The object and its comma-joined description are pushed
                                    // together, which keeps the two lists index-aligned for the
                                    // drawing loop above.
                                    GLOBAL_VARS.ALL_TARGETS_name.push(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(c1.CRATE_name, ","), c1.CRATE_type), ","), (object)(c1.CRATE_id)), ","), (object)(c1.CRATE_sprite)));
                                }
                            }
                        }
                        //STATIONS
                        GameObject[] barget2 = GameObject.FindGameObjectsWithTag((string)("STATION"));
                        int i2 = 0;
                        GameObject[] tmp2 = barget2;
                        for (int tmp2_len = tmp2.Length; i2<tmp2_len; i2++) {
                            Vector3 screen_Pos2 = ((Component)(this)).camera.WorldToScreenPoint(tmp2[i2].transform.position);
                            if (!(screen_Pos2.z<=0)) {
                                if (selection_box.Contains((Vector2)(new Vector2(screen_Pos2.x, Screen.height - screen_Pos2.y)))) {
                                    SCRIPT_station c2 = (SCRIPT_station)tmp2[i2].GetComponent(typeof(SCRIPT_station));
                                    GLOBAL_VARS.ALL_TARGETS.push(tmp2[i2]);
                                    GLOBAL_VARS.ALL_TARGETS_name.push(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(c2.STATION_name, ","), c2.STATION_type), ","), (object)(c2.STATION_id)), ","), (object)(c2.STATION_sprite)));
                                }
                            }
                        }
                        //WARPGATES
                        GameObject[] barget3 = GameObject.FindGameObjectsWithTag((string)("WARPGATE"));
                        int i3 = 0;
                        GameObject[] tmp3 = barget3;
                        for (int tmp3_len = tmp3.Length; i3<tmp3_len; i3++) {
                            Vector3 screen_Pos3 = ((Component)(this)).camera.WorldToScreenPoint(tmp3[i3].transform.position);
                            if (!(screen_Pos3.z<=0)) {
                                if (selection_box.Contains((Vector2)(new Vector2(screen_Pos3.x, Screen.height - screen_Pos3.y)))) {
                                    SCRIPT_warpgate c3 = (SCRIPT_warpgate)tmp3[i3].GetComponent(typeof(SCRIPT_warpgate));
                                    GLOBAL_VARS.ALL_TARGETS.push(tmp3[i3]);
                                    // Warp gate entries get the fixed type text "Warp Gate" in
                                    // place of a type field.
                                    GLOBAL_VARS.ALL_TARGETS_name.push(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(c3.WARPGATE_name, ",Warp Gate,"), (object)(c3.WARPGATE_id)), ","), (object)(c3.WARPGATE_sprite)));
                                }
                            }
                        }
                        //PIRATES
                        GameObject[] barget4 = GameObject.FindGameObjectsWithTag((string)("PIRATE"));
                        int i4 = 0;
                        GameObject[] tmp4 = barget4;
                        for (int tmp4_len = tmp4.Length; i4<tmp4_len; i4++) {
                            Vector3 screen_Pos4 = ((Component)(this)).camera.WorldToScreenPoint(tmp4[i4].transform.position);
                            if (!(screen_Pos4.z<=0)) {
                                if (selection_box.Contains((Vector2)(new Vector2(screen_Pos4.x, Screen.height - screen_Pos4.y)))) {
                                    SCRIPT_pirate_ship c4 = (SCRIPT_pirate_ship)tmp4[i4].GetComponent(typeof(SCRIPT_pirate_ship));
                                    GLOBAL_VARS.ALL_TARGETS.push(tmp4[i4]);
                                    GLOBAL_VARS.ALL_TARGETS_name.push(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(c4.SHIP_name, ","), c4.SHIP_type), ","), (object)(c4.SHIP_id)), ","), (object)(c4.SHIP_sprite)));
                                }
                            }
                        }
                        //ASTEROIDS
                        GameObject[] barget5 = GameObject.FindGameObjectsWithTag((string)("ASTEROID"));
                        int i5 = 0;
                        GameObject[] tmp5 = barget5;
                        for (int tmp5_len = tmp5.Length; i5<tmp5_len; i5++) {
                            Vector3 screen_Pos5 = ((Component)(this)).camera.WorldToScreenPoint(tmp5[i5].transform.position);
                            if (!(screen_Pos5.z<=0)) {
                                if (selection_box.Contains((Vector2)(new Vector2(screen_Pos5.x, Screen.height - screen_Pos5.y)))) {
                                    SCRIPT_asteroid c5 = (SCRIPT_asteroid)tmp5[i5].GetComponent(typeof(SCRIPT_asteroid));
                                    GLOBAL_VARS.ALL_TARGETS.push(tmp5[i5]);
                                    GLOBAL_VARS.ALL_TARGETS_name.push(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(c5.ASTEROID_name, ","), c5.ASTEROID_type), ","), (object)(c5.ASTEROID_id)), ","), (object)(c5.ASTEROID_sprite)));
                                }
                            }
                        }
                        // Clearing the flag ends this selection so the next drag records a new
                        // start corner.
                        band_box_state = false;
                    }
                }
                // Sensor view: between distances of 150 and 2000 (the outer 2000 check still
                // applies), it shows clickable icons for stations, warp gates, pirates and
                // asteroids, but not crates, using the second skin.
                if (((Object)(GLOBAL_VARS.PLAYER_ship)) && !(distance<=150)) {
                    GUI.skin = customSkin2;
                    target = GLOBAL_VARS.PLAYER_ship.transform;
                    // Reused for each tag query in the sensor view below.
                    GameObject[] barget = null;
                    //STATIONS
                    barget = GameObject.FindGameObjectsWithTag((string)("STATION"));
                    int i6 = 0;
                    GameObject[] tmp39 = barget;
                    for (int tmp39_len = tmp39.Length; i6<tmp39_len; i6++) {
                        Vector3 selected_station_gui_cord = ((Component)(this)).camera.WorldToScreenPoint(tmp39[i6].transform.position);
                        if (!(selected_station_gui_cord.z<=0)) {
                            // An invisible 32-pixel button is drawn under each icon; clicking it
                            // copies the station's identity into the GLOBAL_VARS target fields,
                            // which the target overlay reads in later passes.
                            if (GUI.Button(new Rect(selected_station_gui_cord.x - 16, Screen.height - selected_station_gui_cord.y - 16, (float)(32), (float)(32)), blank)) {
                                GLOBAL_VARS.TARGET = tmp39[i6];
                                GLOBAL_VARS.TARGET_name = ((SCRIPT_station)tmp39[i6].GetComponent(typeof(SCRIPT_station))).STATION_name;
                                GLOBAL_VARS.TARGET_type = "Station";
                                GLOBAL_VARS.TARGET_id = ((SCRIPT_station)tmp39[i6].GetComponent(typeof(SCRIPT_station))).STATION_id;
                                GLOBAL_VARS.TARGET_sprite = ((SCRIPT_station)tmp39[i6].GetComponent(typeof(SCRIPT_station))).STATION_sprite;
                                // The click sound plays only when sound effects are on.
                                if (GLOBAL_MUSIC.sound_fx_state) {
                                    GLOBAL_GUI.mouse_click_sound.Play();
                                }
                            }
                            // The icon texture is drawn after the button, so it appears on top
                            // while the button still catches the click.
                            GUI.DrawTexture(new Rect(selected_station_gui_cord.x - 16, Screen.height - selected_station_gui_cord.y - 16, (float)(32), (float)(32)), sensors_station);
                            // A black copy offset by 2 pixels sits under the coloured name to form
                            // a shadow.
                            GUI.Label(new Rect(selected_station_gui_cord.x + 22, Screen.height - selected_station_gui_cord.y - 16 + 2, (float)(200), (float)(32)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='12'><color='#000000ff'>", ((SCRIPT_station)tmp39[i6].GetComponent(typeof(SCRIPT_station))).STATION_name), "</color></size>"), style);
                            GUI.Label(new Rect(selected_station_gui_cord.x + 20, Screen.height - selected_station_gui_cord.y - 16, (float)(200), (float)(32)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='12'><color='#33FFFFff'>", ((SCRIPT_station)tmp39[i6].GetComponent(typeof(SCRIPT_station))).STATION_name), "</color></size>"), style);
                        }
                    }
                    //WARPGATES
                    barget = GameObject.FindGameObjectsWithTag((string)("WARPGATE"));
                    int i7 = 0;
                    GameObject[] tmp40 = barget;
                    for (int tmp40_len = tmp40.Length; i7<tmp40_len; i7++) {
                        Vector3 selected_warpgate_gui_cord = ((Component)(this)).camera.WorldToScreenPoint(tmp40[i7].transform.position);
                        if (!(selected_warpgate_gui_cord.z<=0)) {
                            if (GUI.Button(new Rect(selected_warpgate_gui_cord.x - 16, Screen.height - selected_warpgate_gui_cord.y - 16, (float)(32), (float)(32)), blank)) {
                                GLOBAL_VARS.TARGET = tmp40[i7];
                                GLOBAL_VARS.TARGET_name = ((SCRIPT_warpgate)tmp40[i7].GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_name;
                                // Unlike stations, warp gates take their type from the component
                                // instead of a fixed string; the Warp button in the overlay shows
                                // only when that value is exactly "Warp Gate".
                                GLOBAL_VARS.TARGET_type = ((SCRIPT_warpgate)tmp40[i7].GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_type;
                                GLOBAL_VARS.TARGET_id = ((SCRIPT_warpgate)tmp40[i7].GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_id;
                                GLOBAL_VARS.TARGET_sprite = ((SCRIPT_warpgate)tmp40[i7].GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_sprite;
                                if (GLOBAL_MUSIC.sound_fx_state) {
                                    GLOBAL_GUI.mouse_click_sound.Play();
                                }
                            }
                            GUI.DrawTexture(new Rect(selected_warpgate_gui_cord.x - 16, Screen.height - selected_warpgate_gui_cord.y - 16, (float)(32), (float)(32)), sensors_gate);
                            GUI.Label(new Rect(selected_warpgate_gui_cord.x + 22, Screen.height - selected_warpgate_gui_cord.y - 16 + 2, (float)(200), (float)(32)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='12'><color='#000000ff'>", ((SCRIPT_warpgate)tmp40[i7].GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_name), "</color></size>"), style);
                            GUI.Label(new Rect(selected_warpgate_gui_cord.x + 20, Screen.height - selected_warpgate_gui_cord.y - 16, (float)(200), (float)(32)), Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("<size='12'><color='#CC66FFff'>", ((SCRIPT_warpgate)tmp40[i7].GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_name), "</color></size>"), style);
                        }
                    }
                    //PIRATES
                    barget = GameObject.FindGameObjectsWithTag((string)("PIRATE"));
                    int i8 = 0;
                    GameObject[] tmp41 = barget;
                    for (int tmp41_len = tmp41.Length; i8<tmp41_len; i8++) {
                        Vector3 selected_pirate_gui_cord = ((Component)(this)).camera.WorldToScreenPoint(tmp41[i8].transform.position);
                        if (!(selected_pirate_gui_cord.z<=0)) {
                            // Pirates and asteroids use smaller 16-pixel hit areas and icons, with
                            // no name label.
                            if (GUI.Button(new Rect(selected_pirate_gui_cord.x - 8, Screen.height - selected_pirate_gui_cord.y - 8, (float)(16), (float)(16)), blank)) {
                                GLOBAL_VARS.TARGET = tmp41[i8];
                                GLOBAL_VARS.TARGET_name = ((SCRIPT_pirate_ship)tmp41[i8].GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_name;
                                GLOBAL_VARS.TARGET_type = ((SCRIPT_pirate_ship)tmp41[i8].GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_type;
                                GLOBAL_VARS.TARGET_id = ((SCRIPT_pirate_ship)tmp41[i8].GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_id;
                                GLOBAL_VARS.TARGET_sprite = ((SCRIPT_pirate_ship)tmp41[i8].GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_sprite;
                                if (GLOBAL_MUSIC.sound_fx_state) {
                                    GLOBAL_GUI.mouse_click_sound.Play();
                                }
                            }
                            GUI.DrawTexture(new Rect(selected_pirate_gui_cord.x - 8, Screen.height - selected_pirate_gui_cord.y - 8, (float)(16), (float)(16)), sensors_pirate);
                        }
                    }
                    barget = GameObject.FindGameObjectsWithTag((string)("ASTEROID"));
                    int i9 = 0;
                    GameObject[] tmp42 = barget;
                    for (int tmp42_len = tmp42.Length; i9<tmp42_len; i9++) {
                        Vector3 selected_asteroid_gui_cord = ((Component)(this)).camera.WorldToScreenPoint(tmp42[i9].transform.position);
                        if (!(selected_asteroid_gui_cord.z<=0)) {
                            if (GUI.Button(new Rect(selected_asteroid_gui_cord.x - 8, Screen.height - selected_asteroid_gui_cord.y - 8, (float)(16), (float)(16)), blank)) {
                                GLOBAL_VARS.TARGET = tmp42[i9];
                                GLOBAL_VARS.TARGET_name = ((SCRIPT_asteroid)tmp42[i9].GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_name;
                                GLOBAL_VARS.TARGET_type = ((SCRIPT_asteroid)tmp42[i9].GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_type;
                                GLOBAL_VARS.TARGET_id = ((SCRIPT_asteroid)tmp42[i9].GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_id;
                                GLOBAL_VARS.TARGET_sprite = ((SCRIPT_asteroid)tmp42[i9].GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_sprite;
                                if (GLOBAL_MUSIC.sound_fx_state) {
                                    GLOBAL_GUI.mouse_click_sound.Play();
                                }
                            }
                            GUI.DrawTexture(new Rect(selected_asteroid_gui_cord.x - 8, Screen.height - selected_asteroid_gui_cord.y - 8, (float)(16), (float)(16)), sensors_asteroid);
                        }
                    }
                    // The player marker is drawn last, so it sits above the other icons; target
                    // was set to the player ship a few lines up.
                    Vector3 player_gui_cord = ((Component)(this)).camera.WorldToScreenPoint(((Component)(target)).transform.position);
                    GUI.DrawTexture(new Rect(player_gui_cord.x - 16, Screen.height - player_gui_cord.y - 16, (float)(32), (float)(32)), sensors_you);
                    // Restores the main skin so later GUI drawing is not left using the sensor
                    // skin.
                    GUI.skin = customSkin;
                }
            }
        }
    }
    public virtual void  Main () {
    }
}
