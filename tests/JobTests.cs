/*
 * Runs the example scenes through the Play helper and checks, by object name, the states and
 * printed lines their scripts produce over given spans of game time. Each test loads its scene
 * first, which rebuilds every object. Engine and GlovalScripts keep static state that the tests
 * set and read directly between steps. Button and trigger handlers are called with Play.Send
 * between spans of time rather than through input.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Expects the splash to give way to the UI root between 3.4 and 3.6 seconds. Engine.Load
	/// rebuilds the menu with the splash active, so its staying off on the second visit must come
	/// from state kept outside the scene's objects.
	/// </summary>
	[Fact]
	public void SplashShowsOnlyOnTheFirstVisit()
	{
		Play.Load("Menu");
		Play.Seconds(3.4f);
		Assert.True(Play.Find("Splash").activeSelf);
		Assert.False(Play.Find("UI Root").activeSelf);
		Play.Seconds(0.2f);
		Assert.False(Play.Find("Splash").activeSelf);
		Assert.True(Play.Find("UI Root").activeSelf);

		Engine.Load("Menu");
		Play.Seconds(1 / 60f);
		Assert.False(Play.Find("Splash").activeSelf);
		Assert.True(Play.Find("UI Root").activeSelf);
	}

	[Fact]
	public void PanelsSwitchAndExitQuits()
	{
		Play.Load("Menu");
		GameObject main = Play.Find("Main Panel"), levels = Play.Find("Level Panel"), exit = Play.Find("Exit Panel");
		Play.Send("Menu", "Play_Button");
		Assert.True(levels.activeSelf && !main.activeSelf);
		Play.Send("Menu", "Back_Button");
		Assert.True(main.activeSelf && !levels.activeSelf);
		Play.Send("Menu", "Exit_Button");
		Assert.True(exit.activeSelf && !main.activeSelf);
		Play.Send("Menu", "Really_Exit_No");
		Assert.True(main.activeSelf && !exit.activeSelf);
		Assert.False(Engine.quit);
		Play.Send("Menu", "Really_Exit");
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Application.OpenURL only prints Opens and the address, so each link is looked for in
	/// Play.Output.
	/// </summary>
	[Fact]
	public void StoreLinksOpenTheirAddresses()
	{
		Play.Load("Menu");
		Play.Send("Menu", "More_Button");
		Play.Send("Menu", "Rate_Button");
		Assert.Contains("Opens https://itunes.apple.com/us/artist/sample-studio/id000000000", Play.Output);
		Assert.Contains("Opens itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_APP_ID", Play.Output);
	}

	/// <summary>
	/// Async loads finish only inside a frame, so finding the level in Engine.sceneName right after
	/// the send means the handler loaded it at once. myads prints its line only after
	/// RequestInterstitial, so a request must run before or during the send.
	/// </summary>
	[Fact]
	public void LevelStartShowsTheAdAndLoadsTheLevel()
	{
		Play.Load("Menu");
		Play.Seconds(1 / 60f);
		GameObject levels = Play.Find("Level Panel"), loading = Play.Find("Loading Label");
		levels.SetActive(true);
		Play.Send("Menu", "Level_Start");
		Assert.Contains("Interstitial ad shown", Play.Output);
		Assert.False(levels.activeSelf);
		Assert.True(loading.activeSelf);
		Assert.Equal("Jet Plane (2 Axis)", Engine.sceneName);
	}

	/// <summary>
	/// The chosen level must outlive the menu's objects, which the load drops, and reach the
	/// level's briefing label after one frame.
	/// </summary>
	[Fact]
	public void PressedLevelButtonSetsTheLevel()
	{
		Play.Load("Menu");
		Play.Send("Menu", "levelselect", Play.Button("Level 3"));
		Play.Send("Menu", "Level_Start");
		Play.Seconds(1 / 60f);
		Assert.StartsWith("Level 3\n", Play.Find("Briefing Label").GetComponent<UILabel>().text);
	}

	/// <summary>
	/// Engine.Frame raises an async load's progress by 0.1 a frame up to 0.9 and loads its scene on
	/// the frame after. A load requested in the first frame holds 0.5 after five frames and 0.9
	/// after nine, one step ahead of the expected 0.4 and 0.8, and the scene switches on frame ten.
	/// </summary>
	[Fact]
	public void LoadingFollowsProgressThenLoadsDemo()
	{
		Play.Load("Loading");
		UISlider slider = Play.Find("Progress").GetComponent<UISlider>();
		Play.Seconds(5 / 60f);
		Assert.Equal(0.4f, slider.value, 3);
		Play.Seconds(4 / 60f);
		Assert.Equal(0.8f, slider.value, 3);
		Assert.Equal("Loading", Engine.sceneName);
		Play.Seconds(3 / 60f);
		Assert.Equal("demo", Engine.sceneName);
	}
}

public class LevelTests
{
	/// <summary>
	/// The briefing should last about eight seconds. At 7.9 s the stale time_dead_flag is already
	/// cleared, and the Window Panel, built active, is off. By 8.1 s the panel, camera and player
	/// are on.
	/// </summary>
	[Fact]
	public void BriefingClearsLastRunThenStartsTheFlight()
	{
		Play.Load("demo");
		GlovalScripts.time_dead_flag = true;
		Play.Seconds(7.9f);
		Assert.False(GlovalScripts.time_dead_flag);
		Assert.Equal("Level 1\n “Destroy all targets.”", Play.Find("Briefing Label").GetComponent<UILabel>().text);
		Assert.True(Play.Find("Briefing").activeSelf);
		Assert.False(Play.Find("Window Panel").activeSelf || Play.Find("Main Camera").activeSelf || Play.Find("Player").activeSelf);
		Assert.False(GlovalScripts.brifing_end_flag);
		Play.Seconds(0.2f);
		Assert.False(Play.Find("Briefing").activeSelf);
		Assert.True(Play.Find("Window Panel").activeSelf && Play.Find("Main Camera").activeSelf && Play.Find("Player").activeSelf);
		Assert.True(GlovalScripts.brifing_end_flag);
	}

	/// <summary>
	/// When the time runs out the scale drops to 0. Because Time.deltaTime is timeScale / 60, every
	/// script that steps by deltaTime stands still after that.
	/// </summary>
	[Fact]
	public void MissionTimerRunsOutAfterTenMinutes()
	{
		Play.Load("demo");
		UILabel label = Play.Find("Time Label").GetComponent<UILabel>();
		Play.Seconds(9f);
		Assert.Equal("09 : 59", label.text);
		Play.Seconds(600f);
		Assert.Equal("Time ends!", label.text);
		Assert.True(GlovalScripts.time_dead_flag);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void SpeedometerFollowsTheThrottle()
	{
		Play.Load("demo");
		Play.Find("Throttle").GetComponent<UISlider>().value = 1;
		Play.Seconds(30f);
		Assert.Equal("300m/s", Play.Find("Speed Label").GetComponent<UILabel>().text);
		Assert.InRange(Play.Find("Speed Needle").transform.localPosition.y, 90f, 100f);
		Play.Find("Throttle").GetComponent<UISlider>().value = 0;
		Play.Seconds(30f);
		Assert.Equal("0m/s", Play.Find("Speed Label").GetComponent<UILabel>().text);
	}

	[Fact]
	public void LandingSwitchesTheRunway()
	{
		Play.Load("demo");
		Play.Seconds(1 / 60f);
		Assert.False(Play.Find("Return Briefing").activeSelf);
		GlovalScripts.chang_keyi_flag = true;
		Play.Seconds(1 / 60f);
		Assert.True(Play.Find("Return Briefing").activeSelf);
		Assert.False(Play.Find("Takeoff Runway").activeSelf);
		Assert.True(Play.Find("Landing Runway").activeSelf);
	}

	/// <summary>
	/// One second of holding the gun gives 60 rounds, one per frame of Time's 1/60 s. The gun stops
	/// once its gauge is empty and stays stopped while held, and only release lets the gauge
	/// refill. Ten frames of missile give ten rounds, and the ten frames after release give none.
	/// The Crosshair gets a UIButton on the spot so that the send has an argument, yet it launches
	/// nothing.
	/// </summary>
	[Fact]
	public void WeaponsFireWhileHeldWithinTheirGauges()
	{
		Play.Load("demo");
		Play.Seconds(8.2f);
		int[] rounds = Play.Find("Player").GetComponent<WeaponController>().launched;
		UISprite gun = Play.Find("Bullet Gauge").GetComponent<UISprite>(), bomb = Play.Find("Bomb Gauge").GetComponent<UISprite>();

		Play.Send("Player", "Fire_start_shoot_func", Play.Button("Button - Bullet"));
		Play.Seconds(1f);
		Assert.Equal(60, rounds[0]);
		Assert.Equal(0.8f, gun.fillAmount, 3);
		Play.Seconds(4f);
		Assert.InRange(rounds[0], 269, 271);
		Assert.Equal(0f, gun.fillAmount);
		int stopped = rounds[0];
		Play.Seconds(1f);
		Assert.Equal(stopped, rounds[0]);
		Play.Send("Player", "Fire_end_shoot_func", Play.Button("Button - Bullet"));
		Play.Seconds(1f);
		Assert.Equal(0.1f, gun.fillAmount, 3);

		Play.Send("Player", "Fire_start_shoot_func", Play.Button("Button - bomb"));
		Play.Seconds(1f);
		Play.Send("Player", "Fire_end_shoot_func", Play.Button("Button - bomb"));
		Assert.Equal(60, rounds[1]);
		Assert.Equal(0.8f, bomb.fillAmount, 3);

		Play.Send("Player", "Fire_start_shoot_func", Play.Button("Button - Missile"));
		Play.Seconds(10 / 60f);
		Play.Send("Player", "Fire_end_shoot_func", Play.Button("Button - Missile"));
		Play.Seconds(10 / 60f);
		Assert.Equal(10, rounds[2]);

		Play.Send("Player", "Fire_start_shoot_func", Play.Find("Crosshair").AddComponent<UIButton>());
		Play.Seconds(1f);
		Assert.Equal(new[] { stopped, 60, 10 }, rounds);
	}

	/// <summary>
	/// The three wheels each add one mark per frame, in left, right, middle order. So the first
	/// three marks start trails with -1, and each later mark joins the one three places back, its
	/// own wheel's last mark. With the left wheel lifted, only the right and middle continue, from
	/// count - 2 and count - 1. Once the runway loses its Floor tag, no wheel marks.
	/// </summary>
	[Fact]
	public void WheelsOnTheFloorLaySkidMarksInTheirOwnTrails()
	{
		Play.Load("demo");
		Play.Seconds(8.2f);
		var marks = Play.Find("Skidmarks").GetComponent<Skidmarks>().marks;
		Assert.Equal(new Vector3(-2, 0.5f, 6), marks[0].position);
		Assert.True(marks.Count > 3 && marks.Count % 3 == 0);
		Assert.All(Enumerable.Range(0, marks.Count), i => Assert.Equal(i < 3 ? -1 : i - 3, marks[i].lastIndex));

		int count = marks.Count;
		Play.Find("Left Wheel").transform.position = new Vector3(-2, 1.2f, 6);
		Play.Seconds(1 / 60f);
		Assert.Equal(new[] { count - 2, count - 1 }, marks.Skip(count).Select(mark => mark.lastIndex));
		Play.Find("Runway").tag = "Untagged";
		Play.Seconds(1 / 60f);
		Assert.Equal(count + 2, marks.Count);
	}

	/// <summary>
	/// The alarm follows the player within a frame. A runway collider raises nothing. The rocket's
	/// collider turns the warning on for about three seconds with one alarm sound, and a second
	/// rocket's warning lasts about two.
	/// </summary>
	[Fact]
	public void MissileAlarmWarnsOfEnemyRockets()
	{
		Play.Load("demo");
		GameObject warning = Play.Find("Missile Warning"), alarm = Play.Find("Missile Alarm");
		Play.Find("Player").transform.position = new Vector3(5, 60, 70);
		Play.Seconds(1 / 60f);
		Assert.Equal(new Vector3(5, 60, 70), alarm.transform.position);

		Play.Send("Missile Alarm", "OnTriggerEnter", Play.Find("Runway").collider);
		Play.Seconds(1 / 60f);
		Assert.False(warning.activeSelf);
		Assert.Empty(alarm.GetComponent<AudioSource>().played);

		Play.Send("Missile Alarm", "OnTriggerEnter", Play.Find("bullet_rocket_Enenmy(Clone)").collider);
		Play.Seconds(2.9f);
		Assert.True(warning.activeSelf);
		Assert.Equal(new[] { "alarm" }, alarm.GetComponent<AudioSource>().played);
		Play.Seconds(0.2f);
		Assert.False(warning.activeSelf);

		Play.Send("Missile Alarm", "OnTriggerEnter", Play.Find("bullet_rocket_Enenmy(Clone)").collider);
		Play.Seconds(1.9f);
		Assert.True(warning.activeSelf);
		Play.Seconds(0.2f);
		Assert.False(warning.activeSelf);
	}

	[Fact]
	public void MissileSinksTenUnitsAndBombFalls()
	{
		Play.Load("demo");
		Play.Seconds(1f);
		Assert.Equal(300f, Play.Find("Bomb").transform.position.y, 2);
		Play.Seconds(11f);
		Assert.Equal(290f, Play.Find("Missile").transform.position.y, 2);
		Play.Find("Missile").transform.position = new Vector3(0, 500, 300);
		Play.Seconds(1f);
		Assert.Equal(500f, Play.Find("Missile").transform.position.y);
	}

	/// <summary>
	/// The first frame clears a stale gv_level1_out_flag. Only the player's collider changes flags:
	/// entering sets the landing briefing and wheel flags, and leaving sets the takeoff and level
	/// exit flags and clears the wheel flag.
	/// </summary>
	[Fact]
	public void ZonesSetTheirFlagsForThePlayerOnly()
	{
		Play.Load("demo");
		GlovalScripts.gv_level1_out_flag = true;
		Play.Seconds(1 / 60f);
		Assert.False(GlovalScripts.gv_level1_out_flag);
		Collider player = Play.Find("Player").collider, other = Play.Find("bullet_rocket_Enenmy(Clone)").collider;
		string[] zones = { "Takeoff Zone", "Landing Briefing Zone", "Landing Wheel Zone", "Level 1 Exit Zone" };
		bool[] Flags() => new[] { GlovalScripts.riRuck_falg, GlovalScripts.chang_brifing_flag, GlovalScripts.landing_Open_wheel_flag, GlovalScripts.gv_level1_out_flag };

		foreach (string zone in zones)
		{
			Play.Send(zone, "OnTriggerEnter", other);
			Play.Send(zone, "OnTriggerExit", other);
		}
		Assert.Equal(new[] { false, false, false, false }, Flags());
		foreach (string zone in zones)
			Play.Send(zone, "OnTriggerEnter", player);
		Assert.Equal(new[] { false, true, true, false }, Flags());
		foreach (string zone in zones)
			Play.Send(zone, "OnTriggerExit", player);
		Assert.Equal(new[] { true, true, false, true }, Flags());
		foreach (string zone in zones)
			Play.Send(zone, "OnTriggerEnter", other);
		Assert.Equal(new[] { true, true, false, true }, Flags());
	}

	/// <summary>
	/// One frame moves the crosshair up by 250 / 60, a 1/60 share of the way from 0 to 250.
	/// </summary>
	[Fact]
	public void CrosshairAndMarkerEaseTowardTheJoystick()
	{
		Play.Load("demo");
		GlovalScripts.inp_X = 1;
		GlovalScripts.inp_Y = 1;
		Play.Seconds(1 / 60f);
		Assert.Equal(250f / 60, Play.Find("Crosshair").transform.localPosition.y, 2);
		Play.Seconds(10f);
		Assert.Equal(250f, Play.Find("Crosshair").transform.localPosition.y, 0);
		Assert.Equal(-100f, Play.Find("Marker").transform.localEulerAngles.z, 0);
	}

	/// <summary>
	/// Up means collider, cannon and splash all on. The hull should stay up until about 5 s, be
	/// down and below -19 by 10.8 s, be up near the surface by 12.3 s, and dive again between 30.8
	/// and 31.1 s.
	/// </summary>
	[Fact]
	public void SubmarineDivesWaitsAndSurfaces()
	{
		Play.Load("demo");
		GameObject hull = Play.Find("Submarine Hull"), canon = Play.Find("Cannon"), splash = Play.Find("Splash Water");
		bool Up() => hull.collider.enabled && canon.activeSelf && splash.activeSelf;
		bool Down() => !hull.collider.enabled && !canon.activeSelf && !splash.activeSelf;

		Play.Seconds(4.9f);
		Assert.True(Up());
		Play.Seconds(0.2f);
		Assert.True(Down());
		Play.Seconds(5.7f);
		Assert.True(Down());
		Assert.True(hull.transform.position.y < -19);
		Play.Seconds(1.5f);
		Assert.True(Up());
		Assert.True(hull.transform.position.y > -1);
		Play.Seconds(18.5f);
		Assert.True(Up());
		Play.Seconds(0.3f);
		Assert.True(Down());
	}

	/// <summary>
	/// Swipe sets the static mouse x before the drag start and again before the drag end. With
	/// ChangRuck_Aular_flag set, or with the plane inside the takeoff zone, a swipe moves nothing.
	/// Otherwise a 200 px swipe right carries the plane 20 to 30 along x with a roll past 300
	/// degrees, and it drifts back near 0 within three more seconds.
	/// </summary>
	[Fact]
	public void SwipeRollsOutsideTheTakeoffZoneOnly()
	{
		Play.Load("demo");
		Play.Seconds(8.2f);
		Transform plane = Play.Find("Player").transform;
		void Swipe(float from, float to)
		{
			Input.mousePosition = new Vector3(from, 0, 0);
			Play.Send("Player", "Skill_Drag_Int_Func");
			Input.mousePosition = new Vector3(to, 0, 0);
			Play.Send("Player", "Skill_Drag_Out_Func");
		}
		Play.Send("Takeoff Zone", "OnTriggerExit", plane.collider);

		GlovalScripts.ChangRuck_Aular_flag = true;
		Swipe(100, 300);
		Play.Seconds(1f);
		Assert.Equal(0f, plane.position.x);
		GlovalScripts.ChangRuck_Aular_flag = false;

		Swipe(100, 300);
		Play.Seconds(1f);
		Assert.InRange(plane.position.x, 20f, 30f);
		Assert.True(plane.localEulerAngles.z > 300);
		Assert.True(GlovalScripts.player_jalong_flag);
		Play.Seconds(3f);
		Assert.InRange(plane.position.x, -1f, 1f);
		Assert.False(GlovalScripts.player_jalong_flag);

		Swipe(300, 100);
		Play.Seconds(1f);
		Assert.InRange(plane.position.x, -30f, -20f);
		Play.Seconds(3f);

		Play.Send("Takeoff Zone", "OnTriggerEnter", plane.collider);
		float rest = plane.position.x;
		Swipe(100, 300);
		Play.Seconds(1f);
		Assert.Equal(rest, plane.position.x);
	}
}
