/*
 * Tests for flight controls: throttle, autopilot, camera modes and zoom, the galaxy map, and
 * targeting. Each test starts a new game, drives it by key, click, pick or raw input commands
 * through Program.Run, and then checks GLOBAL_VARS, the SCRIPT_camera distance, the main camera,
 * or the text on screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FlightTests
{
	// J10
	[Fact]
	public void ThrottleKeyMovesTheShipAndBurnsFuel()
	{
		Play.NewGame();
		Vector3 start = GLOBAL_VARS.PLAYER_ship.transform.position;
		float fuel = GLOBAL_VARS.SHIP_fuel;
		Play.Key("e", 40);
		Play.Frames(40);
		Assert.True(GLOBAL_VARS.SHIP_set_speed > 1.5f);
		Assert.True(Vector3.Distance(start, GLOBAL_VARS.PLAYER_ship.transform.position) > 1);
		Assert.True(GLOBAL_VARS.SHIP_fuel < fuel);
		// The HUD must show an ENGINES line whose first value is not 0.
		Assert.Contains(Host.Controls, c => c.PlainText.Contains("ENGINES : ") && !c.PlainText.Contains("ENGINES : 0 /"));
	}

	// J11
	[Fact]
	public void AutopilotFliesToTheTargetAndStopsInRange()
	{
		Play.NewGame();
		GameObject station = Host.FindObject("Station - 0");
		Play.Pick("Station - 0");
		float before = Vector3.Distance(station.transform.position, GLOBAL_VARS.PLAYER_ship.transform.position);
		Play.Frames(400);
		// Autopilot must close at least 5 units and stop within lock range, at which point docking
		// is offered.
		Assert.True(GLOBAL_VARS.SHIP_target_distance < before - 5);
		Assert.True(GLOBAL_VARS.SHIP_target_distance <= GLOBAL_VARS.SHIP_lock_range);
		Assert.True(Play.Shows("dock_btn"));
		Play.Click("autorange_on_btn");
		// Clicking the autorange button turns autorange off.
		Assert.False(GLOBAL_VARS.SHIP_autorange);
	}

	// J12
	[Fact]
	public void CameraModeAndZoom()
	{
		Play.NewGame();
		Play.Key("p");
		Assert.Equal("Pilot camera view activated. (P)", GLOBAL_VARS.SHIP_status);
		Play.Click("camera_btn");
		Assert.Equal("Free-move camera view activated. (P)", GLOBAL_VARS.SHIP_status);
		Play.Frames(40);
		float zoom = SCRIPT_camera.distance;
		Play.Click("zoom_out_btn");
		Play.Frames(40);
		Assert.True(SCRIPT_camera.distance > zoom + 500);
		zoom = SCRIPT_camera.distance;
		// A negative wheel step zooms out further, so the distance grows.
		Program.Run("wheel -0.1");
		Play.Frames(40);
		Assert.True(SCRIPT_camera.distance > zoom + 10);
		float yaw = Camera.main.transform.eulerAngles.y;
		Program.Run("drag 1 600 200 800 200");
		Play.Frames(10);
		// Maps the yaw change into -180..180 so that wrapping past 360 does not matter. For
		// example, 350 to 10 gives (10-350+540)%360-180 = 20.
		float turned = (Camera.main.transform.eulerAngles.y - yaw + 540) % 360 - 180;
		// A 200-pixel horizontal drag must turn the camera about 20 degrees, in either direction.
		Assert.InRange(System.Math.Abs(turned), 19f, 21f);
	}

	// J13
	[Fact]
	public void GalaxyMapShowsTheSystems()
	{
		Play.NewGame();
		Play.Click("map_btn");
		Play.Frames(150);
		Assert.True(SCRIPT_camera.distance > 1000, "distance " + SCRIPT_camera.distance);
		Assert.True(Play.Shows("* "), Play.Screen());
	}

	// J14
	[Fact]
	public void ClickingAStationTargetsIt()
	{
		Play.NewGame();
		Play.Pick("Station - 0");
		Assert.Equal("Station", GLOBAL_VARS.TARGET_type);
		Assert.True(Play.Shows((string)GLOBAL_VARS.DB_STATION_name[0]));
		Assert.True(Play.Shows("(Station)"), Play.Screen());
		// Targeting a station sets the throttle to at least full speed.
		Assert.True(GLOBAL_VARS.SHIP_set_speed >= GLOBAL_VARS.SHIP_speed_max);
	}

	// J15
	[Fact]
	public void TargetListSelectsAndUnlocks()
	{
		Play.NewGame();
		string name = (string)GLOBAL_VARS.DB_STATION_name[0];
		// Dragging a box over the whole 1280x720 screen fills the target list with entries such as
		// "name,Station...".
		Program.Run("drag 0 0 0 1280 720");
		Assert.Contains(GLOBAL_VARS.ALL_TARGETS_name.Cast<object>(), n => ((string)n).StartsWith(name + ",Station"));
		// The list is cleared so that the button's refill can be observed.
		GLOBAL_VARS.ALL_TARGETS_name.Clear();
		Play.Click("target_btn_1");
		Assert.Contains(GLOBAL_VARS.ALL_TARGETS_name.Cast<object>(), n => ((string)n).StartsWith(name + ",Station"));
		Play.Click(name);
		Assert.Equal(name, GLOBAL_VARS.TARGET_name);
		Play.Click("unlock_on_btn");
		Assert.True(Play.Shows("No Target Selected"));
	}
}
