using UnityEngine;

[System.Serializable]
public class SCRIPT_station_dock : MonoBehaviour
{
    // Start: Need to center main camera on player until fuel/repairs are accounted for...
    public virtual void Start()
    {
        // Fader 
        GLOBAL_GUI.fader = false;
        // Move transform position of Station_dock to center of player_ship time..
        transform.position = GLOBAL_VARS.PLAYER_ship.transform.position;
        // Player SHIP_shield is repaired
        GLOBAL_VARS.SHIP_shield = GLOBAL_VARS.SHIP_shield_max;
        // Player SHIP_energy is repaired 
        GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy_max;
        // refuel: Account for GAME_auto_refuel---
        if (GLOBAL_VARS.GAME_auto_refuel)
        {
            // Fuel costs twice the station modifier per unit; SHIP_docked_with_id must index the
            // price table.
            float refuel_cost = System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]) * 2;
            float amount_missing_from_check = GLOBAL_VARS.SHIP_fuel_max - GLOBAL_VARS.SHIP_fuel;
            // Example: modifier 1.5 and 40 missing fuel gives 3 * 40 = 120 credits.
            float cost_calc = refuel_cost * amount_missing_from_check;
            // All or nothing: with too few credits no fuel is bought.
            if (GLOBAL_VARS.PLAYER_credits >= cost_calc)
            {
                GLOBAL_VARS.PLAYER_credits = System.Convert.ToSingle(GLOBAL_VARS.PLAYER_credits - cost_calc);
                GLOBAL_VARS.SHIP_fuel = GLOBAL_VARS.SHIP_fuel_max;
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
        // repair: Account for GAME_auto_repair---
        if (GLOBAL_VARS.GAME_auto_repair)
        {
            // Hull costs five times the modifier per point, checked after fuel so refuelling takes
            // credits first.
            float repair_cost = System.Convert.ToSingle(GLOBAL_VARS.DB_STATION_price_modifier[GLOBAL_VARS.SHIP_docked_with_id]) * 5;
            float amount_missing_from_check = GLOBAL_VARS.SHIP_hull_max - GLOBAL_VARS.SHIP_hull;
            float cost_calc = repair_cost * amount_missing_from_check;
            if (GLOBAL_VARS.PLAYER_credits >= cost_calc)
            {
                GLOBAL_VARS.PLAYER_credits = System.Convert.ToSingle(GLOBAL_VARS.PLAYER_credits - cost_calc);
                // Repair is also all or nothing.
                GLOBAL_VARS.SHIP_hull = GLOBAL_VARS.SHIP_hull_max;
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
    
    public virtual void Update()
    {
    }
    
    /// <summary>
    /// Lower-case onGUI is not a Unity message name, so Unity does not call this.
    /// </summary>
    public virtual void onGUI()
    {
    }
    
    public virtual void Main()
    {
    }
    
}
