/*
 * Builds a random galaxy of star systems, then turns one system at a time into live scene objects,
 * keeping all state in static fields. makeGalaxy names and prices every station and lays out each
 * system's stations, asteroid fields, special objects, arrival point, tint and galaxy position,
 * mostly as delimited strings in the per-system MAP_ arrays. It then calls connectWarpGates, which
 * adds two-way gate pairs and posts a pirate group at every gate. makeMap later splits one
 * system's strings and spawns the scene through the smaller make methods, after changeSkybox has
 * applied that system's colors. Start must have copied the inspector prefabs into the static
 * arrays, and Main must have filled station_shop and pirate_taunt, before the static methods run.
 * The remaining methods post jobs, news and price changes into GLOBAL_VARS lists, spawn NPC and
 * boss ships, and award upgraded modules.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class GENERATOR : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Inspector slots for the seven asteroid prefabs; Start copies them into GOBJ, where the index
	/// is the asteroid type that makeAsteroids instantiates and stores as ASTEROID_id.
	/// </summary>
	public UnityEngine.GameObject GOBJ_asteroid_0;

	public UnityEngine.GameObject GOBJ_asteroid_1;

	public UnityEngine.GameObject GOBJ_asteroid_2;

	public UnityEngine.GameObject GOBJ_asteroid_3;

	public UnityEngine.GameObject GOBJ_asteroid_4;

	public UnityEngine.GameObject GOBJ_asteroid_5;

	public UnityEngine.GameObject GOBJ_asteroid_6;

	/// <summary>
	/// Player ship prefabs; Start copies them into shipOBJ, which makeShip indexes with
	/// GLOBAL_VARS.SHIP_prefab_id.
	/// </summary>
	public UnityEngine.GameObject shipOBJ_SHIP_0;

	public UnityEngine.GameObject shipOBJ_SHIP_1;

	public UnityEngine.GameObject shipOBJ_SHIP_2;

	public UnityEngine.GameObject shipOBJ_SHIP_3;

	public UnityEngine.GameObject shipOBJ_SHIP_4;

	public UnityEngine.GameObject shipOBJ_SHIP_5;

	public UnityEngine.GameObject shipOBJ_SHIP_6;

	public UnityEngine.GameObject shipOBJ_SHIP_7;

	public UnityEngine.GameObject shipOBJ_SHIP_8;

	public UnityEngine.GameObject shipOBJ_SHIP_9;

	/// <summary>
	/// NPC ship prefabs copied into npc_shipOBJ; makeNpc reaches them through
	/// GLOBAL_VARS.DB_SHIP_npc_prefab_id rather than by ship type directly.
	/// </summary>
	public UnityEngine.GameObject npc_shipOBJ_SHIP_0;

	public UnityEngine.GameObject npc_shipOBJ_SHIP_1;

	public UnityEngine.GameObject npc_shipOBJ_SHIP_2;

	public UnityEngine.GameObject npc_shipOBJ_SHIP_3;

	public UnityEngine.GameObject npc_shipOBJ_SHIP_4;

	public UnityEngine.GameObject npc_shipOBJ_SHIP_5;

	/// <summary>
	/// Pirate ship prefabs copied into pirate_shipOBJ; makePirate and makeBoss reach them through
	/// GLOBAL_VARS.DB_SHIP_pirate_prefab_id.
	/// </summary>
	public UnityEngine.GameObject pirate_shipOBJ_SHIP_0;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_1;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_2;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_3;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_4;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_5;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_6;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_7;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_8;

	public UnityEngine.GameObject pirate_shipOBJ_SHIP_9;

	/// <summary>
	/// Station prefabs copied into stationOBJ; makeGalaxy rolls prefab ids from 0 to 4 for
	/// generated stations.
	/// </summary>
	public UnityEngine.GameObject stationOBJ_SHIP_0;

	public UnityEngine.GameObject stationOBJ_SHIP_1;

	public UnityEngine.GameObject stationOBJ_SHIP_2;

	public UnityEngine.GameObject stationOBJ_SHIP_3;

	public UnityEngine.GameObject stationOBJ_SHIP_4;

	public UnityEngine.GameObject stationOBJ_SHIP_5;

	/// <summary>
	/// Special prefabs: makeGalaxy places ids 0, 2 and 3 in every system, makeMapIcon uses id 1 as
	/// the galaxy map marker, and changeSkybox sets the color of the Light on id 3.
	/// </summary>
	public UnityEngine.GameObject specialOBJ_0;

	public UnityEngine.GameObject specialOBJ_1;

	public UnityEngine.GameObject specialOBJ_2;

	public UnityEngine.GameObject specialOBJ_3;

	/// <summary>
	/// The single warp gate prefab; every gate record written by connectWarpGates starts with id 0,
	/// which selects this slot.
	/// </summary>
	public UnityEngine.GameObject warpgateOBJ_0;

	/// <summary>
	/// Skybox material; changeSkybox writes its _Tint and then assigns it to RenderSettings.skybox.
	/// </summary>
	public UnityEngine.Material skyboxOBJ_0;

	/// <summary>
	/// Total station slots, number_of_systems times number_of_stations_per_map, set by makeGalaxy;
	/// it is held boxed as an object, so the station loop compares against it through
	/// RuntimeServices operators.
	/// </summary>
	[NonSerialized]
	public static object number_of_stations;

	/// <summary>
	/// Per-system tables, all indexed by system id and filled by makeGalaxy; MAP_id[s] holds s
	/// itself, so makeMapIcon can use the stored id to reach the other MAP_ entries.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_id = new UnityScript.Lang.Array();

	/// <summary>
	/// System names: two random syllables joined, with the first letter upper-cased.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_name = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, comma-separated station records "prefab:stationId:x:y:z"; stationId indexes the
	/// GLOBAL_VARS.DB_STATION_ tables, and makeJob reads field 1 of each record to pick a job
	/// station.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_stations = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, comma-separated asteroid fields "count:maxType:x:y:z:radius"; makeMap reads the
	/// fields in that order and hands them to makeAsteroids.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_asteroids = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, comma-separated pirate groups "count:level:x:y:z", one at each warp gate;
	/// makeGalaxy empties each entry and connectWarpGates appends to it.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_pirates = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, comma-separated "id:x:y:z" records of specialOBJ indexes; each system holds one
	/// id 0 and one id 3 at the origin plus one or more id 2 entries.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_special = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, comma-separated gate records
	/// "0:targetSystem:gateX:gateY:gateZ:destX:destY:destZ"; the destination is the position of the
	/// paired gate in the target system.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_warpgate = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, the "x:y:z" arrival point that makeMap parses into GLOBAL_VARS.SHIP_last_vector.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_start = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, "r,g,b,a" as decimal strings such as ".5,.4,.6,.5"; changeSkybox uses all four
	/// parts, makeMapIcon and makeSpecial only the first three.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_colors = new UnityScript.Lang.Array();

	/// <summary>
	/// Per system, the "x:y:z" position in the galaxy; makeMapIcon subtracts the current system's
	/// entry to place icons relative to it.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array MAP_galaxy_xyz = new UnityScript.Lang.Array();

	/// <summary>
	/// Static copies of the inspector prefabs, filled by Start so the static methods can
	/// instantiate them; each array's size matches the number of inspector slots in its group.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.GameObject[] GOBJ = new UnityEngine.GameObject[7];

	[NonSerialized]
	public static UnityEngine.GameObject[] shipOBJ = new UnityEngine.GameObject[10];

	[NonSerialized]
	public static UnityEngine.GameObject[] npc_shipOBJ = new UnityEngine.GameObject[6];

	[NonSerialized]
	public static UnityEngine.GameObject[] pirate_shipOBJ = new UnityEngine.GameObject[10];

	[NonSerialized]
	public static UnityEngine.GameObject[] stationOBJ = new UnityEngine.GameObject[6];

	[NonSerialized]
	public static UnityEngine.GameObject[] specialOBJ = new UnityEngine.GameObject[4];

	[NonSerialized]
	public static UnityEngine.GameObject[] warpgateOBJ = new UnityEngine.GameObject[1];

	[NonSerialized]
	public static UnityEngine.Material[] skyboxOBJ = new UnityEngine.Material[1];

	/// <summary>
	/// Six preset market lists of module ids, filled by Main; makeGalaxy copies entry 0 onto
	/// station slot 0.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array station_shop = new UnityScript.Lang.Array();

	/// <summary>
	/// Preset shipyard lists of ship ids, filled by Main.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array station_shipyard = new UnityScript.Lang.Array();

	/// <summary>
	/// Boss taunt lines filled by Main; makeBoss shows a random one in its popup.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array pirate_taunt = new UnityScript.Lang.Array();

	/// <summary>
	/// Galaxy size; makeGalaxy generates this many systems and passes the value to
	/// connectWarpGates.
	/// </summary>
	[NonSerialized]
	public static int number_of_systems = 10;

	/// <summary>
	/// Station budget per system: number_of_stations reserves this many slots per system, while
	/// makeGalaxy places between 1 and this value minus 1 per system (1 or 2 with the default 3).
	/// </summary>
	[NonSerialized]
	public static int number_of_stations_per_map = 3;

	/// <summary>
	/// When 1, makePirate spawns squads regardless of
	/// GLOBAL_VARS.STATS_Highest_boss_commander_destroyed.
	/// </summary>
	[NonSerialized]
	public static int genopt_pirate_respawn;

	[NonSerialized]
	public static int genopt_pirate_spawn_rate = 3;

	[NonSerialized]
	public static int genopt_pirate_count = 1;

	[NonSerialized]
	public static int genopt_pirate_strength = 1;

	[NonSerialized]
	public static int genopt_pirate_speed = 1;

	/// <summary>
	/// Scales asteroid fields: makeGalaxy rolls 1 to 3×value−1 fields per system and 3 to 5×value−1
	/// rocks per field; the default 2 gives 1 to 5 fields of 3 to 9 rocks.
	/// </summary>
	[NonSerialized]
	public static int genopt_rocks_count = 2;

	[NonSerialized]
	public static int genopt_rocks_size = 2;

	/// <summary>
	/// Lowest maxType a field can roll in makeGalaxy; in makeAsteroids each point also adds ten to
	/// the roll that promotes a rock to its field's maxType.
	/// </summary>
	[NonSerialized]
	public static int genopt_rocks_rarity = 1;

	/// <summary>
	/// Width of the random price modifier around 1.0: value p gives a range of 1 − 0.1p to 1 +
	/// 0.1p, and results below 0.5 are raised to 0.5.
	/// </summary>
	[NonSerialized]
	public static int genopt_stations_prices = 1;

	/// <summary>
	/// Raises the chance that a generated shipyard lists each ship: makeGalaxy needs a roll of 1
	/// out of 0 to 4 − value.
	/// </summary>
	[NonSerialized]
	public static int genopt_stations_ships = 1;

	/// <summary>
	/// Raises the chance that a generated market lists each module: makeGalaxy needs a roll of 1
	/// out of 0 to 4 − value.
	/// </summary>
	[NonSerialized]
	public static int genopt_stations_shop = 1;

	/// <summary>
	/// "Spiral" or "Random" selects how makeGalaxy computes each system's MAP_galaxy_xyz.
	/// </summary>
	[NonSerialized]
	public static string genopt_map_design = "Random";

	/// <summary>
	/// "Random", "Linear" or "Mixed" selects the gate layout in connectWarpGates; "Mixed" runs both
	/// layouts.
	/// </summary>
	[NonSerialized]
	public static string genopt_map_gates = "Linear";

	/// <summary>
	/// "Random" gives each system its own tint; any other value gives every system the same grey.
	/// </summary>
	[NonSerialized]
	public static string genopt_map_color = "Random";

	[NonSerialized]
	public static string genopt_game_win = "Destroy";

	[NonSerialized]
	public static int genopt_game_win_a = 100;

	[NonSerialized]
	public static string genopt_game_win_b = "Credits";

	[NonSerialized]
	public static int genopt_game_price_speed = 1;

	[NonSerialized]
	public static int genopt_game_job_speed = 1;

	[NonSerialized]
	public static int genopt_game_start_credits = 2500;

	[NonSerialized]
	public static int genopt_game_start_ship;

	/// <summary>
	/// Copies each inspector slot into the matching static array slot; the static make methods only
	/// index these arrays, so a slot left empty in the inspector leaves that index null.
	/// </summary>
	public virtual void Start()
	{
		GOBJ[0] = GOBJ_asteroid_0;
		GOBJ[1] = GOBJ_asteroid_1;
		GOBJ[2] = GOBJ_asteroid_2;
		GOBJ[3] = GOBJ_asteroid_3;
		GOBJ[4] = GOBJ_asteroid_4;
		GOBJ[5] = GOBJ_asteroid_5;
		GOBJ[6] = GOBJ_asteroid_6;
		shipOBJ[0] = shipOBJ_SHIP_0;
		shipOBJ[1] = shipOBJ_SHIP_1;
		shipOBJ[2] = shipOBJ_SHIP_2;
		shipOBJ[3] = shipOBJ_SHIP_3;
		shipOBJ[4] = shipOBJ_SHIP_4;
		shipOBJ[5] = shipOBJ_SHIP_5;
		shipOBJ[6] = shipOBJ_SHIP_6;
		shipOBJ[7] = shipOBJ_SHIP_7;
		shipOBJ[8] = shipOBJ_SHIP_8;
		shipOBJ[9] = shipOBJ_SHIP_9;
		npc_shipOBJ[0] = npc_shipOBJ_SHIP_0;
		npc_shipOBJ[1] = npc_shipOBJ_SHIP_1;
		npc_shipOBJ[2] = npc_shipOBJ_SHIP_2;
		npc_shipOBJ[3] = npc_shipOBJ_SHIP_3;
		npc_shipOBJ[4] = npc_shipOBJ_SHIP_4;
		npc_shipOBJ[5] = npc_shipOBJ_SHIP_5;
		pirate_shipOBJ[0] = pirate_shipOBJ_SHIP_0;
		pirate_shipOBJ[1] = pirate_shipOBJ_SHIP_1;
		pirate_shipOBJ[2] = pirate_shipOBJ_SHIP_2;
		pirate_shipOBJ[3] = pirate_shipOBJ_SHIP_3;
		pirate_shipOBJ[4] = pirate_shipOBJ_SHIP_4;
		pirate_shipOBJ[5] = pirate_shipOBJ_SHIP_5;
		pirate_shipOBJ[6] = pirate_shipOBJ_SHIP_6;
		pirate_shipOBJ[7] = pirate_shipOBJ_SHIP_7;
		pirate_shipOBJ[8] = pirate_shipOBJ_SHIP_8;
		pirate_shipOBJ[9] = pirate_shipOBJ_SHIP_9;
		stationOBJ[0] = stationOBJ_SHIP_0;
		stationOBJ[1] = stationOBJ_SHIP_1;
		stationOBJ[2] = stationOBJ_SHIP_2;
		stationOBJ[3] = stationOBJ_SHIP_3;
		stationOBJ[4] = stationOBJ_SHIP_4;
		stationOBJ[5] = stationOBJ_SHIP_5;
		specialOBJ[0] = specialOBJ_0;
		specialOBJ[1] = specialOBJ_1;
		specialOBJ[2] = specialOBJ_2;
		specialOBJ[3] = specialOBJ_3;
		warpgateOBJ[0] = warpgateOBJ_0;
		skyboxOBJ[0] = skyboxOBJ_0;
	}

	/// <summary>
	/// Generates the whole galaxy into the GLOBAL_VARS station tables and the MAP_ arrays, then
	/// links systems with gates. Every station slot is named and priced first; the system loop then
	/// hands slots out in order through stationIndex. Pirates and gates are emptied for each system
	/// before connectWarpGates appends to them, so a second run does not stack records on the
	/// first.
	/// </summary>
	public static void makeGalaxy()
	{
		// With the defaults this is 10 × 3 = 30 slots, stored boxed in an object.
		number_of_stations = number_of_systems * number_of_stations_per_map;
		string syllables = "an,ah,aj,as,ast,ate,ar,ars,ba,be,bo,bun,bue,bac,bar,bel,bem,bin,bor,baz,cor,ca,cee,co,cou,coo,cae,cie,dee,do,da,dae,doe,des,die,due,ea,ei,ero,eno,emi,fa,fo,fu,fe,fi,foe,fae,fon,fei,fie,fou,go,ga,gen,got,gore,gale,gee,hom,hin,has,hore,hea,ino,ile,ils,imes,jo,jan,jag,joh,jid,jel,kol,kin,kom,kee,kile,kadd,lom,la,low,lel,las,les,lei,lea,mo,ma,me,mi,mel,mad,mos,mes,no,na,ne,ni,nuh,op,oa,oi,ou,pi,pa,poe,pad,pea,pae,pei,qo,qa,qe,qu,qi,ro,ra,res,ri,rib,ron,ris,se,sa,so,si,sed,sad,sih,sip,ser,sev,siv,saw,sed,to,ta,ti,tu,tel,tim,tad,taf,taj,uo,ue,ve,vo,vi,vel,vak,ves,vis,ved,vaj,we,wo,wa,wen,whe,wha,whi,whea,who,xo,xi,xa,xe,xen,xad,xon,xul,yo,yi,ya,yan,yel,yer,yit,you,zo,za,ze,zae,zeta,zan,zeno,zils,ada,fer,far,dale,dorn,mole,mast,bast,fast,past,rast,rest,wit,gilla,demi,nostra,nortis,nalia,nine,jalis,janco,locki,lindo,bino,reno,weli,port,fall,vila";
		string suffixes = "Corp,Industries,Factory,Warehouse,Station,Outpost,Sentry,Jobsite,Plant,League,Base,Project,Center,";
		// Both lists split on the single comma char; ((string)",")[0] is just ','.
		string[] syllableList = syllables.Split(((string)",")[0]);
		string[] suffixList = suffixes.Split(((string)",")[0]);
		// Next station slot to hand out; it runs across all systems, so station ids are unique and
		// sequential through the galaxy.
		int stationIndex = 0;
		// Arrival point beside system 0's first station, captured inside the station loop and
		// written to MAP_start[0] after all systems are built.
		string startPosition = string.Empty;
		for (int i = 0; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, number_of_stations)); i += 1)
		{
			// Two random syllables, a space and a random suffix: "ba" + "zo" + " " + "Plant" gives
			// "bazo Plant" before capitalizing.
			string stationName = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(syllableList[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(syllableList))], syllableList[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(syllableList))]), " "), suffixList[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(suffixList))]);
			// Only the first char is upper-cased, so "bazo Plant" becomes "Bazo Plant"; the rest
			// keeps its case.
			string firstLetter = stationName.Substring(0, 1);
			string rest = stationName.Substring(1, UnityScript.Lang.Extensions.get_length(stationName) - 1);
			firstLetter = firstLetter.ToUpper();
			stationName = Boo.Lang.Runtime.RuntimeServices.op_Addition(firstLetter, rest);
			GLOBAL_VARS.DB_STATION_name[i] = stationName;
			// Float Range is inclusive at both ends; with genopt_stations_prices 1 the modifier
			// falls between 0.9 and 1.1.
			GLOBAL_VARS.DB_STATION_price_modifier[i] = UnityEngine.Random.Range(1 - (float)genopt_stations_prices * 0.1f, 1 + (float)genopt_stations_prices * 0.1f);
			// With genopt_stations_prices 6 the low end would be 0.4, which this check raises to
			// 0.5.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", GLOBAL_VARS.DB_STATION_price_modifier[i], 0.5f)))
			{
				GLOBAL_VARS.DB_STATION_price_modifier[i] = 0.5f;
			}
			// Int Range excludes the max, so generated stations use prefab ids 0 to 4.
			int prefabId = UnityEngine.Random.Range(0, 5);
			GLOBAL_VARS.DB_STATION_prefab_id[i] = prefabId;
			GLOBAL_VARS.DB_STATION_sprite[i] = prefabId + 66;
			// Every generated station gets the same description text.
			GLOBAL_VARS.DB_STATION_desc[i] = "This System Outpost is a small and often overlooked outpost near a small star. Ofering the basic services to all ore miners, amatuer and veterans alike.";
			// The market is a comma list of module ids such as "3,17,63,64"; it starts empty so
			// the first id is written without a leading comma.
			string market = string.Empty;
			// Module ids run from 1 up to length − 3, so id 0 and the last two ids in
			// DB_MODULE_name never enter a generated market.
			for (int j = 1; j < GLOBAL_VARS.DB_MODULE_name.length - 2; j += 1)
			{
				// With genopt_stations_shop 1 the roll is 0 to 3, a one in four chance per module;
				// with 3 it is 0 to 1, one in two.
				int roll = UnityEngine.Random.Range(0, 5 - genopt_stations_shop);
				// Module ids 63 and 64 are added whenever the loop reaches them, hit or not;
				// because they sit in else-if branches, a hit on either still adds it only once.
				if (roll == 1)
				{
					if (!string.IsNullOrEmpty(market))
					{
						market = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(market, ","), j);
					}
					else
					{
						market = Boo.Lang.Runtime.RuntimeServices.op_Addition(market, j);
					}
				}
				else if (j == 63)
				{
					if (!string.IsNullOrEmpty(market))
					{
						market = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(market, ","), j);
					}
					else
					{
						market = Boo.Lang.Runtime.RuntimeServices.op_Addition(market, j);
					}
				}
				else if (j == 64)
				{
					if (!string.IsNullOrEmpty(market))
					{
						market = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(market, ","), j);
					}
					else
					{
						market = Boo.Lang.Runtime.RuntimeServices.op_Addition(market, j);
					}
				}
			}
			// Stored per global station slot i, not per system; the system loop decides later
			// which system each slot belongs to.
			GLOBAL_VARS.DB_STATION_market[i] = market;
			// Every shipyard starts with ship 0, so the string is never empty and each later id
			// gets a leading comma, e.g. "0,1,2".
			string shipyard = "0";
			// Ship ids from 1 to DB_SHIP_name.length − 1 are rolled one by one.
			for (int k = 1; k < GLOBAL_VARS.DB_SHIP_name.length; k += 1)
			{
				int roll = UnityEngine.Random.Range(0, 5 - (int)genopt_stations_ships);
				// k <= i caps ship ids at the slot number: slot 0 can only offer ship 0, slot 2
				// may add 1 and 2, so later slots can offer higher ids.
				if (roll == 1 && k <= i)
				{
					if (!string.IsNullOrEmpty(shipyard))
					{
						shipyard = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(shipyard, ","), k);
					}
					else
					{
						shipyard = Boo.Lang.Runtime.RuntimeServices.op_Addition(shipyard, k);
					}
				}
			}
			GLOBAL_VARS.DB_STATION_shipyard[i] = shipyard;
		}
		// Hold the last station position written; after each system's station loop they describe
		// that system's last station, which MAP_start[system] then uses.
		int stationX = 0;
		int stationY = 0;
		int stationZ = 0;
		for (int system = 0; system < number_of_systems; system += 1)
		{
			// MAP_id[s] = s, so system ids and array positions always match.
			MAP_id[system] = system;
			string systemName = Boo.Lang.Runtime.RuntimeServices.op_Addition(syllableList[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(syllableList))], syllableList[UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(syllableList))]);
			string firstLetter = systemName.Substring(0, 1);
			string rest = systemName.Substring(1, UnityScript.Lang.Extensions.get_length(systemName) - 1);
			firstLetter = firstLetter.ToUpper();
			systemName = Boo.Lang.Runtime.RuntimeServices.op_Addition(firstLetter, rest);
			MAP_name[system] = systemName;
			// 1 or 2 stations with the default 3, since int Range excludes the max; this keeps
			// stationIndex inside number_of_stations, using at most 2 × 10 = 20 of 30 slots.
			int stationCount = UnityEngine.Random.Range(1, number_of_stations_per_map);
			MAP_stations[system] = string.Empty;
			for (int l = 0; l < stationCount; l += 1)
			{
				// The prefab rolled for this slot in the naming loop, so the placed model agrees
				// with DB_STATION_prefab_id and DB_STATION_sprite.
				object prefab = GLOBAL_VARS.DB_STATION_prefab_id[stationIndex];
				int stationId = stationIndex;
				// x and z fall in −400 to 399, y in 40 to 99.
				stationX = UnityEngine.Random.Range(-400, 400);
				stationY = UnityEngine.Random.Range(40, 100);
				stationZ = UnityEngine.Random.Range(-400, 400);
				// Appends one "prefab:id:x:y:z" record, e.g. "2:5:-120:64:310".
				MAP_stations[system] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_stations[system], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", prefab, ":"), stationId), ":"), stationX), ":"), stationY), ":"), stationZ));
				// Commas go only between records, so splitting later yields exactly stationCount
				// entries.
				if (l < stationCount - 1)
				{
					MAP_stations[system] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_stations[system], ",");
				}
				// Only system 0's first station sets the start point: 10 units off on x and z, at
				// the same height.
				if (system < 1 && l < 1)
				{
					startPosition = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(stationX + 10, ":"), stationY), ":"), stationZ + 10);
				}
				stationIndex += 1;
			}
			MAP_asteroids[system] = string.Empty;
			// 1 to 3×genopt_rocks_count − 1 fields; 1 to 5 with the default 2.
			int fieldCount = UnityEngine.Random.Range(1, 3 * genopt_rocks_count);
			for (int m = 0; m < fieldCount; m += 1)
			{
				// 3 to 5×genopt_rocks_count − 1 rocks per field; 3 to 9 by default.
				int asteroidCount = UnityEngine.Random.Range(3, 5 * genopt_rocks_count);
				// Later systems allow rarer types: ceil(system / number_of_systems × 7), so system
				// 3 of 10 gives ceil(2.1) = 3 and system 9 gives ceil(6.3) = 7.
				float typeLimit = (float)UnityEngine.Mathf.CeilToInt(UnityScript.Lang.UnityBuiltins.parseFloat(system) / UnityScript.Lang.UnityBuiltins.parseFloat(number_of_systems) * 7);
				int minType = genopt_rocks_rarity;
				// With rarity 1, system 3 rolls maxType 1 or 2 and system 9 rolls 1 to 6, so even
				// when makeAsteroids uses maxType itself the index fits GOBJ's seven slots.
				int maxType = UnityEngine.Random.Range(minType, UnityScript.Lang.UnityBuiltins.parseInt(typeLimit));
				// Field radius 50 to 199, centre −250 to 249 on each axis.
				int radius = UnityEngine.Random.Range(50, 200);
				int fieldX = UnityEngine.Random.Range(-250, 250);
				int fieldY = UnityEngine.Random.Range(-250, 250);
				int fieldZ = UnityEngine.Random.Range(-250, 250);
				// Appends one "count:maxType:x:y:z:radius" record; makeMap parses the fields in
				// exactly this order.
				MAP_asteroids[system] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_asteroids[system], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(asteroidCount, ":"), maxType), ":"), fieldX), ":"), fieldY), ":"), fieldZ), ":"), radius));
				if (m < fieldCount - 1)
				{
					MAP_asteroids[system] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_asteroids[system], ",");
				}
			}
			// Specials 0 and 3 sit at the origin of every system.
			MAP_special[system] = "0:0:0:0";
			MAP_special[system] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_special[system], ",3:0:0:0");
			// 1 to system id-2 entries: system 0 gets exactly one, since Range(1, 1) returns 1,
			// and system 4 gets 1 to 4.
			int specialCount = UnityEngine.Random.Range(1, system + 1);
			for (int n = 0; n < specialCount; n += 1)
			{
				// Each adds ",2:x:y:z" with coords from −250 to 249.
				MAP_special[system] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_special[system], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(",2:", UnityEngine.Random.Range(-250, 250)), ":"), UnityEngine.Random.Range(-250, 250)), ":"), UnityEngine.Random.Range(-250, 250)));
			}
			// Arrival beside the system's last station; for system 0 it is replaced by
			// startPosition after the loop.
			MAP_start[system] = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(stationX + 10, ":"), stationY), ":"), stationZ + 10);
			if (genopt_map_color == "Random")
			{
				// Each channel is ".4", ".5" or ".6" (int Range 4 to 6) with alpha ".5", e.g.
				// ".5,.4,.6,.5".
				MAP_colors[system] = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(".", UnityEngine.Random.Range(4, 7)), ",."), UnityEngine.Random.Range(4, 7)), ",."), UnityEngine.Random.Range(4, 7)), ",.5");
			}
			else
			{
				// Same grey for every system when genopt_map_color is not "Random", with the same
				// alpha.
				MAP_colors[system] = Boo.Lang.Runtime.RuntimeServices.op_Addition(".4,.4,.4", ",.5");
			}
			if (genopt_map_design == "Spiral")
			{
				// Spiral: radius 1200 × system, angle = system in radians, rising 2000 per system;
				// system 0 sits at 0:0:0 and system 1 near 1009:2000:648.
				int step = system;
				int spiralX = UnityScript.Lang.UnityBuiltins.parseInt(1200 * step * UnityEngine.Mathf.Sin(step));
				int spiralZ = UnityScript.Lang.UnityBuiltins.parseInt(1200 * step * UnityEngine.Mathf.Cos(step));
				int spiralY = system * 2000;
				MAP_galaxy_xyz[system] = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(spiralX, ":"), spiralY), ":"), spiralZ);
			}
			if (genopt_map_design == "Random")
			{
				// Random: each axis independently in −10000 to 9999.
				int randomX = UnityEngine.Random.Range(-10000, 10000);
				int randomZ = UnityEngine.Random.Range(-10000, 10000);
				int randomY = UnityEngine.Random.Range(-10000, 10000);
				MAP_galaxy_xyz[system] = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(randomX, ":"), randomY), ":"), randomZ);
			}
			// Emptied so connectWarpGates starts from blank strings; it relies on an empty string
			// to decide whether a separating comma is needed.
			MAP_pirates[system] = string.Empty;
			MAP_warpgate[system] = string.Empty;
		}
		// Slot 0 is overridden after generation with the preset market, shipyard "0,1,2", a fixed
		// name and a neutral price modifier of 1.
		GLOBAL_VARS.DB_STATION_market[0] = station_shop[0];
		GLOBAL_VARS.DB_STATION_shipyard[0] = "0,1,2";
		GLOBAL_VARS.DB_STATION_name[0] = "Astrox Station";
		GLOBAL_VARS.DB_STATION_price_modifier[0] = 1f;
		// The start point beside system 0's first station, captured in the station loop, replaces
		// the last-station point written there.
		MAP_start[0] = startPosition;
		// Gates come last because they append to the MAP_pirates and MAP_warpgate strings that
		// were just emptied for every system.
		connectWarpGates(number_of_systems);
	}

	/// <summary>
	/// Links systems with two-way gate pairs and posts a pirate group at each gate. Every link
	/// writes four records: a gate and a pirate group at gatePosition in system i, and a mirror
	/// gate and group at targetGatePosition in the target, so each gate's arrival point is its
	/// partner's position. The parameter hides the static field of the same name.
	/// </summary>
	public static void connectWarpGates(int number_of_systems)
	{
		for (int i = 0; i < number_of_systems; i += 1)
		{
			int gateCount = default(int);
			int targetSystem = default(int);
			string gatePosition = null;
			string targetGatePosition = null;
			string gateMode = genopt_map_gates;
			// Pirate level grows with the system index: ceil(i / n × 10), so with 20 systems
			// system 5 gives ceil(2.5) = 3; this level becomes makePirate's max_type on both ends
			// of the link.
			int pirateLevel = UnityEngine.Mathf.CeilToInt(UnityScript.Lang.UnityBuiltins.parseFloat(i) / UnityScript.Lang.UnityBuiltins.parseFloat(number_of_systems) * 10);
			// Runs for "Random" and for "Mixed".
			if (!(gateMode != "Random") || !(gateMode != "Mixed"))
			{
				// Range(1, 2) always returns 1, so each system gets one attempt.
				gateCount = UnityEngine.Random.Range(1, 2);
				for (int j = 0; j < gateCount; j += 1)
				{
					// 0 or 1, so each system makes a random gate half the time; a system that
					// makes none can still gain gates from other systems' rolls.
					int gateRoll = UnityEngine.Random.Range(0, 2);
					if (gateRoll == 1)
					{
						// The target is drawn from the n-1 other systems: a roll at or past i
						// moves up by one, so no gate leads back into its own system.
						targetSystem = UnityEngine.Random.Range(0, number_of_systems - 1);
						// Gate position x and z from −300 to 299, y from 40 to 99;
						// targetGatePosition is rolled the same way for the far side.
						gatePosition = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(-300, 300), ":"), UnityEngine.Random.Range(40, 100)), ":"), UnityEngine.Random.Range(-300, 300));
						targetGatePosition = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(-300, 300), ":"), UnityEngine.Random.Range(40, 100)), ":"), UnityEngine.Random.Range(-300, 300));
						// With 10 systems and i = 4, a roll of 4 becomes 5 and a roll of 8 becomes
						// 9, while a roll of 3 stays 3.
						if (targetSystem >= i)
						{
							targetSystem += 1;
						}
						// A string that already holds a record gets a comma first; an empty string
						// tests false here.
						if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_pirates[i]))
						{
							MAP_pirates[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[i], ",");
						}
						if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_warpgate[i]))
						{
							MAP_warpgate[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[i], ",");
						}
						// Pirate count is 1 to i (1 for system 0), taken from the source index i
						// for both ends of the link.
						MAP_pirates[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[i], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(1, i + 1), ":"), pirateLevel), ":"), gatePosition));
						// Gate in system i leading to targetSystem and arriving at
						// targetGatePosition.
						MAP_warpgate[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[i], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0:", targetSystem), ":"), gatePosition), ":"), targetGatePosition));
						if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_pirates[targetSystem]))
						{
							MAP_pirates[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[targetSystem], ",");
						}
						if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_warpgate[targetSystem]))
						{
							MAP_warpgate[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[targetSystem], ",");
						}
						MAP_pirates[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[targetSystem], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(1, i + 1), ":"), pirateLevel), ":"), targetGatePosition));
						// Mirror gate in the target leading back to i and arriving at
						// gatePosition.
						MAP_warpgate[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[targetSystem], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0:", i), ":"), targetGatePosition), ":"), gatePosition));
					}
				}
			}
			if (!(gateMode != "Linear") || !(gateMode != "Mixed"))
			{
				// Linear and Mixed: again exactly one link, since Range(1, 2) returns 1.
				gateCount = UnityEngine.Random.Range(1, 2);
				for (int k = 1; k <= gateCount; k += 1)
				{
					// i + 1 for every system but the last, which links back to i − 1; with 10
					// systems this chains 0↔1 through 8↔9 and adds a second pair between 9 and 8.
					targetSystem = i + k;
					if (i == number_of_systems - 1)
					{
						targetSystem = i - 1;
					}
					gatePosition = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(-300, 300), ":"), UnityEngine.Random.Range(40, 100)), ":"), UnityEngine.Random.Range(-300, 300));
					targetGatePosition = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(-300, 300), ":"), UnityEngine.Random.Range(40, 100)), ":"), UnityEngine.Random.Range(-300, 300));
					if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_pirates[i]))
					{
						MAP_pirates[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[i], ",");
					}
					if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_warpgate[i]))
					{
						MAP_warpgate[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[i], ",");
					}
					// Same four records as the random branch; under "Mixed" both branches append
					// to the same strings, so a system can hold several gates.
					MAP_pirates[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[i], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(1, i + 1), ":"), pirateLevel), ":"), gatePosition));
					MAP_warpgate[i] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[i], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0:", targetSystem), ":"), gatePosition), ":"), targetGatePosition));
					if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_pirates[targetSystem]))
					{
						MAP_pirates[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[targetSystem], ",");
					}
					if (Boo.Lang.Runtime.RuntimeServices.ToBool(MAP_warpgate[targetSystem]))
					{
						MAP_warpgate[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[targetSystem], ",");
					}
					MAP_pirates[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_pirates[targetSystem], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.Random.Range(1, i + 1), ":"), pirateLevel), ":"), targetGatePosition));
					MAP_warpgate[targetSystem] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", MAP_warpgate[targetSystem], Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("0:", i), ":"), targetGatePosition), ":"), gatePosition));
				}
			}
		}
	}

	/// <summary>
	/// Builds the scene for system id from its MAP_ strings, in this order: tint, player arrival
	/// point, stations, asteroid fields, pirate groups, specials, gates, then one galaxy map icon
	/// for every system, and finally clears GLOBAL_GUI.fader. It only instantiates objects; this
	/// method removes nothing left from an earlier map.
	/// </summary>
	public static void makeMap(object id)
	{
		// Runs before the specials are spawned, so the light color it writes onto the
		// specialOBJ[3] object is in place when makeSpecial clones that object.
		changeSkybox(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id));
		// Sets the current map id, which makeMapIcon and makePirate read later in this call.
		GLOBAL_VARS.PLAYER_map_id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(MAP_id[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)]);
		GLOBAL_VARS.PLAYER_map_name = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_name[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], typeof(string));
		// MAP_start holds "x:y:z"; the three parts become the vector makeShip uses whenever its
		// mode is not "xyz".
		object startParts = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_start[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], "Split", new object[1]
		{
			((string)":")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		object startX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(startParts, string.Empty, new object[1]
			{
				0
			})
		}, typeof(UnityEngine.MonoBehaviour));
		object startY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(startParts, string.Empty, new object[1]
			{
				1
			})
		}, typeof(UnityEngine.MonoBehaviour));
		object startZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(startParts, string.Empty, new object[1]
			{
				2
			})
		}, typeof(UnityEngine.MonoBehaviour));
		GLOBAL_VARS.SHIP_last_vector = new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(startX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(startY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(startZ));
		// With the default settings a station string is never empty, since makeGalaxy places at
		// least one station per system.
		object stations = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_stations[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		System.Collections.IEnumerator stationEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(stations);
		while (stationEnumerator.MoveNext())
		{
			object station = stationEnumerator.Current;
			object stationParts = UnityScript.Lang.UnityRuntimeServices.Invoke(station, "Split", new object[1] { ((string)":")[0] }, typeof(UnityEngine.MonoBehaviour));
			// Fields in order: prefab, station id, x, y, z, matching the record built in
			// makeGalaxy.
			object prefabId = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(stationParts, string.Empty, new object[1] { 0 }) }, typeof(UnityEngine.MonoBehaviour));
			object stationId = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(stationParts, string.Empty, new object[1] { 1 }) }, typeof(UnityEngine.MonoBehaviour));
			object stationX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(stationParts, string.Empty, new object[1] { 2 }) }, typeof(UnityEngine.MonoBehaviour));
			object stationY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(stationParts, string.Empty, new object[1] { 3 }) }, typeof(UnityEngine.MonoBehaviour));
			object stationZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(stationParts, string.Empty, new object[1] { 4 }) }, typeof(UnityEngine.MonoBehaviour));
			UnityEngine.Vector3 stationXyz = new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(stationX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(stationY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(stationZ));
			// The prefab selects the stationOBJ model; the station id links the new object to its
			// GLOBAL_VARS.DB_STATION_ slot.
			makeStation(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(prefabId), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(stationId), stationXyz);
		}
		// Each "count:maxType:x:y:z:radius" field spawns its rocks around (x, y, z).
		object asteroidFields = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_asteroids[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		System.Collections.IEnumerator asteroidEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(asteroidFields);
		while (asteroidEnumerator.MoveNext())
		{
			object field = asteroidEnumerator.Current;
			object fieldParts = UnityScript.Lang.UnityRuntimeServices.Invoke(field, "Split", new object[1] { ((string)":")[0] }, typeof(UnityEngine.MonoBehaviour));
			object asteroidCount = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(fieldParts, string.Empty, new object[1] { 0 }) }, typeof(UnityEngine.MonoBehaviour));
			object maxType = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(fieldParts, string.Empty, new object[1] { 1 }) }, typeof(UnityEngine.MonoBehaviour));
			object fieldX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(fieldParts, string.Empty, new object[1] { 2 }) }, typeof(UnityEngine.MonoBehaviour));
			object fieldY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(fieldParts, string.Empty, new object[1] { 3 }) }, typeof(UnityEngine.MonoBehaviour));
			object fieldZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(fieldParts, string.Empty, new object[1] { 4 }) }, typeof(UnityEngine.MonoBehaviour));
			object radius = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(fieldParts, string.Empty, new object[1] { 5 }) }, typeof(UnityEngine.MonoBehaviour));
			UnityEngine.Vector3 rally = new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(fieldX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(fieldY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(fieldZ));
			makeAsteroids(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(asteroidCount), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(maxType), rally, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(radius));
		}
		object pirateGroups = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_pirates[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		System.Collections.IEnumerator pirateEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(pirateGroups);
		while (pirateEnumerator.MoveNext())
		{
			object group = pirateEnumerator.Current;
			// A system that got no gate link has an empty pirate string, which splits into one
			// empty record.
			if (string.IsNullOrEmpty((string)group))
			{
				continue;
			}
			// Fields: pirate count, level, x, y, z; the level is passed as makePirate's max_type.
			object groupParts = UnityScript.Lang.UnityRuntimeServices.Invoke(group, "Split", new object[1] { ((string)":")[0] }, typeof(UnityEngine.MonoBehaviour));
			object shipCount = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(groupParts, string.Empty, new object[1] { 0 }) }, typeof(UnityEngine.MonoBehaviour));
			object maxType = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(groupParts, string.Empty, new object[1] { 1 }) }, typeof(UnityEngine.MonoBehaviour));
			object spawnX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(groupParts, string.Empty, new object[1] { 2 }) }, typeof(UnityEngine.MonoBehaviour));
			object spawnY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(groupParts, string.Empty, new object[1] { 3 }) }, typeof(UnityEngine.MonoBehaviour));
			object spawnZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(groupParts, string.Empty, new object[1] { 4 }) }, typeof(UnityEngine.MonoBehaviour));
			UnityEngine.Vector3 spawnXyz = new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(spawnX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(spawnY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(spawnZ));
			// makePirate may spawn nothing, depending on boss progress and genopt_pirate_respawn.
			makePirate(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(shipCount), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(maxType), spawnXyz);
		}
		// Specials always include ids 0 and 3 at the origin plus at least one id 2, so this string
		// is never empty.
		object specials = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_special[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		System.Collections.IEnumerator specialEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(specials);
		while (specialEnumerator.MoveNext())
		{
			object special = specialEnumerator.Current;
			object specialParts = UnityScript.Lang.UnityRuntimeServices.Invoke(special, "Split", new object[1] { ((string)":")[0] }, typeof(UnityEngine.MonoBehaviour));
			object specialId = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(specialParts, string.Empty, new object[1] { 0 }) }, typeof(UnityEngine.MonoBehaviour));
			object specialX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(specialParts, string.Empty, new object[1] { 1 }) }, typeof(UnityEngine.MonoBehaviour));
			object specialY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(specialParts, string.Empty, new object[1] { 2 }) }, typeof(UnityEngine.MonoBehaviour));
			object specialZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(specialParts, string.Empty, new object[1] { 3 }) }, typeof(UnityEngine.MonoBehaviour));
			// The system id goes along so makeSpecial can look up this system's colors.
			makeSpecial(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(specialId), new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(specialX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(specialY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(specialZ)));
		}
		object gates = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_warpgate[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		System.Collections.IEnumerator gateEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(gates);
		while (gateEnumerator.MoveNext())
		{
			object gate = gateEnumerator.Current;
			// A system no link reached has an empty gate string, which splits into one empty
			// record that must not be parsed.
			if (string.IsNullOrEmpty((string)gate))
			{
				continue;
			}
			// Fields: gate prefab id, target system, gate x, y, z, then arrival x, y, z on the far
			// side.
			object gateParts = UnityScript.Lang.UnityRuntimeServices.Invoke(gate, "Split", new object[1] { ((string)":")[0] }, typeof(UnityEngine.MonoBehaviour));
			object gateId = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 0 }) }, typeof(UnityEngine.MonoBehaviour));
			object targetMapId = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 1 }) }, typeof(UnityEngine.MonoBehaviour));
			object gateX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 2 }) }, typeof(UnityEngine.MonoBehaviour));
			object gateY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 3 }) }, typeof(UnityEngine.MonoBehaviour));
			object gateZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 4 }) }, typeof(UnityEngine.MonoBehaviour));
			object destinationX = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 5 }) }, typeof(UnityEngine.MonoBehaviour));
			object destinationY = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 6 }) }, typeof(UnityEngine.MonoBehaviour));
			object destinationZ = UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(gateParts, string.Empty, new object[1] { 7 }) }, typeof(UnityEngine.MonoBehaviour));
			// The id and target stay boxed here and are unboxed inside makeWarpgate.
			makeWarpgate(gateId, targetMapId, new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(gateX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(gateY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(gateZ)), new UnityEngine.Vector3(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(destinationX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(destinationY), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(destinationZ)));
		}
		// One icon for every system, including the current one, which lands at the origin after
		// makeMapIcon subtracts its own position.
		for (int i = 0; i < MAP_id.length; i += 1)
		{
			object galaxyParts = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_galaxy_xyz[i], "Split", new object[1] { ((string)":")[0] }, typeof(UnityEngine.MonoBehaviour));
			string systemName = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_name[i], typeof(string));
			// Galaxy coords pass through parseFloat and are unboxed as ints; the last argument is
			// the system id used to index the MAP_ tables.
			makeMapIcon(systemName, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(galaxyParts, string.Empty, new object[1] { 0 }) }, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(galaxyParts, string.Empty, new object[1] { 1 }) }, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1] { Boo.Lang.Runtime.RuntimeServices.GetSlice(galaxyParts, string.Empty, new object[1] { 2 }) }, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1] { MAP_id[i] }, typeof(UnityEngine.MonoBehaviour))));
		}
		// Cleared only after the whole scene has been built.
		GLOBAL_GUI.fader = false;
	}

	/// <summary>
	/// Places a galaxy map marker for one system relative to the current system and copies that
	/// system's MAP_ data onto the marker's SCRIPT_galaxy_map. With the current system at
	/// 1009:2000:648 and the target at 0:0:0, the icon lands at −1009:−2000:−648.
	/// </summary>
	public static void makeMapIcon(string name, int x, int y, int z, int id)
	{
		// The current system's galaxy position, found through GLOBAL_VARS.PLAYER_map_id, which
		// makeMap sets before it calls this method.
		object galaxyParts = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_galaxy_xyz[GLOBAL_VARS.PLAYER_map_id], "Split", new object[1]
		{
			((string)":")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		// Subtracting the current position puts the current system at the origin of the map view.
		x = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", x, UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(galaxyParts, string.Empty, new object[1]
			{
				0
			})
		}, typeof(UnityEngine.MonoBehaviour))));
		y = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", y, UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(galaxyParts, string.Empty, new object[1]
			{
				1
			})
		}, typeof(UnityEngine.MonoBehaviour))));
		z = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", z, UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(galaxyParts, string.Empty, new object[1]
			{
				2
			})
		}, typeof(UnityEngine.MonoBehaviour))));
		// specialOBJ[1] is the marker prefab for every system.
		UnityEngine.GameObject icon = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(specialOBJ[1], new UnityEngine.Vector3(x, y, z), UnityEngine.Quaternion.identity);
		((SCRIPT_galaxy_map)icon.GetComponent(typeof(SCRIPT_galaxy_map))).MAP_id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(MAP_id[id]);
		((SCRIPT_galaxy_map)icon.GetComponent(typeof(SCRIPT_galaxy_map))).MAP_name = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_name[id], typeof(string));
		((SCRIPT_galaxy_map)icon.GetComponent(typeof(SCRIPT_galaxy_map))).MAP_galaxy_xyz = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_galaxy_xyz[id], typeof(string));
		((SCRIPT_galaxy_map)icon.GetComponent(typeof(SCRIPT_galaxy_map))).MAP_stations = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_stations[id], typeof(string));
		((SCRIPT_galaxy_map)icon.GetComponent(typeof(SCRIPT_galaxy_map))).MAP_colors = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_colors[id], typeof(string));
		// The icon uses the system's r, g, b at full alpha; the stored alpha part is not read.
		object colorParts = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_colors[id], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		UnityEngine.Color color = new UnityEngine.Color(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				0
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				1
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				2
			})
		}, typeof(UnityEngine.MonoBehaviour))), 1f);
		((UnityEngine.Renderer)icon.GetComponent(typeof(UnityEngine.Renderer))).material.color = color;
	}

	/// <summary>
	/// Spawns number_of_asteroids rocks scattered in a cube around rally; each rock is either a
	/// random type below max_type or max_type itself.
	/// </summary>
	public static void makeAsteroids(int number_of_asteroids, int max_type, UnityEngine.Vector3 rally, int radius)
	{
		for (int i = 0; i < number_of_asteroids; i += 1)
		{
			// 0 to max_type − 1; Range(0, 0) gives 0.
			int asteroidType = UnityEngine.Random.Range(0, max_type);
			int rarityRoll = UnityEngine.Random.Range(0, 100);
			// The rarity bonus promotes the rock to max_type: with genopt_rocks_rarity 1, rolls of
			// 40 to 99 pass, a 60 percent chance.
			if (rarityRoll + genopt_rocks_rarity * 10 >= 50)
			{
				asteroidType = max_type;
			}
			// Integer halving, so radius 125 gives offsets −62 to 61 on each axis around rally.
			float x = UnityEngine.Random.Range(radius / 2 * -1, radius / 2) + rally.x;
			float y = UnityEngine.Random.Range(radius / 2 * -1, radius / 2) + rally.y;
			float z = UnityEngine.Random.Range(radius / 2 * -1, radius / 2) + rally.z;
			// The GOBJ index is the asteroid type, which is also stored as ASTEROID_id.
			UnityEngine.GameObject asteroid = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(GOBJ[asteroidType], new UnityEngine.Vector3(x, y, z), UnityEngine.Quaternion.identity);
			// Names are numbered from 0 within each call.
			asteroid.transform.name = Boo.Lang.Runtime.RuntimeServices.op_Addition("Asteroid - ", i);
			((SCRIPT_asteroid)asteroid.GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_id = asteroidType;
			((SCRIPT_asteroid)asteroid.GetComponent(typeof(SCRIPT_asteroid))).ASTEROID_rally = rally;
		}
	}

	/// <summary>
	/// Spawns the player ship model chosen by GLOBAL_VARS.SHIP_prefab_id, at (x, y, z) when mode is
	/// "xyz" and otherwise at GLOBAL_VARS.SHIP_last_vector, which makeMap sets from MAP_start. The
	/// new object is not returned.
	/// </summary>
	public static void makeShip(string mode, int x, int y, int z)
	{
		int prefab_id = GLOBAL_VARS.SHIP_prefab_id;
		if (mode == "xyz")
		{
			UnityEngine.Object.Instantiate(shipOBJ[prefab_id], new UnityEngine.Vector3(x, y, z), UnityEngine.Quaternion.identity);
		}
		else
		{
			UnityEngine.Object.Instantiate(shipOBJ[prefab_id], GLOBAL_VARS.SHIP_last_vector, UnityEngine.Quaternion.identity);
		}
	}

	/// <summary>
	/// Instantiates the chosen stationOBJ model and stamps it with its global station slot Sid,
	/// both in its name and in SCRIPT_station.STATION_id.
	/// </summary>
	public static void makeStation(int prefab_id, int Sid, UnityEngine.Vector3 station_xyz)
	{
		UnityEngine.GameObject station = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(stationOBJ[prefab_id], station_xyz, UnityEngine.Quaternion.identity);
		station.transform.name = Boo.Lang.Runtime.RuntimeServices.op_Addition("Station - ", Sid);
		((SCRIPT_station)station.GetComponent(typeof(SCRIPT_station))).STATION_id = Sid;
	}

	/// <summary>
	/// Clones specialOBJ[id] at xyz; for id 1 it also sets the particle start color to the system's
	/// r, g, b at alpha 0.8. map_id selects the MAP_colors entry.
	/// </summary>
	public static void makeSpecial(int map_id, int id, UnityEngine.Vector3 xyz)
	{
		UnityEngine.GameObject special = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(specialOBJ[id], xyz, UnityEngine.Quaternion.identity);
		object colorParts = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_colors[map_id], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		UnityEngine.Color color = new UnityEngine.Color(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				0
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				1
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				2
			})
		}, typeof(UnityEngine.MonoBehaviour))), 0.8f);
		if (id == 1)
		{
			((UnityEngine.ParticleSystem)special.GetComponent(typeof(UnityEngine.ParticleSystem))).startColor = color;
		}
	}

	/// <summary>
	/// Spawns gate prefab id at xyz with a random yaw and fills its SCRIPT_warpgate with the target
	/// map id, that target system's name as its label, and dxyz, the arrival point on the far side.
	/// </summary>
	public static void makeWarpgate(object id, object map_id, UnityEngine.Vector3 xyz, UnityEngine.Vector3 dxyz)
	{
		// Only the y angle varies, from 0 to 359 degrees.
		UnityEngine.Vector3 eulerAngles = new UnityEngine.Vector3(0, UnityEngine.Random.Range(0, 360), 0);
		UnityEngine.GameObject gate = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(warpgateOBJ[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id)], xyz, UnityEngine.Quaternion.Euler(eulerAngles));
		((SCRIPT_warpgate)gate.GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(id);
		((SCRIPT_warpgate)gate.GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_map_id = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(map_id);
		((SCRIPT_warpgate)gate.GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_name = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_name[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(map_id)], typeof(string));
		((SCRIPT_warpgate)gate.GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_sprite = 104;
		((SCRIPT_warpgate)gate.GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_type = "Warp Gate";
		((SCRIPT_warpgate)gate.GetComponent(typeof(SCRIPT_warpgate))).WARPGATE_dxyz = dxyz;
	}

	/// <summary>
	/// Spawns number_of_ships NPC ships of random types within 15 units of the player's ship, the
	/// way makePirate spawns its squads. SCRIPT_npc_ship reads the pirate tables by SHIP_id.
	/// </summary>
	public static void makeNpc(int number_of_ships)
	{
		// The player's current position is both the spawn centre and the patrol rally;
		// GLOBAL_VARS.PLAYER_ship must be set before this runs.
		UnityEngine.Vector3 spawn_xyz = GLOBAL_VARS.PLAYER_ship.transform.position;
		for (int i = 0; i < number_of_ships; i += 1)
		{
			// Any index of DB_SHIP_npc_prefab_id; that table maps the type to an npc_shipOBJ slot.
			int shipType = UnityEngine.Random.Range(0, GLOBAL_VARS.DB_SHIP_npc_prefab_id.length);
			// Each ship is offset from −15 to 14 on each axis from the centre.
			UnityEngine.GameObject npc = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(npc_shipOBJ[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_npc_prefab_id[shipType])], new UnityEngine.Vector3(spawn_xyz.x + UnityEngine.Random.Range(-15, 15), spawn_xyz.y + UnityEngine.Random.Range(-15, 15), spawn_xyz.z + UnityEngine.Random.Range(-15, 15)), UnityEngine.Quaternion.identity);
			((SCRIPT_npc_ship)npc.GetComponent(typeof(SCRIPT_npc_ship))).SHIP_id = shipType;
			((SCRIPT_npc_ship)npc.GetComponent(typeof(SCRIPT_npc_ship))).SHIP_patrol_rally = spawn_xyz;
		}
	}

	/// <summary>
	/// Spawns a pirate squad around spawn_xyz unless the stat
	/// GLOBAL_VARS.STATS_Highest_boss_commander_destroyed has already reached the current map id
	/// plus one.
	/// </summary>
	public static void makePirate(int number_of_ships, int max_type, UnityEngine.Vector3 spawn_xyz)
	{
		// On map 3, pirates spawn while the stat is below 4; genopt_pirate_respawn 1 spawns them
		// regardless.
		if (GLOBAL_VARS.STATS_Highest_boss_commander_destroyed < UnityScript.Lang.UnityBuiltins.parseInt(GLOBAL_VARS.PLAYER_map_id) + 1 || genopt_pirate_respawn == 1)
		{
			// i runs from 0 to number_of_ships inclusive, so a count of 2 spawns three ships.
			for (int i = 0; i <= number_of_ships; i += 1)
			{
				// Type 0 to max_type − 1; max_type is the gate's pirate level, so system 0, at
				// level 0, only gets type 0.
				int shipType = UnityEngine.Random.Range(0, max_type);
				UnityEngine.GameObject pirate = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(pirate_shipOBJ[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_pirate_prefab_id[shipType])], new UnityEngine.Vector3(spawn_xyz.x + UnityEngine.Random.Range(-15, 15), spawn_xyz.y + UnityEngine.Random.Range(-15, 15), spawn_xyz.z + UnityEngine.Random.Range(-15, 15)), UnityEngine.Quaternion.identity);
				((SCRIPT_pirate_ship)pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_id = shipType;
				((SCRIPT_pirate_ship)pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_patrol_rally = spawn_xyz;
				// Types above 3 carry EMP bombs and types above 6 also carry magweb bombs: type 5
				// gets only EMP, type 8 both.
				if (shipType > 3)
				{
					((SCRIPT_pirate_ship)pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_emp_bomb = true;
				}
				if (shipType > 6)
				{
					((SCRIPT_pirate_ship)pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_magweb_bomb = true;
				}
			}
			// The status message is set only when a squad was spawned.
			GLOBAL_VARS.SHIP_status = "Pirate Raiders have entered this sector.";
		}
	}

	/// <summary>
	/// A coroutine: its body runs only when driven, e.g. by StartCoroutine. It spawns one boss
	/// pirate with both bomb types, queues a popup with a random taunt, waits 0.1 seconds and then
	/// calls GLOBAL_VARS.targetAll("Pirates").
	/// </summary>
	public static System.Collections.IEnumerator makeBoss(string boss_name, int ship_type, UnityEngine.Vector3 spawn_xyz)
	{
		// An empty name becomes the pirate type's name plus " Officer".
		if (boss_name == string.Empty)
		{
			object officerName = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", GLOBAL_VARS.DB_SHIP_pirate_name[ship_type], " Officer");
			boss_name = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(officerName, typeof(string));
		}
		UnityEngine.GameObject tmp_pirate = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(pirate_shipOBJ[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(GLOBAL_VARS.DB_SHIP_pirate_prefab_id[ship_type])], new UnityEngine.Vector3(spawn_xyz.x + UnityEngine.Random.Range(-15, 15), spawn_xyz.y + UnityEngine.Random.Range(-15, 15), spawn_xyz.z + UnityEngine.Random.Range(-15, 15)), UnityEngine.Quaternion.identity);
		((SCRIPT_pirate_ship)tmp_pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_isboss = true;
		((SCRIPT_pirate_ship)tmp_pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_name = boss_name;
		((SCRIPT_pirate_ship)tmp_pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_id = ship_type;
		((SCRIPT_pirate_ship)tmp_pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_patrol_rally = spawn_xyz;
		((SCRIPT_pirate_ship)tmp_pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_emp_bomb = true;
		((SCRIPT_pirate_ship)tmp_pirate.GetComponent(typeof(SCRIPT_pirate_ship))).SHIP_magweb_bomb = true;
		// 0 to pirate_taunt.length − 1, which is 0 to 10 once Main has filled the eleven taunts.
		int taunt = UnityEngine.Random.Range(0, pirate_taunt.length);
		// Title, desc and sprite are pushed together so the three popup queues stay aligned by
		// index.
		GLOBAL_VARS.PU_pop_up_box_title.Push(boss_name);
		GLOBAL_VARS.PU_pop_up_box_desc.Push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "<color='#FFFFFFff'><size='11'>", pirate_taunt[taunt]), "</size></color>"));
		GLOBAL_VARS.PU_pop_up_box_sprite.Push(126);
		// targetAll runs after 0.1 seconds of game time, on a later frame than the spawn.
		yield return new UnityEngine.WaitForSeconds(0.1f);
		GLOBAL_VARS.targetAll("Pirates");
	}

	/// <summary>
	/// Posts one random job contract: picks a system and one of its stations, rolls a mining or
	/// transport job, prices it, appends it to the nine parallel GLOBAL_VARS.JOB_ lists, then
	/// announces it in the status line and the news.
	/// </summary>
	public static void makeJob()
	{
		int stationId = default(int);
		int stationPick = default(int);
		string systemName = null;
		string stationName = null;
		// A flat 10 percent is added to every payout.
		float bonus = 0.1f;
		int jobType = default(int);
		int systemId = default(int);
		float payout = default(float);
		float jobPrice = default(float);
		float cargoValue = default(float);
		string newsTitle = null;
		string newsDesc = null;
		// Drops the oldest entry from all nine lists together so they stay aligned; since trimming
		// happens only above 10, the lists settle at 11 entries after each push.
		if (GLOBAL_VARS.JOB_name.length > 10)
		{
			GLOBAL_VARS.JOB_name.RemoveAt(0);
			GLOBAL_VARS.JOB_type.RemoveAt(0);
			GLOBAL_VARS.JOB_price.RemoveAt(0);
			GLOBAL_VARS.JOB_sprite.RemoveAt(0);
			GLOBAL_VARS.JOB_desc.RemoveAt(0);
			GLOBAL_VARS.JOB_value_0.RemoveAt(0);
			GLOBAL_VARS.JOB_value_1.RemoveAt(0);
			GLOBAL_VARS.JOB_value_2.RemoveAt(0);
			GLOBAL_VARS.JOB_value_3.RemoveAt(0);
		}
		UnityScript.Lang.Array stationIds = new UnityScript.Lang.Array();
		// Max is exclusive, so any system up to the last can be picked for a job.
		systemId = UnityEngine.Random.Range(0, number_of_systems);
		// Collects the station ids, field 1 of each "prefab:id:x:y:z" record, of the chosen
		// system.
		object stationList = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_stations[systemId], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		// Coerced to string[] so each entry can be tested for empty and split directly.
		string[] stationEntries = (string[])Boo.Lang.Runtime.RuntimeServices.Coerce(stationList, typeof(string[]));
		for (int i = 0; i < UnityScript.Lang.Extensions.get_length(stationEntries); i += 1)
		{
			if (!string.IsNullOrEmpty(stationEntries[i]))
			{
				string[] stationParts = stationEntries[i].Split(((string)":")[0]);
				stationIds.Push(stationParts[1]);
			}
		}
		// With the default settings every system has at least one station, so stationIds is not
		// empty here.
		stationPick = UnityEngine.Random.Range(0, stationIds.length);
		stationId = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
		{
			stationIds[stationPick]
		}, typeof(UnityEngine.MonoBehaviour)));
		systemName = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(MAP_name[systemId], typeof(string));
		stationIds.Clear();
		// The station id indexes the global DB_STATION_name table, not the system's own list.
		stationName = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(GLOBAL_VARS.DB_STATION_name[stationId], typeof(string));
		// 0 is a mining job, 1 a transport job.
		jobType = UnityEngine.Random.Range(0, 2);
		if (jobType == 0)
		{
			// Any of the seven asteroid types.
			int asteroidType = UnityEngine.Random.Range(0, 7);
			// Float Range is inclusive, then truncated: with 50 cargo space the amount is 10 to
			// 50.
			int amount = (int)UnityEngine.Random.Range(10f, (float)GLOBAL_VARS.SHIP_cargo_space_max);
			string jobDesc = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(GLOBAL_VARS.DB_JOB_desc[jobType], typeof(string));
			// The template's NUMBER, ASTEROID and STATION tokens are replaced in turn.
			jobDesc = jobDesc.Replace("NUMBER", Convert.ToString(amount));
			string oldValue = "ASTEROID";
			string asteroidName = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(GLOBAL_VARS.DB_ASTEROID_name[asteroidType], typeof(string));
			jobDesc = jobDesc.Replace(oldValue, asteroidName);
			jobDesc = jobDesc.Replace("STATION", stationName);
			jobPrice = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_JOB_price[jobType]);
			// payout = job factor × amount × asteroid price, plus 10 percent: factor 2, amount 20
			// and price 15 give 600 + 60 = 660.
			cargoValue = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", amount, GLOBAL_VARS.DB_ASTEROID_price[asteroidType]));
			payout = jobPrice * UnityScript.Lang.UnityBuiltins.parseFloat(cargoValue);
			payout += payout * bonus;
			GLOBAL_VARS.JOB_name.push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Deliver ", amount), " "), GLOBAL_VARS.DB_ASTEROID_name[asteroidType]), " to "), stationName), " in "), systemName));
			GLOBAL_VARS.JOB_type.push("Mine");
			// The stored price is truncated to an int, while the news text shows the float payout.
			GLOBAL_VARS.JOB_price.push(UnityScript.Lang.UnityBuiltins.parseInt(payout));
			GLOBAL_VARS.JOB_sprite.push(GLOBAL_VARS.DB_JOB_sprite[jobType]);
			GLOBAL_VARS.JOB_desc.push(jobDesc);
			// value_0 to value_3 hold the asteroid type, its name, the amount and the station
			// name.
			GLOBAL_VARS.JOB_value_0.push(asteroidType);
			GLOBAL_VARS.JOB_value_1.push(GLOBAL_VARS.DB_ASTEROID_name[asteroidType]);
			GLOBAL_VARS.JOB_value_2.push(amount);
			GLOBAL_VARS.JOB_value_3.push(stationName);
			GLOBAL_VARS.SHIP_status = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(" New Mine and Deliver Job available at ", stationName), ".");
			newsTitle = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("New Job Contract at ", stationName), " in "), systemName);
			newsDesc = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("A new 'Mine and Deliver' Job Contract has been posted at the ", stationName), " in "), systemName), " with a payout of $"), payout), " credits upon completion.");
			makeNews(newsTitle, newsDesc);
		}
		if (jobType == 1)
		{
			// Module ids 54 to 63.
			int moduleId = UnityEngine.Random.Range(0, 10) + 54;
			int amount = (int)UnityEngine.Random.Range(10f, (float)GLOBAL_VARS.SHIP_cargo_space_max);
			string jobDesc = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(GLOBAL_VARS.DB_JOB_desc[jobType], typeof(string));
			jobDesc = jobDesc.Replace("NUMBER", Convert.ToString(amount));
			string oldValue = "ITEM";
			string moduleName = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(GLOBAL_VARS.DB_MODULE_name[moduleId], typeof(string));
			jobDesc = jobDesc.Replace(oldValue, moduleName);
			jobDesc = jobDesc.Replace("STATION", stationName);
			jobPrice = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_JOB_price[jobType]);
			// Same formula as the mining job, using the module price.
			cargoValue = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", amount, GLOBAL_VARS.DB_MODULE_price[moduleId]));
			payout = jobPrice * UnityScript.Lang.UnityBuiltins.parseFloat(cargoValue);
			payout += payout * bonus;
			GLOBAL_VARS.JOB_name.push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Transport ", amount), " "), GLOBAL_VARS.DB_MODULE_name[moduleId]), " to "), stationName), " in "), systemName));
			GLOBAL_VARS.JOB_type.push("Trade");
			GLOBAL_VARS.JOB_price.push(UnityScript.Lang.UnityBuiltins.parseInt(payout));
			GLOBAL_VARS.JOB_sprite.push(GLOBAL_VARS.DB_JOB_sprite[jobType]);
			GLOBAL_VARS.JOB_desc.push(jobDesc);
			// value_0 to value_3 hold the module id, its name, the amount and the station name.
			GLOBAL_VARS.JOB_value_0.push(moduleId);
			GLOBAL_VARS.JOB_value_1.push(GLOBAL_VARS.DB_MODULE_name[moduleId]);
			GLOBAL_VARS.JOB_value_2.push(amount);
			GLOBAL_VARS.JOB_value_3.push(stationName);
			GLOBAL_VARS.SHIP_status = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(" New Collect and Transport Job available at ", stationName), ".");
			newsTitle = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("New Job Contract at ", stationName), " in "), systemName);
			newsDesc = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("A new 'Collect and Transport' Job Contract has been posted at the ", stationName), " in "), systemName), " with a payout of $"), payout), " credits upon completion.");
			makeNews(newsTitle, newsDesc);
		}
	}

	/// <summary>
	/// Nudges one random station's price modifier by −0.2 to 0.2, keeps it between 0.5 and 2.5, and
	/// posts a news item about it.
	/// </summary>
	public static void adjustPrices()
	{
		int stationIndex = UnityEngine.Random.Range(0, GLOBAL_VARS.DB_STATION_name.length);
		float change = UnityEngine.Random.Range(-0.2f, 0.2f);
		float oldModifier = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_STATION_price_modifier[stationIndex]);
		float newModifier = oldModifier + change;
		// Upper clamp: 2.4 + 0.18 = 2.58 becomes 2.5.
		if (!(newModifier <= 2.5f))
		{
			newModifier = 2.5f;
		}
		// Lower clamp: 0.6 − 0.15 = 0.45 becomes 0.5.
		if (!(newModifier >= 0.5f))
		{
			newModifier = 0.5f;
		}
		GLOBAL_VARS.DB_STATION_price_modifier[stationIndex] = newModifier;
		// A change of exactly 0 matches neither branch below, so makeNews receives a null title
		// and desc.
		string title = null;
		string desc = null;
		if (Convert.ToSingle(change) > 0f)
		{
			object risenTitle = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "Prices have risen at ", GLOBAL_VARS.DB_STATION_name[stationIndex]);
			title = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(risenTitle, typeof(string));
			// Shows the raw change and the new modifier as a whole percent, e.g. a modifier of
			// 1.25 reads 125.
			object risenDesc = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Due to increased demand on station services and personnel, Prices have climbed ", Convert.ToString(change)), ". Prices are now "), UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
			{
				Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", GLOBAL_VARS.DB_STATION_price_modifier[stationIndex], 100)
			}, typeof(UnityEngine.MonoBehaviour))), " % of the market average at this station.");
			desc = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(risenDesc, typeof(string));
		}
		if (Convert.ToSingle(change) < 0f)
		{
			object fallenTitle = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "Prices have fallen at ", GLOBAL_VARS.DB_STATION_name[stationIndex]);
			title = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(fallenTitle, typeof(string));
			object fallenDesc = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Due to decreased demand on station services and personnel, Prices have fallen ", Convert.ToString(change)), ". Prices are now "), UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseInt", new object[1]
			{
				Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", GLOBAL_VARS.DB_STATION_price_modifier[stationIndex], 100)
			}, typeof(UnityEngine.MonoBehaviour))), " % of the market average at this station.");
			desc = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(fallenDesc, typeof(string));
		}
		makeNews(title, desc);
	}

	/// <summary>
	/// Appends one item to the news feed; when it already holds exactly seven, the oldest title and
	/// desc are dropped first, so pushes through this method keep the feed at seven with titles and
	/// descs sharing indexes.
	/// </summary>
	public static void makeNews(string title, string desc)
	{
		if (GLOBAL_VARS.NEWS_title.length == 7)
		{
			GLOBAL_VARS.NEWS_title.RemoveAt(0);
			GLOBAL_VARS.NEWS_desc.RemoveAt(0);
		}
		GLOBAL_VARS.NEWS_title.Push(title);
		GLOBAL_VARS.NEWS_desc.Push(desc);
	}

	/// <summary>
	/// On a lucky roll, adds an upgraded Active or Static module to the player's
	/// GLOBAL_VARS.MODULE_ lists and queues a popup describing it.
	/// </summary>
	public static void getRareModule(int map_lvl)
	{
		// 1 to 99, succeeding above 90 − 2 × map id: map 0 needs 91 or more (9 in 99), map 5 needs
		// 81 or more (19 in 99).
		int findRoll = UnityEngine.Random.Range(1, 100);
		if (findRoll > 90 - GLOBAL_VARS.PLAYER_map_id * 2)
		{
			float energyUse = 0f;
			float strength = 0f;
			float special = 0f;
			int divisor = 0;
			int moduleId = default(int);
			// Redraws until the module's class is "Active" or "Static"; DB_MODULE_class must hold
			// at least one such id from 1 up, or this loop does not end.
			while (true)
			{
				moduleId = UnityEngine.Random.Range(1, GLOBAL_VARS.DB_MODULE_name.length);
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_class[moduleId], "Active") || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_class[moduleId], "Static"))
				{
					break;
				}
			}
			// Rare for 1–70, Epic for 71–95, Artifact for 96–99; the divisor sets the upgrade as
			// 1/divisor of the base value.
			int rarityRoll = UnityEngine.Random.Range(1, 100);
			string rarity;
			if (rarityRoll > 95)
			{
				rarity = "Artifact";
				divisor = 2;
			}
			else if (rarityRoll > 70)
			{
				rarity = "Epic";
				divisor = 3;
			}
			else
			{
				rarity = "Rare";
				divisor = 4;
			}
			// Active modules lose 1/divisor of energy use and special and gain 1/divisor of
			// strength: Epic (3) turns energy 9, strength 12, special 6 into 6, 16, 4.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_class[moduleId], "Active"))
			{
				energyUse = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_energy_use[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_energy_use[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), divisor)));
				strength = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_strength[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_strength[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), divisor)));
				special = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_special[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_special[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), divisor)));
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLOBAL_VARS.DB_MODULE_class[moduleId], "Static"))
			{
				// Static modules keep base energy use and special and only gain strength.
				energyUse = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_MODULE_energy_use[moduleId]);
				strength = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_strength[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
				{
					GLOBAL_VARS.DB_MODULE_strength[moduleId]
				}, typeof(UnityEngine.MonoBehaviour)), divisor)));
				special = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(GLOBAL_VARS.DB_MODULE_special[moduleId]);
			}
			// Rounded with GLOBAL_VARS.roundDecimal, and the rounded values are both stored and
			// shown in the popup.
			energyUse = GLOBAL_VARS.roundDecimal(energyUse);
			strength = GLOBAL_VARS.roundDecimal(strength);
			special = GLOBAL_VARS.roundDecimal(special);
			// Every MODULE_ list gets one push, so the new module shares a single index across all
			// of them.
			GLOBAL_VARS.MODULE_id.Push(moduleId);
			GLOBAL_VARS.MODULE_type.Push(GLOBAL_VARS.DB_MODULE_type[moduleId]);
			GLOBAL_VARS.MODULE_class.Push(GLOBAL_VARS.DB_MODULE_class[moduleId]);
			GLOBAL_VARS.MODULE_name.Push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(rarity, " "), GLOBAL_VARS.DB_MODULE_name[moduleId]));
			GLOBAL_VARS.MODULE_sprite.Push(GLOBAL_VARS.DB_MODULE_sprite[moduleId]);
			// New modules start uninstalled, switched off, with no live prefab and zero charge.
			GLOBAL_VARS.MODULE_installed.Push(false);
			GLOBAL_VARS.MODULE_state.Push(false);
			GLOBAL_VARS.MODULE_prefab_is_live.Push(false);
			GLOBAL_VARS.MODULE_energy_use.Push(energyUse);
			GLOBAL_VARS.MODULE_strength.Push(strength);
			GLOBAL_VARS.MODULE_special.Push(special);
			// Price is base price × divisor, so a Rare module costs four times base and an
			// Artifact twice.
			GLOBAL_VARS.MODULE_price.Push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
			{
				GLOBAL_VARS.DB_MODULE_price[moduleId]
			}, typeof(UnityEngine.MonoBehaviour)), divisor));
			GLOBAL_VARS.MODULE_desc.Push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Special ", rarity), " Module\n"), GLOBAL_VARS.DB_MODULE_desc[moduleId]));
			GLOBAL_VARS.MODULE_charge.Push(0f);
			// The popup title reads like "Epic <module name> was uncovered".
			GLOBAL_VARS.PU_pop_up_box_title.Push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.op_Addition(rarity, " "), GLOBAL_VARS.DB_MODULE_name[moduleId]), " was uncovered"));
			GLOBAL_VARS.PU_pop_up_box_desc.Push(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "<color='#FFFFFFff'><size='11'>", GLOBAL_VARS.DB_MODULE_desc[moduleId]), "</size></color>"), "\n<color='#7474A3ff'><size='11'>Strength: "), strength), " / Energy Use: "), energyUse), " / Special: "), special), "</size></color>"));
			GLOBAL_VARS.PU_pop_up_box_sprite.Push(GLOBAL_VARS.DB_MODULE_sprite[moduleId]);
		}
	}

	/// <summary>
	/// Applies system id's MAP_colors as the skybox tint using all four parts, and as the color of
	/// the Light on specialOBJ[3] using r, g, b with alpha 0.9, then sets the material as the scene
	/// skybox. ".5,.4,.6,.5" gives a tint of (0.5, 0.4, 0.6, 0.5).
	/// </summary>
	public static void changeSkybox(int id)
	{
		object colorParts = UnityScript.Lang.UnityRuntimeServices.Invoke(MAP_colors[id], "Split", new object[1]
		{
			((string)",")[0]
		}, typeof(UnityEngine.MonoBehaviour));
		UnityEngine.Color color = new UnityEngine.Color(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				0
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				1
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				2
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				3
			})
		}, typeof(UnityEngine.MonoBehaviour))));
		skyboxOBJ[0].SetColor("_Tint", color);
		// This writes the Light on the object held in specialOBJ[3], so copies instantiated
		// afterwards carry the new color.
		UnityEngine.Light light = (UnityEngine.Light)specialOBJ[3].GetComponent(typeof(UnityEngine.Light));
		light.color = new UnityEngine.Color(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				0
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				1
			})
		}, typeof(UnityEngine.MonoBehaviour))), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityScript.Lang.UnityBuiltins), "parseFloat", new object[1]
		{
			Boo.Lang.Runtime.RuntimeServices.GetSlice(colorParts, string.Empty, new object[1]
			{
				2
			})
		}, typeof(UnityEngine.MonoBehaviour))), 0.9f);
		UnityEngine.RenderSettings.skybox = skyboxOBJ[0];
	}

	/// <summary>
	/// Formats seconds as hh:mm:ss, e.g. 3725.7 → "01:02:05". Seconds are truncated, not rounded
	/// by the "00" format.
	/// </summary>
	public static string getTimeStr(float t)
	{
		// Hours are not wrapped at 24 and "00" only sets a minimum width, so 360000 seconds gives
		// "100:00:00".
		int hours = (int)(t / 3600f);
		// Minutes come from the remainder within the current hour.
		int minutes = (int)(t % 3600f / 60f);
		int seconds = (int)(t % 60f);
		return Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(hours.ToString("00"), ":"), minutes.ToString("00")), ":"), seconds.ToString("00"));
	}

	/// <summary>
	/// Fills the preset tables; makeGalaxy reads station_shop[0] and makeBoss reads pirate_taunt,
	/// so this must run before either of them.
	/// </summary>
	public virtual void Main()
	{
		station_shop[0] = "1,6,12,18,24,30,36,42,48,66,72,54,55,56,84,85,86,87,78,63,64";
		station_shop[1] = "1,7,13,19,25,31,37,43,49,67,73,54,55,56,57,58,84,85,86,87,81,63,64";
		station_shop[2] = "2,8,14,20,26,32,38,44,50,68,74,54,55,56,57,58,59,60,84,85,86,87,79,63,64";
		station_shop[3] = "3,9,15,21,27,33,39,45,51,69,75,54,55,56,57,58,59,60,84,85,86,87,82,63,64";
		station_shop[4] = "4,10,16,22,28,34,40,46,52,70,76,54,55,56,57,58,59,60,61,62,84,85,86,87,80,63,64";
		station_shop[5] = "5,11,17,23,29,35,41,47,53,71,77,54,55,56,57,58,59,60,61,62,88,89,90,91,83,63,64";
		// Preset shipyard lists of ship ids, one per entry of station_shop.
		station_shipyard[0] = "0,1";
		station_shipyard[1] = "0,1,2";
		station_shipyard[2] = "0,1,2,3";
		station_shipyard[3] = "1,2,3,4";
		station_shipyard[4] = "1,2,3,4";
		station_shipyard[5] = "1,2,3,4";
		pirate_taunt[0] = "I suspect you think you are just gonna take over this sector? You better think again! Newbies like yourself always make mistakes in combat, and this time will be no different. Prepare to give up the ghost!";
		pirate_taunt[1] = "You better call home while you can, I'm sure this fight won't last long. Is that training wheels on your ship? You have got to be one of the greenest pilots i've ever had the pleasure of smearing!";
		pirate_taunt[2] = "Looks like someone just got thier pilots license. Let me guess, you had to take the test twice after you failed to parallel dock. No worries mate, let me easy on in behind ya for that kill shot.";
		pirate_taunt[3] = "Well look what we have here. A fighter... I do like it when they fight back. Your resistance to the inevitable only makes me enjoy this all the more. One question though... would you mind if I kill you slowly?";
		pirate_taunt[4] = "That has to be the ugliest ship i've seen all week. Sure, I know, We are all flying around in hunks of junk... but wow, would it hurt you to give that thing a wash now and then. Guess it won't matter now.";
		pirate_taunt[5] = "Have you ever seen a grown man naked? oh... sorry 'bout that, I was sexting on the comm link with this cute little rogue I met last night at Jethrow's titty shack. What do you say we wrap this up quick.";
		pirate_taunt[6] = "I'll be Maverick and you can be... Duck, duck, GOOSE! Surely that classic reference won't fly over your head... just like your crappy weapons do. Alright, alright... no more fooling around. I'm getting hungry.";
		pirate_taunt[7] = "You have got to be kidding me! Man, those Corporate Fed guys must really be getting desperate for slave miners. I almost feel bad for you... almost. Tell ya what, I will make this quick and painless.";
		pirate_taunt[8] = "What the hell is going on here, where is my squad? Well, I guess I will have to sort this out after I dispatch the like of you. Surely you aren't responsible for this... but you will pay none the less.";
		pirate_taunt[9] = "I've heard that you have been causing a few problems in this sector. They pulled me away from dinner to come here and deal with you myself. Can you tell i'm not to happy about this? ";
		pirate_taunt[10] = "You do realize I just washed this ship. If you so much as get one scratch on it, I will pull you spine apart with a mining laser and use your bones as target practice. Let's dance underpants!";
	}
}
