/*
 * checkAchievements turns the running stat counters and the game's win settings into one-time
 * medals. It splits the dash-separated STATS_achievements string into one "0"/"1" slot per medal.
 * Each slot still holding "0" whose condition is now met is set to "1" and queues a popup (title,
 * description, sprite 127). It also sends a KONG_API.send event with value 1. Only if some slot
 * changed is the string rebuilt from slots 0 to 19 and STATS_Total_badges recounted, so once a
 * slot holds "1" later calls skip it.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityScript.Lang;

public partial class GLOBAL_VARS : MonoBehaviour
{
    /// <summary>
    /// Meant to be called again and again as stats grow; each call awards every medal whose
    /// condition is met at that moment, so one call can queue several popups. Slots 0 to 16 are
    /// always indexed, and slots 17 to 19 are read when a medal is awarded, so STATS_achievements
    /// must split into at least 20 pieces or an IndexOutOfRangeException is thrown.
    /// </summary>
    public static void checkAchievements()
    {
        // "-"[0] is the char '-', so "0-1-0-..." splits into one string per medal. A slot is
        // treated as pending only when it is exactly "0"; any other text, including an empty piece
        // from "--", is neither awarded here nor counted as a badge.
        string[] medals = STATS_achievements.Split(new char[] { "-"[0] });
        // Set by any award and checked at the end, so an ordinary call that awards nothing leaves
        // STATS_achievements and STATS_Total_badges untouched.
        bool changed = false;
        // Medal 0 is tied to story progress rather than a counter: PLAYER_plot must have reached
        // 44 or more.
        if (medals[0] == "0" && PLAYER_plot >= 44)
        {
            medals[0] = "1";
            changed = true;
            // Each award pushes title, description and sprite in that order onto three separate
            // stacks; matching pushes keep the entries for one popup at the same depth in all
            // three.
            PU_pop_up_box_title.Push("Medal Awarded! Tutorial Completed.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            // The second argument to KONG_API.send is 1 for every medal in this method, a flag
            // rather than the stat's value.
            KONG_API.send("ACHIEVEMENT_0_tutorial", 1);
        }
        // Uses > 0, so the first mined rock is enough; compare with medal 3 below, where the same
        // counter needs more than 100.
        if (medals[1] == "0" && STATS_Total_rocks_mined > 0)
        {
            medals[1] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! First Rock Mined.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_1_first_rock_mined", 1);
        }
        if (medals[2] == "0" && STATS_Total_pirates_killed > 0)
        {
            medals[2] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! First Pirate Killed.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_2_first_pirate_killed", 1);
        }
        // Strictly greater: with STATS_Total_rocks_mined at 100 only medal 1 is earned, and medal
        // 3 needs 101.
        if (medals[3] == "0" && STATS_Total_rocks_mined > 100)
        {
            medals[3] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! x100 Rocks Mined.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_3_100_rocks_mined", 1);
        }
        // Also strict: 100 kills is not enough, 101 is, unlike the inclusive >= thresholds used
        // for credits and shots.
        if (medals[4] == "0" && STATS_Total_pirates_killed > 100)
        {
            medals[4] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! x100  Pirates Killed.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_4_100_pirate_killed", 1);
        }
        // Inclusive: exactly 50000 earned credits qualifies.
        if (medals[5] == "0" && STATS_Total_credits_earned >= 50000)
        {
            medals[5] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 50,000 Credits Earned.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_5_50k_credits", 1);
        }
        // Driven by a boolean flag rather than a counter, so it fires on the first call after
        // TMP_carrier_purchased becomes true.
        if (medals[6] == "0" && TMP_carrier_purchased)
        {
            medals[6] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! Carrier Purchased.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_6_carrier_purchased", 1);
        }
        if (medals[7] == "0" && STATS_Total_missiles_fired >= 1000)
        {
            medals[7] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 1000 Missiles Fired.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_7_1k_missiles", 1);
        }
        if (medals[8] == "0" && STATS_Total_laser_shots >= 5000)
        {
            medals[8] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 5000 Laser Fired.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_8_5k_lasers", 1);
        }
        if (medals[9] == "0" && STATS_Total_projectile_shots >= 5000)
        {
            medals[9] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 5000 Projectiles Fired.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_9_5k_projectiles", 1);
        }
        if (medals[10] == "0" && STATS_Total_mining_shots >= 10000)
        {
            medals[10] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 10000 Mining Lasers Fired.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_10_10k_mining_lasers", 1);
        }
        if (medals[11] == "0" && STATS_Total_commanders_destroyed >= 10)
        {
            medals[11] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 10 Officers Destroyed.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_11_10_bosses_killed", 1);
        }
        // Both counters must meet their thresholds in the same call; 50000 mining shots with 999
        // rocks mined does not award it.
        if (medals[12] == "0" && STATS_Total_mining_shots >= 50000 && STATS_Total_rocks_mined >= 1000)
        {
            medals[12] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! Super Miner.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_12_super_miner", 1);
        }
        if (medals[13] == "0" && STATS_Total_credits_earned >= 500000)
        {
            medals[13] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! 500,000 Credits Earned.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_13_500k_credits", 1);
        }
        // Strict like the other kill medals, so 1001 kills are needed.
        if (medals[14] == "0" && STATS_Total_pirates_killed > 1000)
        {
            medals[14] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! x1000  Pirates Killed.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>You have done well serving the Astrox Corporation. For your exemplary duty, in service of your debt, accept the award as a token of our continued commitment towards your financial rehabilitation.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_14_1000_pirate_killed", 1);
        }
        // An equality test against GENERATOR.number_of_systems, not >=. With 8 systems it fires
        // only when the highest commander destroyed is exactly 8.
        if (medals[15] == "0" && STATS_Highest_boss_commander_destroyed == GENERATOR.number_of_systems)
        {
            medals[15] = "1";
            changed = true;
            PU_pop_up_box_title.Push("Medal Awarded! Final Officer Killed.");
            // This description differs from the shared text used by medals 0 to 14.
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>Congrats! You have destroyed the Pirate leader. The Astrox system is safe for now. Enjoy the peace and quite you have brought to your fellow inmates.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_15_final_boss_killed", 1);
        }
        // The "Destroy" win needs three things at once: the last system's commander destroyed, at
        // least number_of_systems commanders destroyed in total, and genopt_game_win equal to
        // "Destroy". Because the block above runs first, medals 15 and 16 can both be queued in
        // the same call.
        if (medals[16] == "0" && STATS_Highest_boss_commander_destroyed == GENERATOR.number_of_systems && STATS_Total_commanders_destroyed >= GENERATOR.number_of_systems && GENERATOR.genopt_game_win == "Destroy")
        {
            medals[16] = "1";
            changed = true;
            PU_pop_up_box_title.Push("You have destroyed everything!.");
            PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>In a brief moment of glory, the Commanding Officer's ship explodes with a bright warm flash of victory! Well done prisoner. Your new home is safe at last.</size></color>");
            PU_pop_up_box_sprite.Push(127);
            KONG_API.send("ACHIEVEMENT_16_final_wingame", 1);
        }
        // Slot 16 is shared between the "Destroy" win above and the "Earn" win here; the two
        // genopt_game_win values exclude each other, so only one path can set it. The slot is
        // checked once on entry, and genopt_game_win_b can equal at most one of the four strings
        // below, so at most one inner branch runs.
        if (medals[16] == "0" && GENERATOR.genopt_game_win == "Earn")
        {
            // The target is stored as text in genopt_game_win_a and parsed on each check. For
            // example, "250000" with "Credits" awards once STATS_Total_credits_earned reaches
            // 250000.
            if (GENERATOR.genopt_game_win_b == "Credits" && STATS_Total_credits_earned >= UnityBuiltins.parseInt(GENERATOR.genopt_game_win_a))
            {
                medals[16] = "1";
                changed = true;
                PU_pop_up_box_title.Push("Your Debt has been paid!.");
                PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>Watching those last few credits tick by was almost surreal. If only you got to keep all those hard earn credits.</size></color>");
                PU_pop_up_box_sprite.Push(127);
                // Every win path sends the same ACHIEVEMENT_16 event, whichever condition was
                // used.
                KONG_API.send("ACHIEVEMENT_16_final_wingame", 1);
            }
            if (GENERATOR.genopt_game_win_b == "Kills" && STATS_Total_pirates_killed >= UnityBuiltins.parseInt(GENERATOR.genopt_game_win_a))
            {
                medals[16] = "1";
                changed = true;
                // RuntimeServices.op_Addition concatenates the strings here. A genopt_game_win_a
                // of "50" gives the title "You killed 50 Pirate Ships!", built from the raw text
                // rather than the parsed number.
                PU_pop_up_box_title.Push(RuntimeServices.op_Addition(RuntimeServices.op_Addition("You killed ", GENERATOR.genopt_game_win_a), " Pirate Ships!"));
                PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>It was only a matter of time before those pirate scum fell victim to your surpurb combat skills. I guess those fancy weapons helped a little.</size></color>");
                PU_pop_up_box_sprite.Push(127);
                KONG_API.send("ACHIEVEMENT_16_final_wingame", 1);
            }
            // "Boss Kills" compares STATS_Total_commanders_destroyed against the target, the same
            // counter used by medal 11.
            if (GENERATOR.genopt_game_win_b == "Boss Kills" && STATS_Total_commanders_destroyed >= UnityBuiltins.parseInt(GENERATOR.genopt_game_win_a))
            {
                medals[16] = "1";
                changed = true;
                PU_pop_up_box_title.Push(RuntimeServices.op_Addition(RuntimeServices.op_Addition("You killed ", GENERATOR.genopt_game_win_a), " Pirate Officers!"));
                PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>Only a true space ninja can pull that one off without a scratch. Well done, you are a true master of combat.</size></color>");
                PU_pop_up_box_sprite.Push(127);
                KONG_API.send("ACHIEVEMENT_16_final_wingame", 1);
            }
            // "Rocks Mined" is inclusive: a target of "500" is met at exactly 500 rocks.
            if (GENERATOR.genopt_game_win_b == "Rocks Mined" && STATS_Total_rocks_mined >= UnityBuiltins.parseInt(GENERATOR.genopt_game_win_a))
            {
                medals[16] = "1";
                changed = true;
                PU_pop_up_box_title.Push(RuntimeServices.op_Addition(RuntimeServices.op_Addition("You Mined ", GENERATOR.genopt_game_win_a), " Asteroids!"));
                PU_pop_up_box_desc.Push("<color='#FFFFFFff'><size='11'>One must wonder, all those countless hours of mining in the quite darkness of space. Surely you entertained yourself once or twice.</size></color>");
                PU_pop_up_box_sprite.Push(127);
                KONG_API.send("ACHIEVEMENT_16_final_wingame", 1);
            }
        }
        // The rewrite happens only after all checks, so one rebuild records every award made in
        // this call.
        if (changed)
        {
            // Rebuilds the string from fixed slots 0 to 19 joined by dashes, in four chunks of
            // five. Any pieces past index 19 in the old string are not written back. For example,
            // if only slots 0 and 1 hold "1", the result is "1-1-0-0-..." with twenty slots.
            STATS_achievements = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(medals[0], "-"), medals[1]), "-"), medals[2]), "-"), medals[3]), "-"), medals[4]);
            // Each later chunk starts with its own "-" so that it joins the previous chunk at the
            // slot boundary.
            STATS_achievements = RuntimeServices.op_Addition(STATS_achievements, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", medals[5]), "-"), medals[6]), "-"), medals[7]), "-"), medals[8]), "-"), medals[9]));
            STATS_achievements = RuntimeServices.op_Addition(STATS_achievements, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", medals[10]), "-"), medals[11]), "-"), medals[12]), "-"), medals[13]), "-"), medals[14]));
            // Slots 17 to 19 are copied through unchanged; no condition in this method sets them.
            STATS_achievements = RuntimeServices.op_Addition(STATS_achievements, RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", medals[15]), "-"), medals[16]), "-"), medals[17]), "-"), medals[18]), "-"), medals[19]));
            // The badge total is recounted from zero rather than incremented, so it always matches
            // the "1" slots in the medals array after this call.
            STATS_Total_badges = 0;
            // Counts over medals.Length, every piece produced by the split, not only the twenty
            // slots written back above.
            for (int i = 0; i < medals.Length; i++)
                if (medals[i] == "1")
                {
                    STATS_Total_badges++;
                }
        }
    }
}
