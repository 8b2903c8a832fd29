/*
 * Spins a body about its own vertical axis each frame, orbits it around the world origin, and
 * makes it the selected target when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class SCRIPT_planet : MonoBehaviour
{
    public string PLANET_name;

    public string PLANET_type;

    public float PLANET_rotation_speed;

    public float PLANET_orbit_speed;

    public float PLANET_dist_to_sun;

    public SCRIPT_planet()
    {
        PLANET_name = "Jacelor";
        PLANET_type = "Planet";
        PLANET_rotation_speed = 0.2f;
    }

    public void Start()
    {
        PLANET_dist_to_sun = Vector3.Distance(transform.position, Vector3.zero);
        // Orbit speed in degrees per second falls with distance: at 10 units,
        // (100-10)/(10*10*0.01) = 90.
        PLANET_orbit_speed = (100 - PLANET_dist_to_sun)/(PLANET_dist_to_sun*PLANET_dist_to_sun*0.01f);
    }

    public void Update()
    {
        transform.Rotate(0, PLANET_rotation_speed, 0);
        transform.RotateAround(Vector3.zero, Vector3.up, PLANET_orbit_speed*Time.deltaTime);
    }

    public void OnMouseDown()
    {
        GLOBAL_VARS.TARGET = transform.gameObject;
        GLOBAL_VARS.TARGET_name = PLANET_name;
        GLOBAL_VARS.TARGET_type = PLANET_type;
    }

    public new void Main()
    {}
}
